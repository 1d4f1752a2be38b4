/*
 * The main window: a project panel on the left and analysis tabs beside it, over the static OleDb
 * connection that the constructor opens from the stored database settings. editProject fills the
 * panel from the project's rows, loadState and bindItems rebind the contract combo and the two
 * item lists to a PICClass, and showPIC puts the chosen item's limits in the grid. Limits typed in
 * the grid stay in picTables until saveProject writes the project, its contract link and every
 * item's PIC rows, then reloads the panel. Each analysis menu first checks itemChosen, then opens
 * a control in a new tab with the saved project, its contract, the item and its characteristics,
 * plus the rounding that menuRounding_Click keeps.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Microsoft.Win32;

namespace PRIBELIO
{
	/// <summary>
	/// The main window. It holds the one connection that every data class runs its SQL on.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created closed; openConnection closes it and reopens it under a new connection string,
		/// so every holder of this one object sees the switch without being told.
		/// </summary>
		public static OleDbConnection connection = new OleDbConnection();

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuFile;
		private System.Windows.Forms.MenuItem menuExit;
		private System.Windows.Forms.MenuItem menuTools;
		private System.Windows.Forms.MenuItem menuDatabaseOptions;
		private System.Windows.Forms.MenuItem menuLocateDatabase;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.MenuItem menuNewProject;
		private System.Windows.Forms.MenuItem menuOpenProject;
		private System.Windows.Forms.MenuItem menuNavigationTree;
		private System.Windows.Forms.MenuItem menuSeparator1;
		private System.Windows.Forms.MenuItem menuAnalysis;
		private System.Windows.Forms.MenuItem menuDescriptiveStats;
		private System.Windows.Forms.MenuItem menuPayFactorSummary;
		private System.Windows.Forms.MenuItem menuPayFactorDetail;
		private System.Windows.Forms.MenuItem menuProcessControl;
		private System.Windows.Forms.MenuItem menuPayEquationGraph;
		private System.Windows.Forms.MenuItem menuTestResults;
		private System.Windows.Forms.MenuItem menuCorrelatedTest;
		private System.Windows.Forms.MenuItem menuProjectedPayFactors;
		private System.Windows.Forms.MenuItem menuSaveDescriptiveStats;
		private System.Windows.Forms.MenuItem menuSeparator2;
		private System.Windows.Forms.MenuItem menuPWLRounding;
		private System.Windows.Forms.MenuItem menuPFRounding;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.Panel panelProject;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label labelNumber;
		private System.Windows.Forms.TextBox textBoxNumber;
		private System.Windows.Forms.Label labelState;
		private System.Windows.Forms.ComboBox comboBoxState;
		private System.Windows.Forms.Label labelContract;
		private System.Windows.Forms.ComboBox comboBoxContract;
		private System.Windows.Forms.Label labelItemsNotAdded;
		private System.Windows.Forms.ListBox listBoxItemsNotAdded;
		private System.Windows.Forms.Label labelItemsAdded;
		private System.Windows.Forms.ListBox listBoxItemsAdded;
		private System.Windows.Forms.Button buttonAddItem;
		private System.Windows.Forms.Button buttonRemoveItem;
		private System.Windows.Forms.Label labelPIC;
		private System.Windows.Forms.DataGrid dataGridPIC;
		private System.Windows.Forms.Button buttonSave;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The project in the panel (null for a new one) and its item picker. The analyses act on
		/// this project and on the item chosen in listBoxItemsAdded.
		/// </summary>
		private object projectID;
		/// <summary>
		/// Rebuilt by loadState; its itemsAdded and itemsNotAdded tables are the list boxes'
		/// sources, so a list index is also a row index, which getItemID and the add and remove
		/// buttons rely on.
		/// </summary>
		private PICClass pic;
		/// <summary>
		/// The PIC rows typed for each item of the project, kept until Save, by ItemID.
		/// </summary>
		private System.Collections.Hashtable picTables = new System.Collections.Hashtable();
		/// <summary>
		/// True while editProject rebinds the state combo, so the SelectedIndexChanged that
		/// rebinding raises does not run loadState before projectID and the saved state are set;
		/// editProject then calls loadState itself once.
		/// </summary>
		private bool loadingProject;
		/// <summary>
		/// The rounding of every pay factor report opened: PWL 0 none, 1 nearest, 2 up, 3 down;
		/// pay factor 0 none, 1 nearest, 2 down, 3 up (PayFactorReportTab.getPWLFormat/getPFFormat).
		/// </summary>
		private int pwlFormat;
		/// <summary>
		/// Both start at 0, the first item that roundingItems checks, so a report opened before any
		/// choice uses none.
		/// </summary>
		private int pfFormat;

		public Form1()
		{
			InitializeComponent();
			// When both connection tests fail the connection stays closed and the constructor
			// leaves the panel empty.
			openConnection();
			// Without a database the window opens empty, so that Locate Database can be used.
			if(connection.State == ConnectionState.Open)
				newProject();
			else
				showPIC();
		}

		/// <summary>
		/// Tests the database the registry names; when the test fails a second AssemblyDirectory
		/// reads the settings that the first one may have changed and tests again.
		/// </summary>
		public static void openConnection()
		{
			AssemblyDirectory dir = new AssemblyDirectory();
			if(!dir.testConnection())
			{
				dir = new AssemblyDirectory();
				if(!dir.testConnection())
					return;
			}
			// ConnectionString can only be changed on a closed OleDbConnection; closing one that
			// is already closed does nothing.
			connection.Close();
			connection.ConnectionString = dir.getConnectionString();
			// An exception from Open is not caught here and reaches the caller.
			connection.Open();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the menus, dialogs, tab control and project panel and wires their events; the
		/// order of the names given to roundingItems fixes the index that pwlFormat and pfFormat
		/// receive.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuFile = new System.Windows.Forms.MenuItem();
			this.menuExit = new System.Windows.Forms.MenuItem();
			this.menuTools = new System.Windows.Forms.MenuItem();
			this.menuDatabaseOptions = new System.Windows.Forms.MenuItem();
			this.menuLocateDatabase = new System.Windows.Forms.MenuItem();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.menuNewProject = new System.Windows.Forms.MenuItem();
			this.menuOpenProject = new System.Windows.Forms.MenuItem();
			this.menuNavigationTree = new System.Windows.Forms.MenuItem();
			this.menuSeparator1 = new System.Windows.Forms.MenuItem();
			this.menuAnalysis = new System.Windows.Forms.MenuItem();
			this.menuDescriptiveStats = new System.Windows.Forms.MenuItem();
			this.menuPayFactorSummary = new System.Windows.Forms.MenuItem();
			this.menuPayFactorDetail = new System.Windows.Forms.MenuItem();
			this.menuProcessControl = new System.Windows.Forms.MenuItem();
			this.menuPayEquationGraph = new System.Windows.Forms.MenuItem();
			this.menuTestResults = new System.Windows.Forms.MenuItem();
			this.menuCorrelatedTest = new System.Windows.Forms.MenuItem();
			this.menuProjectedPayFactors = new System.Windows.Forms.MenuItem();
			this.menuSaveDescriptiveStats = new System.Windows.Forms.MenuItem();
			this.menuSeparator2 = new System.Windows.Forms.MenuItem();
			this.menuPWLRounding = new System.Windows.Forms.MenuItem();
			this.menuPFRounding = new System.Windows.Forms.MenuItem();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.panelProject = new System.Windows.Forms.Panel();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelNumber = new System.Windows.Forms.Label();
			this.textBoxNumber = new System.Windows.Forms.TextBox();
			this.labelState = new System.Windows.Forms.Label();
			this.comboBoxState = new System.Windows.Forms.ComboBox();
			this.labelContract = new System.Windows.Forms.Label();
			this.comboBoxContract = new System.Windows.Forms.ComboBox();
			this.labelItemsNotAdded = new System.Windows.Forms.Label();
			this.listBoxItemsNotAdded = new System.Windows.Forms.ListBox();
			this.labelItemsAdded = new System.Windows.Forms.Label();
			this.listBoxItemsAdded = new System.Windows.Forms.ListBox();
			this.buttonAddItem = new System.Windows.Forms.Button();
			this.buttonRemoveItem = new System.Windows.Forms.Button();
			this.labelPIC = new System.Windows.Forms.Label();
			this.dataGridPIC = new System.Windows.Forms.DataGrid();
			this.buttonSave = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridPIC)).BeginInit();
			this.panelProject.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuFile,
																					  this.menuAnalysis,
																					  this.menuTools});
			// 
			// menuFile
			// 
			this.menuFile.Text = "&File";
			this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuNewProject,
																					 this.menuOpenProject,
																					 this.menuNavigationTree,
																					 this.menuSeparator1,
																					 this.menuExit});
			this.menuNewProject.Text = "&New Project";
			this.menuNewProject.Click += new System.EventHandler(this.menuNewProject_Click);
			this.menuOpenProject.Text = "&Open Project";
			this.menuOpenProject.Click += new System.EventHandler(this.menuOpenProject_Click);
			this.menuNavigationTree.Text = "Navigation &Tree";
			this.menuNavigationTree.Click += new System.EventHandler(this.menuNavigationTree_Click);
			this.menuSeparator1.Text = "-";
			// 
			// menuAnalysis
			// 
			this.menuAnalysis.Text = "&Analysis";
			this.menuAnalysis.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuDescriptiveStats,
																						 this.menuSaveDescriptiveStats,
																						 this.menuPayFactorSummary,
																						 this.menuPayFactorDetail,
																						 this.menuProjectedPayFactors,
																						 this.menuProcessControl,
																						 this.menuPayEquationGraph,
																						 this.menuTestResults,
																						 this.menuSeparator2,
																						 this.menuPWLRounding,
																						 this.menuPFRounding});
			this.menuDescriptiveStats.Text = "&Descriptive Statistics";
			this.menuDescriptiveStats.Click += new System.EventHandler(this.menuDescriptiveStats_Click);
			this.menuPayFactorSummary.Text = "&Pay Factor Report (Summary)";
			this.menuPayFactorSummary.Click += new System.EventHandler(this.menuPayFactorSummary_Click);
			this.menuPayFactorDetail.Text = "Pay Factor Report (&Detailed)";
			this.menuPayFactorDetail.Click += new System.EventHandler(this.menuPayFactorDetail_Click);
			this.menuSaveDescriptiveStats.Text = "&Save Descriptive Statistics...";
			this.menuSaveDescriptiveStats.Click += new System.EventHandler(this.menuSaveDescriptiveStats_Click);
			this.menuProjectedPayFactors.Text = "Pro&jected Pay Factors...";
			this.menuProjectedPayFactors.Click += new System.EventHandler(this.menuProjectedPayFactors_Click);
			this.menuSeparator2.Text = "-";
			this.menuPWLRounding.Text = "PWL &Rounding";
			this.menuPWLRounding.MenuItems.AddRange(roundingItems("None", "Nearest", "Up", "Down"));
			this.menuPFRounding.Text = "Pay Factor R&ounding";
			this.menuPFRounding.MenuItems.AddRange(roundingItems("None", "Nearest", "Down", "Up"));
			this.folderBrowserDialog1.Description = "The folder for the descriptive statistics files";
			this.menuProcessControl.Text = "Process &Control";
			this.menuProcessControl.Click += new System.EventHandler(this.menuProcessControl_Click);
			this.menuPayEquationGraph.Text = "Pay &Equation Graph";
			this.menuPayEquationGraph.Click += new System.EventHandler(this.menuPayEquationGraph_Click);
			this.menuTestResults.Text = "&Test Results";
			this.menuTestResults.Click += new System.EventHandler(this.menuTestResults_Click);
			this.menuExit.Text = "E&xit";
			this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
			// 
			// menuTools
			// 
			this.menuTools.Text = "&Tools";
			this.menuTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuCorrelatedTest,
																					  this.menuDatabaseOptions});
			this.menuCorrelatedTest.Text = "&Correlated Test";
			this.menuCorrelatedTest.Click += new System.EventHandler(this.menuCorrelatedTest_Click);
			this.menuDatabaseOptions.Text = "Database Options";
			this.menuDatabaseOptions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								this.menuLocateDatabase});
			this.menuLocateDatabase.Text = "Locate Database";
			this.menuLocateDatabase.Click += new System.EventHandler(this.menuLocateDatabase_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "Access Databases|*.mdb|All Files|*.*";
			this.openFileDialog1.Title = "Locate Database";
			// 
			// tabControl1
			// 
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Name = "tabControl1";
			// 
			// panelProject
			// 
			this.panelProject.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.labelName, this.textBoxName, this.labelNumber, this.textBoxNumber,
																					   this.labelState, this.comboBoxState, this.labelContract, this.comboBoxContract,
																					   this.labelItemsNotAdded, this.listBoxItemsNotAdded, this.labelItemsAdded, this.listBoxItemsAdded,
																					   this.buttonAddItem, this.buttonRemoveItem, this.labelPIC, this.dataGridPIC, this.buttonSave});
			this.panelProject.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelProject.Name = "panelProject";
			this.panelProject.Size = new System.Drawing.Size(392, 700);
			this.labelName.Location = new System.Drawing.Point(8, 12);
			this.labelName.Size = new System.Drawing.Size(96, 20);
			this.labelName.Text = "Project Name:";
			this.textBoxName.Location = new System.Drawing.Point(104, 8);
			this.textBoxName.Size = new System.Drawing.Size(288, 20);
			this.labelNumber.Location = new System.Drawing.Point(8, 40);
			this.labelNumber.Size = new System.Drawing.Size(96, 20);
			this.labelNumber.Text = "Project Number:";
			this.textBoxNumber.Location = new System.Drawing.Point(104, 36);
			this.textBoxNumber.Size = new System.Drawing.Size(288, 20);
			this.labelState.Location = new System.Drawing.Point(8, 68);
			this.labelState.Size = new System.Drawing.Size(96, 20);
			this.labelState.Text = "State:";
			this.comboBoxState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxState.Location = new System.Drawing.Point(104, 64);
			this.comboBoxState.Size = new System.Drawing.Size(288, 21);
			this.comboBoxState.SelectedIndexChanged += new System.EventHandler(this.comboBoxState_SelectedIndexChanged);
			this.labelContract.Location = new System.Drawing.Point(8, 96);
			this.labelContract.Size = new System.Drawing.Size(96, 20);
			this.labelContract.Text = "Contract:";
			this.comboBoxContract.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxContract.Location = new System.Drawing.Point(104, 92);
			this.comboBoxContract.Size = new System.Drawing.Size(288, 21);
			this.labelItemsNotAdded.Location = new System.Drawing.Point(8, 124);
			this.labelItemsNotAdded.Size = new System.Drawing.Size(160, 16);
			this.labelItemsNotAdded.Text = "Items of the state:";
			this.listBoxItemsNotAdded.Location = new System.Drawing.Point(8, 144);
			this.listBoxItemsNotAdded.Size = new System.Drawing.Size(160, 160);
			this.listBoxItemsNotAdded.DoubleClick += new System.EventHandler(this.buttonAddItem_Click);
			this.buttonAddItem.Location = new System.Drawing.Point(176, 184);
			this.buttonAddItem.Size = new System.Drawing.Size(40, 23);
			this.buttonAddItem.Text = ">";
			this.buttonAddItem.Click += new System.EventHandler(this.buttonAddItem_Click);
			this.buttonRemoveItem.Location = new System.Drawing.Point(176, 224);
			this.buttonRemoveItem.Size = new System.Drawing.Size(40, 23);
			this.buttonRemoveItem.Text = "<";
			this.buttonRemoveItem.Click += new System.EventHandler(this.buttonRemoveItem_Click);
			this.labelItemsAdded.Location = new System.Drawing.Point(224, 124);
			this.labelItemsAdded.Size = new System.Drawing.Size(168, 16);
			this.labelItemsAdded.Text = "Items of the project:";
			this.listBoxItemsAdded.Location = new System.Drawing.Point(224, 144);
			this.listBoxItemsAdded.Size = new System.Drawing.Size(168, 160);
			this.listBoxItemsAdded.SelectedIndexChanged += new System.EventHandler(this.listBoxItemsAdded_SelectedIndexChanged);
			this.labelPIC.Location = new System.Drawing.Point(8, 312);
			this.labelPIC.Size = new System.Drawing.Size(384, 16);
			this.labelPIC.Text = "Limits of the chosen item's characteristics:";
			this.dataGridPIC.CaptionVisible = false;
			this.dataGridPIC.DataMember = "";
			this.dataGridPIC.Location = new System.Drawing.Point(8, 332);
			this.dataGridPIC.Size = new System.Drawing.Size(384, 200);
			this.buttonSave.Location = new System.Drawing.Point(312, 540);
			this.buttonSave.Size = new System.Drawing.Size(80, 23);
			this.buttonSave.Text = "&Save";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// Form1
			// 
			this.ClientSize = new System.Drawing.Size(1264, 740);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.panelProject);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PribeLio";
			((System.ComponentModel.ISupportInitialize)(this.dataGridPIC)).EndInit();
			this.panelProject.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The main entry point for the application. An unhandled exception shows Error; the
		/// program goes on when the user chooses restart and exits otherwise.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Registered before Run, so an exception raised while the message loop handles an
			// event comes to the Error dialog instead of the default one.
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
			try
			{
				Application.Run(new Form1());
			}
			catch(Exception ex)
			{
				// An exception outside the loop, such as one thrown by Form1's constructor before
				// Run starts, goes through the same dialog with a null sender, after which Main
				// returns either way.
				Application_ThreadException(null, new System.Threading.ThreadExceptionEventArgs(ex));
			}
		}

		private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			Error error = new Error(e.Exception.ToString());
			error.ShowDialog();
			// When getAnswer is true the handler returns and the message loop keeps running.
			if(!error.getAnswer())
				Application.Exit();
		}

		private void menuExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Stores the chosen .mdb as the database to use (see AssemblyDirectory), reconnects and
		/// empties the panel of the old database's project.
		/// </summary>
		private void menuLocateDatabase_Click(object sender, System.EventArgs e)
		{
			if(openFileDialog1.ShowDialog() != DialogResult.OK)
				return;
			// CreateSubKey opens the key, or creates it when it is absent.
			RegistryKey appkey = Registry.LocalMachine.CreateSubKey("Software\\PRIBELIO\\");
			appkey.SetValue("Database Location", openFileDialog1.FileName);
			appkey.SetValue("Use default", false);
			openConnection();
			// When the new database fails both tests, openConnection returns before Close, so the
			// old connection and the panel's project stay as they were.
			if(connection.State == ConnectionState.Open)
				newProject();
		}
	
		private void menuNewProject_Click(object sender, System.EventArgs e)
		{
			newProject();
		}

		private void menuOpenProject_Click(object sender, System.EventArgs e)
		{
			OpenAllProjects open = new OpenAllProjects(0);
			// Cancel, or OK without a chosen project, leaves the panel unchanged.
			if(open.ShowDialog() == DialogResult.OK && open.getID() != null)
				editProject(open.getID());
		}

		private void menuNavigationTree_Click(object sender, System.EventArgs e)
		{
			// Shown modeless, so the main window stays usable while the tree is open.
			new NavigationTree(this).Show();
		}

		/// <summary>
		/// Empties the project panel for a project that is not saved yet.
		/// </summary>
		public void newProject()
		{
			editProject(null);
		}

		/// <summary>
		/// Fills the project panel with the project: name, number, state, contract, its items and
		/// their limits.
		/// </summary>
		public void editProject(object _projectID)
		{
			loadingProject = true;
			projectID = _projectID;
			// Limits typed but not saved for the previous project are dropped here.
			picTables.Clear();
			ProjectClass project = new ProjectClass();
			DataTable row = project.Select(projectID);
			// When the table has no row, name and number are blanked and the state is left as the
			// combo binds it.
			textBoxName.Text = row.Rows.Count > 0 ? row.Rows[0]["Project Name"].ToString() : "";
			textBoxNumber.Text = row.Rows.Count > 0 ? row.Rows[0]["Project Number"].ToString() : "";
			Text = "PribeLio - " + (projectID == null ? "New Project" : textBoxName.Text);

			comboBoxState.DataSource = new StateClass().Select(true);
			comboBoxState.DisplayMember = "State Name";
			comboBoxState.ValueMember = "StateID";
			if(row.Rows.Count > 0)
				comboBoxState.SelectedValue = row.Rows[0]["StateID"];
			loadingProject = false;
			loadState();
			// Set after loadState because loadState rebinds the contract combo to the state's
			// contracts; a value set earlier would be lost.
			object contractID = new ContractClass().getContractIDfromProjectID(projectID);
			if(contractID != null)
				comboBoxContract.SelectedValue = contractID;
		}

		/// <summary>
		/// The contracts and the item picker follow the state chosen; items of another state are
		/// dropped from the project.
		/// </summary>
		private void loadState()
		{
			object stateID = comboBoxState.SelectedValue;
			comboBoxContract.DataSource = new ContractClass().Select(stateID);
			comboBoxContract.DisplayMember = "Contract Number";
			comboBoxContract.ValueMember = "ContractID";

			pic = new PICClass(projectID);
			// object.Equals treats two nulls as equal and compares boxed IDs by value; a state
			// that differs, as after the user picks another one, clears the added items and gives
			// the picker the chosen state's items.
			if(!Equals(pic.stateID, stateID))
			{
				pic.stateID = stateID;
				pic.itemsAdded.Rows.Clear();
				pic.itemsNotAdded = new ItemClass().SelectByStateID(stateID);
			}
			bindItems();
		}

		private void bindItems()
		{
			// Setting the source to null first makes the list rebind even when the same table
			// object is assigned again.
			listBoxItemsNotAdded.DataSource = null;
			listBoxItemsNotAdded.DataSource = pic.itemsNotAdded;
			listBoxItemsNotAdded.DisplayMember = "Item Number";
			listBoxItemsAdded.DataSource = null;
			listBoxItemsAdded.DataSource = pic.itemsAdded;
			listBoxItemsAdded.DisplayMember = "Item Number";
			if(pic.itemsAdded.Rows.Count > 0)
				listBoxItemsAdded.SelectedIndex = 0;
			// Called explicitly because an empty added list raises no SelectedIndexChanged, and
			// the grid must still drop the old item's limits.
			showPIC();
		}

		private void comboBoxState_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// While a DataSource is bound before its ValueMember, SelectedValue can be a
			// DataRowView instead of the ID; only an int reloads the state.
			if(!loadingProject && comboBoxState.SelectedValue is int)
				loadState();
		}

		private void buttonAddItem_Click(object sender, System.EventArgs e)
		{
			if(listBoxItemsNotAdded.SelectedIndex < 0)
				return;
			// The index is valid in itemsNotAdded because that table is the list's source.
			pic.addItem(listBoxItemsNotAdded.SelectedIndex);
			bindItems();
			// Selects the last added row, whose limits the grid then shows through
			// SelectedIndexChanged.
			listBoxItemsAdded.SelectedIndex = pic.itemsAdded.Rows.Count - 1;
		}

		private void buttonRemoveItem_Click(object sender, System.EventArgs e)
		{
			if(listBoxItemsAdded.SelectedIndex < 0)
				return;
			// The cached table goes first because getItemID reads the selected row, which
			// removeItem takes away.
			picTables.Remove(getItemID());
			pic.removeItem(listBoxItemsAdded.SelectedIndex);
			bindItems();
		}

		private void listBoxItemsAdded_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			showPIC();
		}

		/// <summary>
		/// The item chosen among the project's items, or null.
		/// </summary>
		public object getItemID()
		{
			// The bounds check keeps a stale index, left from a source just replaced, from reading
			// past the rows.
			if(pic == null || listBoxItemsAdded.SelectedIndex < 0 || listBoxItemsAdded.SelectedIndex >= pic.itemsAdded.Rows.Count)
				return null;
			return pic.itemsAdded.Rows[listBoxItemsAdded.SelectedIndex]["ItemID"];
		}

		public object getProjectID()
		{
			return projectID;
		}

		/// <summary>
		/// The limits of the item's characteristics: one row per characteristic of the item, with
		/// what PIC holds for this project.
		/// </summary>
		private DataTable getPICTable(object itemID)
		{
			// The first request builds the item's table and caches it; later requests return that
			// same object, so grid edits made through its DefaultView survive a switch to another
			// item.
			if(picTables.Contains(itemID))
				return (DataTable)picTables[itemID];
			DataTable table = newPICTable();
			DataTable chars = new CharacteristicClass().SelectCharAdded(itemID);
			foreach(DataRow c in chars.Rows)
			{
				DataRow row = table.NewRow();
				row["CharacteristicID"] = c["CharacteristicID"];
				row["Characteristic"] = c["Name"];
				// One query per characteristic; without a saved row the limit cells stay DBNull
				// and show empty.
				DataTable saved = new PICClass().Select(projectID, itemID, c["CharacteristicID"]);
				if(saved.Rows.Count > 0)
				{
					row["Mean"] = saved.Rows[0]["PICMean"];
					row["Deviation"] = saved.Rows[0]["PICDeviation"];
					row["Max"] = saved.Rows[0]["PICMax"];
					row["Min"] = saved.Rows[0]["PICMin"];
					row["Target"] = saved.Rows[0]["PICTarget"];
				}
				table.Rows.Add(row);
			}
			picTables[itemID] = table;
			return table;
		}

		private DataTable newPICTable()
		{
			DataTable table = new DataTable("PIC");
			table.Columns.Add("CharacteristicID", typeof(int));
			table.Columns.Add("Characteristic", typeof(string));
			table.Columns.Add("Mean", typeof(double));
			table.Columns.Add("Deviation", typeof(double));
			table.Columns.Add("Max", typeof(double));
			table.Columns.Add("Min", typeof(double));
			table.Columns.Add("Target", typeof(double));
			// Hidden keeps the ID out of the grid while saveProject still reads it from the row.
			table.Columns["CharacteristicID"].ColumnMapping = MappingType.Hidden;
			table.Columns["Characteristic"].ReadOnly = true;
			// With no adding or deleting through the grid, the table keeps exactly one row per
			// characteristic.
			table.DefaultView.AllowNew = false;
			table.DefaultView.AllowDelete = false;
			return table;
		}

		private void showPIC()
		{
			object itemID = getItemID();
			// Without an item the grid shows an empty table: Mono's grid fails in OnLeave once its
			// source is null. A grid with the focus would take the next key to a row of the old
			// source, so the focus goes to the project's name first.
			if(dataGridPIC.ContainsFocus)
				textBoxName.Focus();
			dataGridPIC.DataSource = (itemID == null ? newPICTable() : getPICTable(itemID)).DefaultView;
		}

		/// <summary>
		/// Writes the project, its contract, and the limits of every item on it; items taken off
		/// the project lose their PIC rows.
		/// </summary>
		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			saveProject();
		}

		public void saveProject()
		{
			// Commits a cell still being edited, so its value reaches the table before the rows
			// are written.
			if(dataGridPIC.DataSource != null)
				BindingContext[dataGridPIC.DataSource].EndCurrentEdit();
			object stateID = comboBoxState.SelectedValue;
			ProjectClass project = new ProjectClass();
			// A new project takes the ID that Insert returns and from then on counts as saved.
			if(projectID == null)
				projectID = project.Insert(textBoxName.Text, textBoxNumber.Text, stateID);
			else
				project.Update(projectID, textBoxName.Text, textBoxNumber.Text, stateID);

			ContractProjectClass contractProject = new ContractProjectClass();
			// Deleting before inserting leaves at most one contract link; with no contract chosen
			// the project has none.
			contractProject.DeleteByProjectID(projectID);
			if(comboBoxContract.SelectedValue != null)
				contractProject.Insert(comboBoxContract.SelectedValue, projectID);

			PICClass pics = new PICClass();
			System.Collections.ArrayList kept = new System.Collections.ArrayList();
			foreach(DataRow item in pic.itemsAdded.Rows)
			{
				object itemID = item["ItemID"];
				kept.Add(itemID);
				// getPICTable also builds tables for items never opened, from their saved rows, so
				// those limits are written back unchanged.
				foreach(DataRow row in getPICTable(itemID).Rows)
					pics.Insert(projectID, itemID, row["CharacteristicID"], row["Mean"], row["Deviation"], row["Max"], row["Min"], row["Target"]);
			}
			// Removes the PIC rows of items that are no longer on the project.
			foreach(DataRow saved in pics.Select(projectID).Rows)
				if(!kept.Contains(saved["ItemID"]))
					pics.Delete(projectID, saved["ItemID"]);

			// editProject rebinds the lists and selects the first item, so the chosen item is
			// remembered by ItemID and selected again afterwards.
			object selected = getItemID();
			editProject(projectID);
			for(int i = 0; i < pic.itemsAdded.Rows.Count; i++)
				if(Equals(pic.itemsAdded.Rows[i]["ItemID"], selected))
					listBoxItemsAdded.SelectedIndex = i;
		}
	
		/// <summary>
		/// The analyses act on a saved project and the item chosen among its items.
		/// </summary>
		private bool itemChosen()
		{
			if(projectID != null && getItemID() != null)
				return true;
			MessageBox.Show("Open or save a project and choose one of its items first.", "No item chosen",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return false;
		}

		public object getStateID()
		{
			// Read from the database, so it is the saved state, not an unsaved choice in the
			// combo.
			return new ProjectClass().getStateID(projectID);
		}

		/// <summary>
		/// The project's contract: ContractID and Contract Number.
		/// </summary>
		public DataTable getContractsAdded()
		{
			// A one-element array holding the project's contract ID, which may be null when no
			// contract is linked.
			return new ContractClass().SelectByContractID(new object[] { new ContractClass().getContractIDfromProjectID(projectID) });
		}

		public DataTable getProjectsAdded()
		{
			return new ProjectClass().Select(projectID);
		}

		/// <summary>
		/// The characteristics of the chosen item, with their spec and equation settings.
		/// </summary>
		public DataTable getCharsAdded()
		{
			return new CharacteristicClass().SelectCharAdded(getItemID());
		}

		/// <summary>
		/// Shows an analysis at its designed size as a new tab page beside the project panel; the
		/// page scrolls where the window is smaller.
		/// </summary>
		public void addTab(string title, Control control)
		{
			// Each call adds a new page; pages already open stay until the form closes.
			TabPage page = new TabPage(title);
			page.AutoScroll = true;
			page.Controls.Add(control);
			tabControl1.TabPages.Add(page);
			tabControl1.SelectedTab = page;
		}

		private void menuDescriptiveStats_Click(object sender, System.EventArgs e)
		{
			if(!itemChosen())
				return;
			// False and an empty folder mean no CSV files are written; compare
			// menuSaveDescriptiveStats_Click.
			addTab("Descriptive Statistics", new DescriptiveStats(getStateID(), getContractsAdded(), getProjectsAdded(), getItemID(), getCharsAdded(), false, ""));
		}

		private void menuPayFactorSummary_Click(object sender, System.EventArgs e)
		{
			if(!itemChosen())
				return;
			// The composite type must print as an integer; a DBNull prints as an empty string, and
			// int.Parse then throws FormatException.
			int compositeType = int.Parse(new ItemClass().getCompositeType(getItemID()).ToString());
			addTab("Pay Factor Report (Summary)", new PayFactorReportTab(getStateID(), getContractsAdded(), getProjectsAdded(), getItemID(), getCharsAdded(), 1, compositeType, pwlFormat, pfFormat, 0, false, false, null, null, null));
		}

		private void menuPayFactorDetail_Click(object sender, System.EventArgs e)
		{
			if(!itemChosen())
				return;
			int compositeType = int.Parse(new ItemClass().getCompositeType(getItemID()).ToString());
			// Differs from the summary report only in the 1 passed after pfFormat.
			addTab("Pay Factor Report (Detailed)", new PayFactorReportTab(getStateID(), getContractsAdded(), getProjectsAdded(), getItemID(), getCharsAdded(), 1, compositeType, pwlFormat, pfFormat, 1, false, false, null, null, null));
		}

		/// <summary>
		/// Projects the pay factors of the item's characteristics for the sample sizes typed, from
		/// the typed means and standard deviations or from those of all the project's lots.
		/// </summary>
		private void menuProjectedPayFactors_Click(object sender, System.EventArgs e)
		{
			if(!itemChosen())
				return;
			DataTable chars = getCharsAdded();
			ProjectedPayFactors input = new ProjectedPayFactors(chars);
			if(input.ShowDialog() != DialogResult.OK)
				return;
			int compositeType = int.Parse(new ItemClass().getCompositeType(getItemID()).ToString());
			// The same chars table that the dialog was given is passed on, so the typed values and
			// the characteristics line up.
			addTab("Projected Pay Factors", new PayFactorReportTab(getStateID(), getContractsAdded(), getProjectsAdded(), getItemID(), chars, 1, compositeType, pwlFormat, pfFormat, 0,
				true, input.getRiskInput(), input.getSampleSizes(), input.getMeans(), input.getStdevs()));
		}

		/// <summary>
		/// Descriptive statistics whose summary and detail of each characteristic are also written
		/// as CSV files into the folder chosen.
		/// </summary>
		private void menuSaveDescriptiveStats_Click(object sender, System.EventArgs e)
		{
			if(itemChosen() && folderBrowserDialog1.ShowDialog() == DialogResult.OK)
				addTab("Descriptive Statistics", new DescriptiveStats(getStateID(), getContractsAdded(), getProjectsAdded(), getItemID(), getCharsAdded(), true, folderBrowserDialog1.SelectedPath));
		}

		private void menuProcessControl_Click(object sender, System.EventArgs e)
		{
			if(!itemChosen())
				return;
			addTab("Process Control", new ProcessControl(getStateID(), getContractsAdded(), getProjectsAdded(), getItemID(), getCharsAdded()));
		}

		/// <summary>
		/// Graphs the chosen item's pay equation in the form its EquationType names, as the pay
		/// factor report evaluates it: 0 A + B*C^x, 1 the life-cycle cost equation, 2 the item's
		/// multiple pay equation.
		/// </summary>
		private void menuPayEquationGraph_Click(object sender, System.EventArgs e)
		{
			if(!itemChosen())
				return;
			// Rows[0] expects the chosen item to have a row.
			DataRow item = new ItemClass().Select(getItemID()).Rows[0];
			// The longest expected life: with every characteristic at 100 PWL the exponent is B.
			double life = Math.Exp(toDouble(item["B"]));
			int type = (int)toDouble(item["EquationType"]);
			if(type == 0)
				new MultiGraph(toDouble(item["SimpleA"]), toDouble(item["SimpleB"]), toDouble(item["SimpleC"]), life).ShowDialog();
			else if(type == 1)
				new MultiGraph(toDouble(item["C"]), (1 + toDouble(item["INF"])) / (1 + toDouble(item["INTINT"])), toDouble(item["D"]),
					toDouble(item["O"]), life, item["units"].ToString(), true).ShowDialog();
			else
			{
				DataTable data = new MultiEquationDataClass().SelectByMultiID(item["MultiEqID"]);
				if(data.Rows.Count == 0)
				{
					MessageBox.Show("The item has no multiple pay equation.", "Pay Equation Graph");
					return;
				}
				DataRow m = data.Rows[0];
				int n = (int)toDouble(m["Number of Equations"]);
				// Per equation its intercept and slopes; a slope beyond the equation's type is unused.
				double[] c = new double[16];
				// Each range stays 100 unless read: only ZRange k for k below n is read, so with n
				// = 3 ZRange1 and ZRange2 fill range[0] and range[1] and range[2] keeps 100.
				int[] range = new int[] { 100, 100, 100 };
				string[] slopes = new string[] { "FirstSlope", "SecondSlope", "ThirdSlope" };
				for(int k = 1; k <= 4; k++)
				{
					c[k - 1] = toDouble(m["Intercept" + k]);
					for(int j = 0; j < 3; j++)
						if(toDouble(m["Type" + k]) >= j)
							c[4 + (k - 1) * 3 + j] = toDouble(m[slopes[j] + k]);
					if(k < n)
						range[k - 1] = (int)toDouble(m["ZRange" + k]);
				}
				string name = new MultiPayEquationClass().SelectByMultiID(item["MultiEqID"]).Rows[0]["Name"].ToString();
				// The first argument is the number of equations less one.
				new MultiGraph(n - 1, c[0], c[1], c[2], c[3], c[4], c[5], c[6], c[7], c[8], c[9], c[10], c[11], c[12], c[13], c[14], c[15],
					range[0], range[1], range[2], true, name, true).ShowDialog();
			}
		}

		/// <summary>
		/// The radio-checked choices of a rounding menu, by their index in the menu; none first.
		/// </summary>
		private System.Windows.Forms.MenuItem[] roundingItems(params string[] names)
		{
			// Each item's Index is its position in names, and menuRounding_Click stores that index
			// as the format.
			System.Windows.Forms.MenuItem[] items = new System.Windows.Forms.MenuItem[names.Length];
			for(int i = 0; i < names.Length; i++)
			{
				items[i] = new System.Windows.Forms.MenuItem(names[i], new System.EventHandler(this.menuRounding_Click));
				items[i].RadioCheck = true;
			}
			// Checking the first item matches the 0 that pwlFormat and pfFormat start with.
			items[0].Checked = true;
			return items;
		}

		private void menuRounding_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MenuItem chosen = (System.Windows.Forms.MenuItem)sender;
			// Unchecks the other items of the same submenu, so exactly one stays checked.
			foreach(System.Windows.Forms.MenuItem item in chosen.Parent.MenuItems)
				item.Checked = item == chosen;
			if(chosen.Parent == menuPWLRounding)
				pwlFormat = chosen.Index;
			else
				pfFormat = chosen.Index;
		}

		private static double toDouble(object value)
		{
			return value == DBNull.Value ? 0 : Convert.ToDouble(value);
		}

		private void menuTestResults_Click(object sender, System.EventArgs e)
		{
			if(itemChosen())
				addTab("Test Results", new TestResult(getProjectID(), getItemID(), getStateID(), getCharsAdded()));
		}

		private void menuCorrelatedTest_Click(object sender, System.EventArgs e)
		{
			// Opens modeless, and unlike the analysis menus it needs no project or item.
			new CorrelatedTest().Show();
		}
	}
}
