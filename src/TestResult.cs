/*
 * Shows one row per sample for every lot of the selected characteristic, joining lot, sample, lab
 * and tester records, with labs and testers shown as text. Choosing another characteristic
 * rebuilds the table, and edits reported by the grid enable Save. save checks the added and
 * changed rows, looks up or creates lots, labs and testers from the text shown, inserts or updates
 * samples by SampleID, deletes removed rows and then reloads. The import and export dialogs get
 * the same project, item, characteristic and state, and the table is reloaded after an import.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace PRIBELIO
{
	/// <summary>
	/// The test results of one project and item: for the characteristic chosen above the grid it
	/// lists every lot's samples, lets the user type new ones and change them, and opens the CSV
	/// import and export. Form1 shows it as a tab page.
	/// </summary>
	public class TestResult : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// stateID is used only when a new lab is created and when it is passed to the import and
		/// export dialogs.
		/// </summary>
		private object projectID = null, itemID = null, stateID = null;
		private DataTable charsAdded;
		private DataTable table;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonImport;
		private System.Windows.Forms.Button buttonExport;
		private PRIBELIO.TestResultGrid testResultGrid1;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public TestResult(object _projectID, object _itemID, object _stateID, DataTable _charsAdded)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			projectID = _projectID;
			itemID = _itemID;
			stateID = _stateID;
			charsAdded = _charsAdded;
			testResultGrid1.setParent(this);

			// The combo items follow the row order of charsAdded, so getCharacteristicID can index
			// charsAdded by SelectedIndex. With no rows, nothing raises SelectedIndexChanged, so
			// the else branch loads the grid directly with a null characteristic ID.
			foreach(DataRow c in charsAdded.Rows)
				comboBox1.Items.Add(c["Name"].ToString());
			// Choosing the first characteristic raises SelectedIndexChanged, which loads its lots.
			if(comboBox1.Items.Count > 0)
				comboBox1.SelectedIndex = 0;
			else
				loadResults();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonImport = new System.Windows.Forms.Button();
			this.buttonExport = new System.Windows.Forms.Button();
			this.testResultGrid1 = new PRIBELIO.TestResultGrid();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.testResultGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.comboBox1);
			this.panel1.Controls.Add(this.buttonSave);
			this.panel1.Controls.Add(this.buttonImport);
			this.panel1.Controls.Add(this.buttonExport);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(848, 40);
			this.panel1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Characteristic:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Location = new System.Drawing.Point(104, 8);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(224, 21);
			this.comboBox1.TabIndex = 1;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// buttonSave
			// 
			this.buttonSave.Enabled = false;
			this.buttonSave.Location = new System.Drawing.Point(344, 8);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(75, 23);
			this.buttonSave.TabIndex = 2;
			this.buttonSave.Text = "Save";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonImport
			// 
			this.buttonImport.Location = new System.Drawing.Point(432, 8);
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.Size = new System.Drawing.Size(75, 23);
			this.buttonImport.TabIndex = 3;
			this.buttonImport.Text = "Import ...";
			this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
			// 
			// buttonExport
			// 
			this.buttonExport.Location = new System.Drawing.Point(512, 8);
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.Size = new System.Drawing.Size(75, 23);
			this.buttonExport.TabIndex = 4;
			this.buttonExport.Text = "Export ...";
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.MappingName = "TestResults";
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
				column("Lot Number", "Lot Number", 80),
				column("Sample Number", "Sample Number", 90),
				column("SampleDate", "Date", 80),
				column("Test Result", "Test Result", 80),
				column("ContrStateID", "Contractor (0) / Owner (1)", 140),
				column("Lab Name", "Lab Name", 100),
				column("TesterID", "Tester ID", 70),
				column("Split Sample Number", "Split Sample Number", 110),
				column("Split Result", "Split Test Result", 100),
				column("Split Lab Name", "Split Lab Name", 100),
				column("SplitTesterID", "Split Tester ID", 90),
				column("Remarks", "Remarks", 160)});
			// 
			// testResultGrid1
			// 
			this.testResultGrid1.CaptionVisible = false;
			this.testResultGrid1.DataMember = "";
			this.testResultGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.testResultGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.testResultGrid1.Location = new System.Drawing.Point(0, 40);
			this.testResultGrid1.Name = "testResultGrid1";
			this.testResultGrid1.TabIndex = 5;
			this.testResultGrid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
				this.dataGridTableStyle1});
			// 
			// TestResult
			// 
			this.Controls.Add(this.testResultGrid1);
			this.Controls.Add(this.panel1);
			this.Name = "TestResult";
			this.Size = new System.Drawing.Size(848, 488);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.testResultGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// NullText is empty so DBNull cells show blank, and only the SampleDate column gets the
		/// short date format "d".
		/// </summary>
		private System.Windows.Forms.DataGridTextBoxColumn column(string mappingName, string headerText, int width)
		{
			System.Windows.Forms.DataGridTextBoxColumn col = new System.Windows.Forms.DataGridTextBoxColumn();
			col.MappingName = mappingName;
			col.HeaderText = headerText;
			col.Width = width;
			col.NullText = "";
			if(mappingName == "SampleDate")
				col.Format = "d";
			return col;
		}

		/// <summary>
		/// Called by the grid on a keystroke that edits a cell.
		/// </summary>
		public void activateSave()
		{
			buttonSave.Enabled = true;
		}

		private object getCharacteristicID()
		{
			// SelectedIndex is -1 when nothing is selected.
			if(comboBox1.SelectedIndex < 0)
				return null;
			return charsAdded.Rows[comboBox1.SelectedIndex]["CharacteristicID"];
		}

		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			loadResults();
		}

		/// <summary>
		/// Fills the grid with the samples of every lot of the chosen characteristic. Labs show by
		/// name and testers by their Tester ID, as the CSV files have them.
		/// </summary>
		private void loadResults()
		{
			// A new table is built on each load, so unsaved edits in the grid are dropped.
			table = new SampleClass().getTestResultsTable();
			// These columns will hold the Tester ID text instead of the key, and their type can be
			// changed here only because the table has no rows yet.
			table.Columns["TesterID"].DataType = typeof(string);
			table.Columns["SplitTesterID"].DataType = typeof(string);
			LabClass lab = new LabClass();
			DataTable lots = new LotClass().Select(projectID, itemID, getCharacteristicID());
			foreach(DataRow lot in lots.Rows)
			{
				// One sample query is run for each lot.
				DataTable samples = new SampleClass().SelectByLotID(lot["LotID"]);
				foreach(DataRow sample in samples.Rows)
				{
					DataRow row = table.NewRow();
					row["Lot Number"] = lot["Lot Number"];
					row["Sample Number"] = sample["Sample Number"];
					row["SampleDate"] = sample["SampleDate"];
					row["Test Result"] = sample["TestResult"];
					row["ContrStateID"] = sample["ContrStateID"];
					row["Lab Name"] = lab.getName(sample["LabID"]);
					row["TesterID"] = getTesterName(sample["TesterID"]);
					row["Split Sample Number"] = sample["Split Sample Number"];
					row["Split Result"] = sample["Split Result"];
					row["Split Lab Name"] = lab.getName(sample["SplitLabID"]);
					row["SplitTesterID"] = getTesterName(sample["SplitTesterID"]);
					row["Remarks"] = sample["Remarks"];
					// SampleID has no column style, so it stays hidden; save uses it to choose
					// between update and insert, and rows typed in the grid leave it DBNull.
					row["SampleID"] = sample["SampleID"];
					table.Rows.Add(row);
				}
			}
			// Marks every loaded row Unchanged, so save sees only the rows the user added, changed
			// or deleted.
			table.AcceptChanges();
			testResultGrid1.DataSource = table;
			// Save stays disabled until the grid reports an edit.
			buttonSave.Enabled = false;
		}

		private object getTesterName(object testerID)
		{
			// Returns DBNull both for a sample with no tester and for a key with no tester record.
			if(testerID == DBNull.Value)
				return DBNull.Value;
			DataTable tester = new TesterIDClass().Select(testerID);
			if(tester.Rows.Count == 0)
				return DBNull.Value;
			return tester.Rows[0]["Tester ID"];
		}

		/// <summary>
		/// The lab with this name; a name not yet in the database is added for the project's state.
		/// </summary>
		private object getLabID(object labName)
		{
			// A blank or DBNull name gives null, so a row with no split lab gets no split lab ID
			// and creates no lab.
			if(labName.ToString().Trim().Length == 0)
				return null;
			LabClass lab = new LabClass();
			object labID = lab.getLabID(labName);
			if(labID == null)
				labID = lab.Insert(labName, stateID);
			return labID;
		}

		/// <summary>
		/// The tester with this Tester ID; a new one is added to the sample's lab.
		/// </summary>
		private object getTesterID(object tester_ID, object labID)
		{
			if(tester_ID.ToString().Trim().Length == 0)
				return null;
			TesterIDClass testers = new TesterIDClass();
			object testerID = testers.getTesterID(tester_ID);
			if(testerID == null)
				testerID = testers.Insert(labID, tester_ID);
			return testerID;
		}

		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			save();
		}

		/// <summary>
		/// Writes the rows typed or changed in the grid and deletes the rows removed from it. A row
		/// needs a lot number, a sample number, a test result, a lab name and 0 or 1 for
		/// contractor or owner, as an imported row does.
		/// </summary>
		private void save()
		{
			// Commits the cell being edited so its value is checked and saved.
			BindingContext[table].EndCurrentEdit();
			string errors = "";
			for(int i = 0; i < table.Rows.Count; i++)
			{
				DataRow row = table.Rows[i];
				// Deleted rows are skipped here because their current values cannot be read.
				if(row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified)
					continue;
				string contrState = row["ContrStateID"].ToString().Trim();
				if(row["Lot Number"].ToString().Trim().Length == 0 || row["Sample Number"].ToString().Trim().Length == 0 ||
					row["Test Result"] == DBNull.Value || row["Lab Name"].ToString().Trim().Length == 0 ||
					(contrState != "0" && contrState != "1"))
					errors += "Row " + (i + 1).ToString() + "\n";
			}
			if(errors.Length > 0)
			{
				MessageBox.Show("These rows need a Lot Number, a Sample Number, a Test Result, a Lab Name and 0 (Contractor) or 1 (Owner):\n\n" + errors,
					"Test results not saved", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Nothing is written to the database while any row fails the check.
				return;
			}

			SampleClass samples = new SampleClass();
			LotClass lots = new LotClass();
			object characteristicID = getCharacteristicID();
			foreach(DataRow row in table.Rows)
			{
				if(row.RowState == DataRowState.Deleted)
				{
					// A deleted row's values can be read only in the Original version.
					samples.Delete(row["SampleID", DataRowVersion.Original]);
					continue;
				}
				if(row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified)
					continue;
				// The lot is found by its number within this project, item and characteristic; a
				// new lot number typed in the grid creates that lot.
				object lotID = lots.getLotID(row["Lot Number"], projectID, itemID, characteristicID);
				if(lotID == null)
					lotID = lots.Insert(projectID, itemID, characteristicID, row["Lot Number"]);
				object labID = getLabID(row["Lab Name"]);
				object splitLabID = getLabID(row["Split Lab Name"]);
				object testerID = getTesterID(row["TesterID"], labID);
				object splitTesterID = getTesterID(row["SplitTesterID"], splitLabID);
				// Rows typed in the grid have no SampleID yet and are inserted; loaded rows are
				// updated in place.
				if(row["SampleID"] == DBNull.Value)
					samples.Insert(lotID, labID, splitLabID, row["Sample Number"], row["SampleDate"], row["Remarks"], row["Test Result"],
						row["Split Result"], row["Split Sample Number"], row["ContrStateID"], testerID, splitTesterID);
				else
					samples.Update(row["SampleID"], lotID, labID, splitLabID, row["Sample Number"], row["SampleDate"], row["Remarks"], row["Test Result"],
						row["Split Result"], row["Split Sample Number"], row["ContrStateID"], testerID, splitTesterID);
			}
			// Reloading picks up the new SampleIDs, clears the row states and disables Save again.
			loadResults();
		}

		private void buttonImport_Click(object sender, System.EventArgs e)
		{
			ImportTestResults import = new ImportTestResults(projectID, itemID, getCharacteristicID(), stateID);
			import.ShowDialog(this);
			import.Dispose();
			// The table is reloaded however the import dialog closed.
			loadResults();
		}

		private void buttonExport_Click(object sender, System.EventArgs e)
		{
			ExportTestResults export = new ExportTestResults(projectID, itemID, getCharacteristicID(), stateID);
			export.ShowDialog(this);
			export.Dispose();
		}
	}
}
