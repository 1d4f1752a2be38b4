/*
 * Builds a descriptive-statistics report of test results for one state and item over the chosen
 * contracts, projects and characteristics, shown as summary, detail and correlation tab pages.
 * Selecting a test category clears all pages and runs generateReport, and the constructor's
 * initial selection counts as one. generateReport walks characteristic, contract, project, lot and
 * sample, and through addToTable keeps count, sum and sum of squares at each level to fill
 * per-result and per-lot tables. Split-sample mode keeps a second stream for split results. The
 * report tables and the correlation grid are fields shared with addToTable and setTotalStats,
 * which needs the grid to exist.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


using System.Runtime.InteropServices; // interop

using Bluebit.MatrixLibrary;


namespace PRIBELIO
{
	/// <summary>
	/// Lays out a header above three tab sets: state and item labels, the category list and the
	/// total-statistics group. Every report page is created at run time by generateReport, and none
	/// exist at design time.
	/// </summary>
	public class DescriptiveStats : System.Windows.Forms.UserControl
	{
		#region Variabls
		/// <summary>
		/// Created anew by each generateReport run as page 0 of correlatedTab. setTotalStats calls
		/// into it, so it can only run after a report has been built.
		/// </summary>
		private DescriptiveStats_CorrGrid grid;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		
		/// <summary>
		/// Used only to look up the state name shown in label2.
		/// </summary>
		private object stateID;
		/// <summary>
		/// Rows need ContractID and Contract Number. They form the outer level of each
		/// characteristic's walk and are passed on to the correlation pages.
		/// </summary>
		private System.Data.DataTable contractsAdded;
		/// <summary>
		/// Rows need ProjectID, Project Name and Project Number. Every project is tried against
		/// every contract, and only linked pairs contribute results.
		/// </summary>
		private System.Data.DataTable projectsAdded;
		/// <summary>
		/// Feeds the item-number label, the lot query and the correlation pages.
		/// </summary>
		private object itemID;
		/// <summary>
		/// One row per characteristic, with CharacteristicID and Name. Its row count decides how
		/// many summary and detail pages appear and which correlation-grid layout is filled.
		/// </summary>
		private System.Data.DataTable charsAdded;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Data.DataSet dataSet1;
		/// <summary>
		/// Replaced for each characteristic in generateReport. dataTable1 gets one detail row per
		/// kept result, written by addToTable, and dataTable2 gets one summary row per lot. The _1
		/// pair holds the split-result stream.
		/// </summary>
		private System.Data.DataTable dataTable1;
		private System.Data.DataTable dataTable1_1;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private System.Data.DataColumn dataColumn10;
		private System.Data.DataColumn dataColumn11;
		private System.Data.DataColumn dataColumn12;
		private System.Data.DataColumn dataColumn1_1;
		private System.Data.DataColumn dataColumn2_1;
		private System.Data.DataColumn dataColumn3_1;
		private System.Data.DataColumn dataColumn4_1;
		private System.Data.DataColumn dataColumn5_1;
		private System.Data.DataColumn dataColumn6_1;
		private System.Data.DataColumn dataColumn7_1;
		private System.Data.DataColumn dataColumn8_1;
		private System.Data.DataColumn dataColumn9_1;
		private System.Data.DataColumn dataColumn10_1;
		private System.Data.DataColumn dataColumn11_1;
		private System.Data.DataColumn dataColumn12_1;
		private System.Data.DataTable dataTable2;
		private System.Data.DataTable dataTable2_1;
		private System.Data.DataColumn dataColumn13;
		private System.Data.DataColumn dataColumn14;
		private System.Data.DataColumn dataColumn15;
		private System.Data.DataColumn dataColumn16;
		private System.Data.DataColumn dataColumn17;
		private System.Data.DataColumn dataColumn18;
		private System.Data.DataColumn dataColumn19;
		private System.Data.DataColumn dataColumn20;
		private System.Data.DataColumn dataColumn21;
		private System.Data.DataColumn dataColumn22;
		private System.Data.DataColumn dataColumn23;
		private System.Data.DataColumn dataColumn24;
		private System.Data.DataColumn dataColumn13_1;
		private System.Data.DataColumn dataColumn14_1;
		private System.Data.DataColumn dataColumn15_1;
		private System.Data.DataColumn dataColumn16_1;
		private System.Data.DataColumn dataColumn17_1;
		private System.Data.DataColumn dataColumn18_1;
		private System.Data.DataColumn dataColumn19_1;
		private System.Data.DataColumn dataColumn20_1;
		private System.Data.DataColumn dataColumn21_1;
		private System.Data.DataColumn dataColumn22_1;
		private System.Data.DataColumn dataColumn23_1;
		private System.Data.DataColumn dataColumn24_1;
		/// <summary>
		/// Gates the hover tooltip. It is cleared when a tip is shown and set again by timer1's
		/// tick, so mouse moves re-show the tip at most once per timer interval.
		/// </summary>
		private bool showTip = true;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menuItem26;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabControl summaryStatsTab;
		private System.Windows.Forms.TabControl detailedStatsTab;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabControl correlatedTab;
		private System.Data.DataColumn dataColumn26;
		private System.Data.DataColumn dataColumn25;
		private System.Data.DataColumn dataColumn27;
		private System.Data.DataColumn dataColumn28;
		/// <summary>
		/// When true, the constructor writes every summary and detail page out as CSV right after
		/// the first report is built.
		/// </summary>
		private bool saveResultsToFile;
		/// <summary>
		/// Treated as a folder path: saveResults appends a backslash and a per-page file name.
		/// </summary>
		private string fileName;
        private IContainer components;
		#endregion
		
		/// <summary>
		/// The fields must be set before comboBox1.SelectedIndex is assigned, because that
		/// assignment builds the whole report from them.
		/// </summary>
		public DescriptiveStats(object _stateID, System.Data.DataTable _contractsAdded, System.Data.DataTable _projectsAdded, object _itemID, System.Data.DataTable _charsAdded, bool _saveReultsToFile,string _fileName)
		{
			InitializeComponent();
			
			saveResultsToFile = _saveReultsToFile;
			fileName = _fileName;

			// copy data
			stateID = _stateID;
			contractsAdded = _contractsAdded;
			projectsAdded = _projectsAdded;
			itemID = _itemID;
			charsAdded = _charsAdded;
			
			// set item and state names
			label2.Text = new StateClass().getStateName(stateID);
			label4.Text = new ItemClass().getNumber(itemID);
			
			// Moving from the designer's -1 to 0 raises SelectedIndexChanged. The 'All Contractor
			// Tests' report is therefore generated here, synchronously, before the constructor
			// returns.
			comboBox1.SelectedIndex = 0;

			if(saveResultsToFile)
			{
				// Has to follow the selection above, since it reads pages that exist only once
				// generateReport has run.
				saveResults();
			}
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
        #region Dispose
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DescriptiveStats));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem26 = new System.Windows.Forms.MenuItem();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.dataSet1 = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn26 = new System.Data.DataColumn();
            this.dataTable1_1 = new System.Data.DataTable();
            this.dataColumn1_1 = new System.Data.DataColumn();
            this.dataColumn2_1 = new System.Data.DataColumn();
            this.dataColumn3_1 = new System.Data.DataColumn();
            this.dataColumn4_1 = new System.Data.DataColumn();
            this.dataColumn5_1 = new System.Data.DataColumn();
            this.dataColumn6_1 = new System.Data.DataColumn();
            this.dataColumn7_1 = new System.Data.DataColumn();
            this.dataColumn8_1 = new System.Data.DataColumn();
            this.dataColumn9_1 = new System.Data.DataColumn();
            this.dataColumn10_1 = new System.Data.DataColumn();
            this.dataColumn11_1 = new System.Data.DataColumn();
            this.dataColumn12_1 = new System.Data.DataColumn();
            this.dataColumn25 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn27 = new System.Data.DataColumn();
            this.dataTable2_1 = new System.Data.DataTable();
            this.dataColumn13_1 = new System.Data.DataColumn();
            this.dataColumn14_1 = new System.Data.DataColumn();
            this.dataColumn15_1 = new System.Data.DataColumn();
            this.dataColumn16_1 = new System.Data.DataColumn();
            this.dataColumn17_1 = new System.Data.DataColumn();
            this.dataColumn18_1 = new System.Data.DataColumn();
            this.dataColumn19_1 = new System.Data.DataColumn();
            this.dataColumn20_1 = new System.Data.DataColumn();
            this.dataColumn21_1 = new System.Data.DataColumn();
            this.dataColumn22_1 = new System.Data.DataColumn();
            this.dataColumn23_1 = new System.Data.DataColumn();
            this.dataColumn24_1 = new System.Data.DataColumn();
            this.dataColumn28 = new System.Data.DataColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.summaryStatsTab = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.detailedStatsTab = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.correlatedTab = new System.Windows.Forms.TabControl();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2_1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(-9, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "State / Agency:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(105, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 23);
            this.label2.TabIndex = 1;
            this.label2.Text = "State Name";
            this.label2.MouseLeave += new System.EventHandler(this.label2_MouseLeave);
            this.label2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label4_MouseMove);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(0, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 23);
            this.label3.TabIndex = 2;
            this.label3.Text = "Item Number:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(105, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(144, 23);
            this.label4.TabIndex = 3;
            this.label4.Text = "Item Number";
            this.label4.MouseLeave += new System.EventHandler(this.label2_MouseLeave);
            this.label4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label4_MouseMove);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(248, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(208, 24);
            this.label5.TabIndex = 4;
            this.label5.Text = "Please select a test category:";
            // 
            // label7
            // 
            this.label7.AutoEllipsis = true;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.ContextMenu = this.contextMenu1;
            this.label7.Location = new System.Drawing.Point(80, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 23);
            this.label7.TabIndex = 47;
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.label7.MouseLeave += new System.EventHandler(this.label2_MouseLeave);
            this.label7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label4_MouseMove);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem26});
            // 
            // menuItem26
            // 
            this.menuItem26.Index = 0;
            this.menuItem26.Text = "Copy Equation";
            this.menuItem26.Click += new System.EventHandler(this.menuItem26_Click);
            // 
            // label8
            // 
            this.label8.AutoEllipsis = true;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.ContextMenu = this.contextMenu1;
            this.label8.Location = new System.Drawing.Point(80, 56);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 23);
            this.label8.TabIndex = 49;
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.label8.MouseLeave += new System.EventHandler(this.label2_MouseLeave);
            this.label8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label4_MouseMove);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(16, 32);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 16);
            this.label9.TabIndex = 46;
            this.label9.Text = "Mean";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(16, 64);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 16);
            this.label10.TabIndex = 48;
            this.label10.Text = "Std. Dev.";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(176, 64);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 16);
            this.label11.TabIndex = 52;
            this.label11.Text = "Kurtosis";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label12
            // 
            this.label12.AutoEllipsis = true;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label12.ContextMenu = this.contextMenu1;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(264, 56);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 23);
            this.label12.TabIndex = 53;
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.label12.MouseLeave += new System.EventHandler(this.label2_MouseLeave);
            this.label12.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label4_MouseMove);
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(176, 32);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 16);
            this.label15.TabIndex = 50;
            this.label15.Text = "Skewness";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label16
            // 
            this.label16.AutoEllipsis = true;
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label16.ContextMenu = this.contextMenu1;
            this.label16.Location = new System.Drawing.Point(264, 24);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(100, 23);
            this.label16.TabIndex = 51;
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.label16.MouseLeave += new System.EventHandler(this.label2_MouseLeave);
            this.label16.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label4_MouseMove);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Location = new System.Drawing.Point(472, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(376, 88);
            this.groupBox1.TabIndex = 54;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Total Statistics";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox1.Items.AddRange(new object[] {
            "All Contractor Tests",
            "All Owner Tests",
            "Contractor Tests without Splits",
            "Independant Owner Tests",
            "Split Samples Only"});
            this.comboBox1.Location = new System.Drawing.Point(248, 32);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(208, 24);
            this.comboBox1.TabIndex = 55;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable1_1,
            this.dataTable2,
            this.dataTable2_1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn26});
            this.dataTable1.TableName = "Table1_1";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Contract Number";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Project";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Lot Number";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Sample Number";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Date";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "Test Result";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "Lot Mean";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "Lot Stdev";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "Project Mean";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "Project Stdev";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "Contract Mean";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "Contract Stdev";
            // 
            // dataColumn26
            // 
            this.dataColumn26.ColumnName = "Sample Size";
            // 
            // dataTable1_1
            // 
            this.dataTable1_1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1_1,
            this.dataColumn2_1,
            this.dataColumn3_1,
            this.dataColumn4_1,
            this.dataColumn5_1,
            this.dataColumn6_1,
            this.dataColumn7_1,
            this.dataColumn8_1,
            this.dataColumn9_1,
            this.dataColumn10_1,
            this.dataColumn11_1,
            this.dataColumn12_1,
            this.dataColumn25});
            this.dataTable1_1.TableName = "Table1";
            // 
            // dataColumn1_1
            // 
            this.dataColumn1_1.ColumnName = "Contract Number";
            // 
            // dataColumn2_1
            // 
            this.dataColumn2_1.ColumnName = "Project";
            // 
            // dataColumn3_1
            // 
            this.dataColumn3_1.ColumnName = "Lot Number";
            // 
            // dataColumn4_1
            // 
            this.dataColumn4_1.ColumnName = "Sample Number";
            // 
            // dataColumn5_1
            // 
            this.dataColumn5_1.ColumnName = "Date";
            // 
            // dataColumn6_1
            // 
            this.dataColumn6_1.ColumnName = "Test Result";
            // 
            // dataColumn7_1
            // 
            this.dataColumn7_1.ColumnName = "Lot Mean";
            // 
            // dataColumn8_1
            // 
            this.dataColumn8_1.ColumnName = "Lot Stdev";
            // 
            // dataColumn9_1
            // 
            this.dataColumn9_1.ColumnName = "Project Mean";
            // 
            // dataColumn10_1
            // 
            this.dataColumn10_1.ColumnName = "Project Stdev";
            // 
            // dataColumn11_1
            // 
            this.dataColumn11_1.ColumnName = "Contract Mean";
            // 
            // dataColumn12_1
            // 
            this.dataColumn12_1.ColumnName = "Contract Stdev";
            // 
            // dataColumn25
            // 
            this.dataColumn25.ColumnName = "Sample Size";
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn20,
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn23,
            this.dataColumn24,
            this.dataColumn27});
            this.dataTable2.TableName = "Table2_1";
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "Contract Number";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "Project";
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "Lot Number";
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "Sample Number";
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "Date";
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "Test Result";
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "Lot Mean";
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "Lot Stdev";
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "Project Mean";
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "Project Stdev";
            // 
            // dataColumn23
            // 
            this.dataColumn23.ColumnName = "Contract Mean";
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "Contract Stdev";
            // 
            // dataColumn27
            // 
            this.dataColumn27.ColumnName = "Sample Size";
            // 
            // dataTable2_1
            // 
            this.dataTable2_1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn13_1,
            this.dataColumn14_1,
            this.dataColumn15_1,
            this.dataColumn16_1,
            this.dataColumn17_1,
            this.dataColumn18_1,
            this.dataColumn19_1,
            this.dataColumn20_1,
            this.dataColumn21_1,
            this.dataColumn22_1,
            this.dataColumn23_1,
            this.dataColumn24_1,
            this.dataColumn28});
            this.dataTable2_1.TableName = "Table2";
            // 
            // dataColumn13_1
            // 
            this.dataColumn13_1.ColumnName = "Contract Number";
            // 
            // dataColumn14_1
            // 
            this.dataColumn14_1.ColumnName = "Project";
            // 
            // dataColumn15_1
            // 
            this.dataColumn15_1.ColumnName = "Lot Number";
            // 
            // dataColumn16_1
            // 
            this.dataColumn16_1.ColumnName = "Sample Number";
            // 
            // dataColumn17_1
            // 
            this.dataColumn17_1.ColumnName = "Date";
            // 
            // dataColumn18_1
            // 
            this.dataColumn18_1.ColumnName = "Test Result";
            // 
            // dataColumn19_1
            // 
            this.dataColumn19_1.ColumnName = "Lot Mean";
            // 
            // dataColumn20_1
            // 
            this.dataColumn20_1.ColumnName = "Lot Stdev";
            // 
            // dataColumn21_1
            // 
            this.dataColumn21_1.ColumnName = "Project Mean";
            // 
            // dataColumn22_1
            // 
            this.dataColumn22_1.ColumnName = "Project Stdev";
            // 
            // dataColumn23_1
            // 
            this.dataColumn23_1.ColumnName = "Contract Mean";
            // 
            // dataColumn24_1
            // 
            this.dataColumn24_1.ColumnName = "Contract Stdev";
            // 
            // dataColumn28
            // 
            this.dataColumn28.ColumnName = "Sample Size";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 1000;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(150)))), ((int)(((byte)(224)))));
            this.label6.Location = new System.Drawing.Point(0, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(482, 24);
            this.label6.TabIndex = 56;
            this.label6.Text = resources.GetString("label6.Text");
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.ItemSize = new System.Drawing.Size(24, 24);
            this.tabControl1.Location = new System.Drawing.Point(0, 112);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(848, 520);
            this.tabControl1.TabIndex = 57;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.summaryStatsTab);
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(840, 488);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Summary Statistics";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // summaryStatsTab
            // 
            this.summaryStatsTab.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.summaryStatsTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryStatsTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.summaryStatsTab.ItemSize = new System.Drawing.Size(70, 26);
            this.summaryStatsTab.Location = new System.Drawing.Point(3, 3);
            this.summaryStatsTab.Name = "summaryStatsTab";
            this.summaryStatsTab.SelectedIndex = 0;
            this.summaryStatsTab.Size = new System.Drawing.Size(834, 482);
            this.summaryStatsTab.TabIndex = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.detailedStatsTab);
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(840, 488);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Detailed Statistics";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // detailedStatsTab
            // 
            this.detailedStatsTab.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.detailedStatsTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailedStatsTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.detailedStatsTab.ItemSize = new System.Drawing.Size(70, 26);
            this.detailedStatsTab.Location = new System.Drawing.Point(3, 3);
            this.detailedStatsTab.Name = "detailedStatsTab";
            this.detailedStatsTab.SelectedIndex = 0;
            this.detailedStatsTab.Size = new System.Drawing.Size(834, 482);
            this.detailedStatsTab.TabIndex = 1;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.correlatedTab);
            this.tabPage3.Location = new System.Drawing.Point(4, 28);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(840, 488);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Correlation Matrix";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // correlatedTab
            // 
            this.correlatedTab.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.correlatedTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.correlatedTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.correlatedTab.ItemSize = new System.Drawing.Size(70, 26);
            this.correlatedTab.Location = new System.Drawing.Point(3, 3);
            this.correlatedTab.Name = "correlatedTab";
            this.correlatedTab.SelectedIndex = 0;
            this.correlatedTab.Size = new System.Drawing.Size(834, 482);
            this.correlatedTab.TabIndex = 1;
            // 
            // DescriptiveStats
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "DescriptiveStats";
            this.Size = new System.Drawing.Size(848, 630);
            this.Load += new System.EventHandler(this.DescriptiveStats_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2_1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		
		private void DescriptiveStats_Load(object sender, System.EventArgs e)
		{
		}
		
		#region Save Results
		private void saveResults()
		{
			DescriptiveStats_Summary sum;
			for(int i = 0; i < summaryStatsTab.TabCount; i ++)
			{
				// Each page's first control is cast to DescriptiveStats_Summary, so the page must
				// hold that control at index 0. The file is named from the characteristic row at
				// the same index as the page.
				sum = (DescriptiveStats_Summary)summaryStatsTab.TabPages[i].Controls[0];
				sum.saveData(fileName + "\\Descriptive Statistics (Summary) - " + charsAdded.Rows[i]["Name"].ToString() + ".csv", false);
			}
			
			DescriptiveStats_Detail det;
			for(int i = 0; i < detailedStatsTab.TabCount; i ++)
			{
				det =  (DescriptiveStats_Detail)detailedStatsTab.TabPages[i].Controls[0];
				// Detail pages are written the same way into a separate file per page, with false
				// passed as saveData's second argument.
				det.saveData(fileName + "\\Descriptive Statistics (Detail) - " + charsAdded.Rows[i]["Name"].ToString() + ".csv", false);
			}
		}
		#endregion
		
        #region Activate Corr Tab
		/// <summary>
		/// An index past the last page is ignored, leaving the current page selected.
		/// </summary>
		public void activateCorrTab(int index)
		{
			if(correlatedTab.TabPages.Count > index)
			{
				correlatedTab.SelectedIndex = index;
			}
		}
        #endregion
		
		#region Generate Report
		/// <summary>
		/// Assumes all three tab sets start empty, as the category handler leaves them. The
		/// correlation grid must become page 0, and the pairwise pages are later found by fixed
		/// index from page 1 on.
		/// </summary>
		private void generateReport()
		{
			// The control and a loading form are shown, and pending messages are pumped, so both
			// paint before the long synchronous build below.
			this.Show();
            
			// create the loading form
			Loading loadingForm = new Loading();
			loadingForm.Show();
			
			// view changes
			Application.DoEvents();
			
			// Category 4 is split-samples mode. It switches the grid into split layout and makes
			// the loops below run a second stream for split results.
			bool onlySplits = false;
			
			// determine if only split samples should be summarized
			if(comboBox1.SelectedIndex == 4)
			{
				onlySplits = true;
			}
			
			// create corr grid
			grid = new DescriptiveStats_CorrGrid(this, onlySplits, label2.Text, comboBox1.Text, label4.Text);
			grid.Location = new Point(0,0);
			// Adding the grid page before any other is what makes it page 0.
			System.Windows.Forms.TabPage corrGridPage = new TabPage("Correlation Grid");
			corrGridPage.Controls.Add(grid);
			correlatedTab.TabPages.Add(corrGridPage);

			// create helper class
			ContractProjectClass cpc = new ContractProjectClass();
			PICClass pic = new PICClass();
			LotClass lot = new LotClass();
			SampleClass samp = new SampleClass();

			// start a for loop to repeat for as many characteristics as needed
			for(int l = 0; l < charsAdded.Rows.Count; l++)
			{
				// New tables are made for each characteristic. addToTable writes to these same
				// fields, so they must be reassigned before its first call for this
				// characteristic.
				dataTable1 = new DescriptiveStats_Detail().getTable();
				dataTable2 = new DescriptiveStats_Summary().getTable();
				
				dataTable1_1 = new DescriptiveStats_Detail().getTable();
				dataTable2_1 = new DescriptiveStats_Summary().getTable();
				
				// Running count, sum and sum of squares for the whole characteristic. The _1 set
				// tracks the split stream, which is shown only in split mode.
				double tot_sum = 0;
				double tot_ss = 0;
				int tot_count = 0;
				double skew = 0;
				double kurt = 0;
				double tot_sum_1 = 0;
				double tot_ss_1 = 0;
				int tot_count_1 = 0;
				double skew_1 = 0;
				double kurt_1 = 0;

				object charID = charsAdded.Rows[l]["CharacteristicID"];

				// start a for loop to repeat for as many contracts as needed	
				for(int m = 0; m < contractsAdded.Rows.Count; m ++)
				{
					// reset contract sum / ss
					double contract_sum = 0;
					// contract_count counts kept results (detail rows) for this contract, and
					// contract_rows counts its summary rows. Both are later used to step back from
					// the table ends to the contract's first row.
					double contract_ss = 0;
					int contract_count = 0;
					int contract_rows = 0;
					double contract_sum_1 = 0;
					double contract_ss_1 = 0;
					int contract_count_1 = 0;
					int contract_rows_1 = 0;
					object contractID = contractsAdded.Rows[m]["ContractID"];
					
					for(int n = 0; n < projectsAdded.Rows.Count; n++)
					{
						// reset project sum / ss
						int project_count = 0;
						int project_rows = 0;
						double project_sum = 0;
						double project_ss = 0;
						int project_count_1 = 0;
						int project_rows_1 = 0;
						double project_sum_1 = 0;
						double project_ss_1 = 0;
						object projectID = projectsAdded.Rows[n]["ProjectID"];
					
						// Pairs without a relationship add nothing and leave the project counters
						// at zero, so no project stats are written for them.
						if(cpc.RelationshipExists(contractID, projectID))
						{
							// project contains this data, select all the lots the project has
							DataTable lotTable = lot.Select(projectID,itemID,charID);
						
							// for each lot, get the associated samples
							for(int o = 0; o < lotTable.Rows.Count; o ++)
							{
								object [] vals;
								object [] vals_1;
								
								// reset lot sum, sumsq, count
								int lot_count = 0;
								int lot_rows = 0;
								// Lot counters mirror the project and contract ones. lot_count
								// counts detail rows, and lot_rows counts summary rows, at most
								// one per lot.
								double lot_sum = 0;
								double lot_ss = 0;
								int lot_count_1 = 0;
								int lot_rows_1 = 0;
								double lot_sum_1 = 0;
								double lot_ss_1 = 0;
								
								// determine the lot number
								object lotID = lotTable.Rows[o]["LotID"];
								
								// reset number of samples
								int lot_num_samples = 0;
								
								// select the samples from the lot and itemnumber
								DataTable sampleTable = samp.SelectByLotID(lotID, comboBox1.SelectedIndex);
							
								// create rows to display in the table
								for(int p = 0; p < sampleTable.Rows.Count; p ++)
								{
									// New arrays are made for every sample. Slots 0 to 5 carry
									// contract, project, lot, sample number, date and result by
									// position, while the mean, stdev and size cells are filled
									// later by column name.
									vals = new object[13];
									vals_1 = new object[13];
									
									// In categories 0, 2 and 3 every sample is kept, so the lot's
									// summary row can be added before the result is read.
									// Categories 1 and 4 filter samples and add it in their own
									// branches. lot_count is zero only before a lot's first kept
									// result, so each lot gets one summary row. The project and
									// contract labels are filled only at their first kept result,
									// so labels appear on group-first rows only.
									if(lot_count == 0 && comboBox1.SelectedIndex != 1 && comboBox1.SelectedIndex != 4)
									{
										// set initial vals
										vals[2] = lotTable.Rows[o]["Lot Number"];
										vals_1[2] = lotTable.Rows[o]["Lot Number"];
										
										if(project_count == 0)
										{
											vals[1] = projectsAdded.Rows[n]["Project Name"] + " / " + projectsAdded.Rows[n]["Project Number"];
											vals_1[1] = projectsAdded.Rows[n]["Project Name"] + " / " + projectsAdded.Rows[n]["Project Number"];
											
											if(contract_count == 0)
											{
												vals[0] = contractsAdded.Rows[m]["Contract Number"];
												vals_1[0] = contractsAdded.Rows[m]["Contract Number"];
												// Rows.Add builds the row from the array as it
												// stands, so this summary row carries only labels;
												// the sample fields set below go into the detail
												// row. All three nested branches add the same row
												// and differ only in which labels were filled.
												dataTable2.Rows.Add(vals);
												dataTable2_1.Rows.Add(vals_1);
												contract_rows ++;
												contract_rows_1 ++; 
												project_rows ++; 
												project_rows_1 ++; 
												lot_rows ++; 
												lot_rows_1 ++;
											}
											else
											{
												dataTable2.Rows.Add(vals);
												dataTable2_1.Rows.Add(vals_1);
												contract_rows ++;
												contract_rows_1 ++; 
												project_rows ++; 
												project_rows_1 ++; 
												lot_rows ++; 
												lot_rows_1 ++;
											}
										}
										else
										{
											dataTable2.Rows.Add(vals);
											dataTable2_1.Rows.Add(vals_1);
											contract_rows ++;
											contract_rows_1 ++; 
											project_rows ++; 
											project_rows_1 ++; 
											lot_rows ++; 
											lot_rows_1 ++;
										}
									}
										
									// A blank date leaves slot 4 empty. Otherwise the text is
									// parsed with the current culture and shown as a short date.
									if(sampleTable.Rows[p]["SampleDate"].ToString().Trim().Length > 0)
									{
										vals[4] = System.DateTime.Parse(sampleTable.Rows[p]["SampleDate"].ToString()).ToShortDateString();
										vals_1[4] = System.DateTime.Parse(sampleTable.Rows[p]["SampleDate"].ToString()).ToShortDateString();
									}

									// CONTRACTOR TESTS
									if(comboBox1.SelectedIndex == 0)
									{
										// get test result
										object testResult =  sampleTable.Rows[p]["TestResult"];

										// set values
										vals[3] = sampleTable.Rows[p]["Sample Number"];
										// The shown value is rounded to 5 places, while addToTable
										// still accumulates the unrounded result.
										vals[5] = Math.Round(double.Parse(testResult.ToString()),5);

										// iterate lot count
										lot_num_samples ++;
										
										// add data to temp
										addToTable(ref tot_sum, ref tot_ss, ref tot_count, ref contract_sum, ref contract_ss, ref contract_count, ref project_sum, ref project_ss, ref project_count, ref lot_sum, ref lot_ss, ref lot_count, testResult, vals, false);
									}
									// ALL OWNER TESTS
									else if(comboBox1.SelectedIndex == 1)
									{
										// determine if there were split samples involved
										// set values
										if(sampleTable.Rows[p]["ContrStateID"].ToString() == "0" && sampleTable.Rows[p]["Split Sample Number"].ToString().Trim().Length > 0 && sampleTable.Rows[p]["Split Result"].ToString().Trim().Length > 0)
										{
											// A row with ContrStateID "0" counts only when both
											// split fields are non-blank, and it contributes its
											// split number and split result. A row with "1"
											// contributes TestResult, and any other value is
											// skipped.
											lot_num_samples ++;
										
											if(lot_count == 0)
											{
												// set initial vals
												vals[2] = lotTable.Rows[o]["Lot Number"];
										
												if(project_count == 0)
												{
													vals[1] = projectsAdded.Rows[n]["Project Name"] + " / " + projectsAdded.Rows[n]["Project Number"];
											
													if(contract_count == 0)
													{
														vals[0] = contractsAdded.Rows[m]["Contract Number"];
														dataTable2.Rows.Add(vals);
														contract_rows ++;
														project_rows ++; 
														lot_rows ++;
													}
													else
													{
														dataTable2.Rows.Add(vals);
														contract_rows ++;
														project_rows ++; 
														lot_rows ++;
													}
												}
												else
												{
													dataTable2.Rows.Add(vals);
													contract_rows ++;
													project_rows ++; 
													lot_rows ++;
												}
											}
									
											// get test result
											object testResult =  sampleTable.Rows[p]["Split Result"];

											// set values
											vals[3] = sampleTable.Rows[p]["Split Sample Number"];
											vals[5] = Math.Round(double.Parse(testResult.ToString()),5);
											
											// add data to temp
											addToTable(ref tot_sum, ref tot_ss, ref tot_count, ref contract_sum, ref contract_ss, ref contract_count, ref project_sum, ref project_ss, ref project_count, ref lot_sum, ref lot_ss, ref lot_count, testResult, vals, false);
										}
										else if(sampleTable.Rows[p]["ContrStateID"].ToString() == "1")
										{
											lot_num_samples ++;

											// determine if first lot
											if(lot_count == 0)
											{
												// set initial vals
												vals[2] = lotTable.Rows[o]["Lot Number"];
										
												if(project_count == 0)
												{
													vals[1] = projectsAdded.Rows[n]["Project Name"] + " / " + projectsAdded.Rows[n]["Project Number"];
											
													if(contract_count == 0)
													{
														vals[0] = contractsAdded.Rows[m]["Contract Number"];
														dataTable2.Rows.Add(vals);
														contract_rows ++;
														project_rows ++; 
														lot_rows ++;
													}
													else
													{
														dataTable2.Rows.Add(vals);
														contract_rows ++;
														project_rows ++; 
														lot_rows ++;
													}
												}
												else
												{
													dataTable2.Rows.Add(vals);
													contract_rows ++;
													project_rows ++; 
													lot_rows ++;
												}
											}
												
											// get test result
											object testResult =  sampleTable.Rows[p]["TestResult"];

											// set values
											vals[3] = sampleTable.Rows[p]["Sample Number"];
											vals[5] = Math.Round(double.Parse(testResult.ToString()),5);
											
											// add data to temp
											addToTable(ref tot_sum, ref tot_ss, ref tot_count, ref contract_sum, ref contract_ss, ref contract_count, ref project_sum, ref project_ss, ref project_count, ref lot_sum, ref lot_ss, ref lot_count, testResult, vals, false);
										}
									}
									// CONTRACTOR TESTS WITHOUT SPLITS or INDEPENDANT OWNER TESTS
									else if(comboBox1.SelectedIndex == 2 || comboBox1.SelectedIndex == 3)
									{
										// This code treats categories 2 and 3 the same way and
										// keeps every returned sample. The category index also
										// goes to SelectByLotID above.
										lot_num_samples ++;
								
										// get test result
										object testResult =  sampleTable.Rows[p]["TestResult"];

										// set values
										vals[3] = sampleTable.Rows[p]["Sample Number"];
										vals[5] = Math.Round(double.Parse(testResult.ToString()),5);
	
										// add data to temp
										addToTable(ref tot_sum, ref tot_ss, ref tot_count, ref contract_sum, ref contract_ss, ref contract_count, ref project_sum, ref project_ss, ref project_count, ref lot_sum, ref lot_ss, ref lot_count, testResult, vals, false);
									}
									// ONLY SPLITS
									else if(comboBox1.SelectedIndex == 4)
									{
										// A sample is kept only when both split fields are
										// non-blank. Its TestResult feeds the main stream and its
										// split result feeds the _1 stream, so both streams always
										// hold equal counts.
										if(sampleTable.Rows[p]["Split Sample Number"].ToString().Trim().Length > 0 && sampleTable.Rows[p]["Split Result"].ToString().Trim().Length > 0)
										{
											lot_num_samples ++;
									
											if(lot_count == 0)
											{
												// set initial vals
												vals[2] = lotTable.Rows[o]["Lot Number"];
												vals_1[2] = lotTable.Rows[o]["Lot Number"];
										
												if(project_count == 0)
												{
													vals[1] = projectsAdded.Rows[n]["Project Name"] + " / " + projectsAdded.Rows[n]["Project Number"];
													vals_1[1] = projectsAdded.Rows[n]["Project Name"] + " / " + projectsAdded.Rows[n]["Project Number"];
											
													if(contract_count == 0)
													{
														vals[0] = contractsAdded.Rows[m]["Contract Number"];
														vals_1[0] = contractsAdded.Rows[m]["Contract Number"];
														dataTable2.Rows.Add(vals);
														dataTable2_1.Rows.Add(vals_1);
														contract_rows ++;
														contract_rows_1 ++; 
														project_rows ++; 
														project_rows_1 ++; 
														lot_rows ++; 
														lot_rows_1 ++;
													}
													else
													{
														dataTable2.Rows.Add(vals);
														dataTable2_1.Rows.Add(vals_1);
														contract_rows ++;
														contract_rows_1 ++; 
														project_rows ++; 
														project_rows_1 ++; 
														lot_rows ++; 
														lot_rows_1 ++;
													}
												}
												else
												{
													dataTable2.Rows.Add(vals);
													dataTable2_1.Rows.Add(vals_1);
													contract_rows ++;
													contract_rows_1 ++; 
													project_rows ++; 
													project_rows_1 ++; 
													lot_rows ++; 
													lot_rows_1 ++;
												}
											}
										
											// get test result
											object testResult =  sampleTable.Rows[p]["TestResult"];

											// set values
											vals[3] = sampleTable.Rows[p]["Sample Number"];
											vals[5] = Math.Round(double.Parse(testResult.ToString()),5);

											// add data to temp
											addToTable(ref tot_sum, ref tot_ss, ref tot_count, ref contract_sum, ref contract_ss, ref contract_count, ref project_sum, ref project_ss, ref project_count, ref lot_sum, ref lot_ss, ref lot_count, testResult, vals, false);

											// get test result
											object testResult_1 =  sampleTable.Rows[p]["Split Result"];

											// set values
											vals_1[3] = sampleTable.Rows[p]["Split Sample Number"];
											vals_1[5] = Math.Round(double.Parse(testResult_1.ToString()),5);
											
											// add data to temp
											addToTable(ref tot_sum_1, ref tot_ss_1, ref tot_count_1, ref contract_sum_1, ref contract_ss_1, ref contract_count_1, ref project_sum_1, ref project_ss_1, ref project_count_1, ref lot_sum_1, ref lot_ss_1, ref lot_count_1, testResult_1, vals_1, true);
										}
									}
								}
								
								// set the lot mean 
								if(lot_count > 0)
								{
									// Stepping back lot_count rows from the end of the detail
									// table lands on the lot's first detail row, because
									// addToTable added exactly one row per kept result.
									// summary_row steps back lot_rows in the same way. Example: a
									// lot with 3 results followed by one with 2 leaves 5 rows, so
									// the second lot's stats go on row 5 − 2 = 3.
									int detail_row = dataTable1.Rows.Count - lot_count;
									int summary_row = dataTable2.Rows.Count - lot_rows;
									double lot_mean = lot_sum / lot_count;
									dataTable1.Rows[detail_row]["Lot Mean"] = Math.Round((double.Parse(lot_mean.ToString())),5);
									dataTable2.Rows[summary_row]["Lot Mean"] = Math.Round((double.Parse(lot_mean.ToString())),5);
									// Sample Size is the number of kept samples in the lot. In
									// split mode the _1 tables get the same count.
									dataTable1.Rows[detail_row]["Sample Size"] = lot_num_samples;
									dataTable2.Rows[summary_row]["Sample Size"] = lot_num_samples;
								
									int detail_row_1 = 0; 
									int summary_row_1 = 0;
									double lot_mean_1 = 0;
								
									// Split-stream lot stats are computed only in split mode.
									// Outside it the _1 indexes stay 0 and are not read.
									if(comboBox1.SelectedIndex == 4)
									{
										detail_row_1 = dataTable1_1.Rows.Count - lot_count_1;
										summary_row_1 = dataTable2_1.Rows.Count - lot_rows_1;
										lot_mean_1 = lot_sum_1 / lot_count_1;
										dataTable1_1.Rows[detail_row_1]["Lot Mean"] = Math.Round((double.Parse(lot_mean_1.ToString())),5);
										dataTable1_1.Rows[detail_row_1]["Sample Size"] = lot_num_samples;
										dataTable2_1.Rows[summary_row_1]["Lot Mean"] = Math.Round((double.Parse(lot_mean_1.ToString())),5);
										dataTable2_1.Rows[summary_row_1]["Sample Size"] = lot_num_samples;
									}
									
									// set the lot stdev
									try
									{
										// Σx² − Σx·mean equals Σ(x − mean)², so this is the n−1
										// sample standard deviation. Example: 2, 4 and 6 give Σx =
										// 12, Σx² = 56 and mean 4, so (56 − 48)/2 = 4 and sd = 2.
										double sd = Math.Sqrt((lot_ss - (lot_sum * lot_mean)) / (lot_count-1));

										dataTable1.Rows[detail_row]["Lot Stdev"] = Math.Round((double.Parse(sd.ToString())),5);
										dataTable2.Rows[summary_row]["Lot Stdev"] = Math.Round((double.Parse(sd.ToString())),5);

										if(comboBox1.SelectedIndex == 4)
										{
											double sd_1 = Math.Sqrt((lot_ss_1 - (lot_sum_1 * lot_mean_1)) / (lot_count_1-1));

											dataTable1_1.Rows[detail_row_1]["Lot Stdev"] = Math.Round((double.Parse(sd_1.ToString())),5);
											dataTable2_1.Rows[summary_row_1]["Lot Stdev"] = Math.Round((double.Parse(sd_1.ToString())),5);
										}
									}
									catch(Exception)
									{
										// If anything above throws, the stdev cells get the text
										// "error" instead of a number.
										dataTable1.Rows[detail_row]["Lot Stdev"] = "error";
										dataTable2.Rows[summary_row]["Lot Stdev"] = "error";
									
										if(comboBox1.SelectedIndex == 4)
										{
											dataTable1_1.Rows[detail_row_1]["Lot Stdev"] = "error";
											dataTable2_1.Rows[summary_row_1]["Lot Stdev"] = "error";
										}
									}
								}
							}
						}
	
						// set the project mean 
						if(project_count > 0)
						{
							// Uses the same step-back as for lots, with the project's result and
							// summary-row counts, so project stats land on the project's first
							// row.
							int detail_row = dataTable1.Rows.Count - project_count;
							int summary_row = dataTable2.Rows.Count - project_rows;
							double project_mean = project_sum / project_count;
							dataTable1.Rows[detail_row]["Project Mean"] = Math.Round((double.Parse(project_mean.ToString())),5);
							dataTable2.Rows[summary_row]["Project Mean"] = Math.Round((double.Parse(project_mean.ToString())),5);
							
							int detail_row_1 = 0; 
							int summary_row_1 = 0;
							double project_mean_1 = 0;
							
							if(comboBox1.SelectedIndex == 4)
							{
								detail_row_1 = dataTable1_1.Rows.Count - project_count_1;
								summary_row_1= dataTable2_1.Rows.Count - project_rows_1;
								project_mean_1 = project_sum_1 / project_count_1;
								dataTable1_1.Rows[detail_row_1]["Project Mean"] = Math.Round((double.Parse(project_mean_1.ToString())),5);
								dataTable2_1.Rows[summary_row_1]["Project Mean"] = Math.Round((double.Parse(project_mean_1.ToString())),5);
							}

							// set the project stdev
							try
							{
								double sd = Math.Sqrt((project_ss - (project_sum * project_mean)) / (project_count-1));

								dataTable1.Rows[detail_row]["Project Stdev"] = Math.Round((double.Parse(sd.ToString())),5);
								dataTable2.Rows[summary_row]["Project Stdev"] = Math.Round((double.Parse(sd.ToString())),5);

								if(comboBox1.SelectedIndex == 4)
								{
									double sd_1 = Math.Sqrt((project_ss_1 - (project_sum_1 * project_mean_1)) / (project_count_1-1));

									dataTable1_1.Rows[detail_row_1]["Project Stdev"] = Math.Round((double.Parse(sd_1.ToString())),5);
									dataTable2_1.Rows[summary_row_1]["Project Stdev"] = Math.Round((double.Parse(sd_1.ToString())),5);
								}
							}
							catch(Exception)
							{
								dataTable1.Rows[detail_row]["Project Stdev"] = "error";
								dataTable2.Rows[summary_row]["Project Stdev"] = "error";
							
								if(comboBox1.SelectedIndex == 4)
								{
									dataTable1_1.Rows[detail_row_1]["Project Stdev"] = "error";
									dataTable2_1.Rows[summary_row_1]["Project Stdev"] = "error";
								}
							}
						}
					}
			
					// set the contract mean 
					if(contract_count > 0)
					{
						// Contract counters span every linked project of this contract, so the
						// contract stats land on the contract's first detail and summary rows.
						int detail_row = dataTable1.Rows.Count - contract_count;
						int summary_row = dataTable2.Rows.Count - contract_rows;
						double contract_mean = contract_sum / contract_count;
						dataTable1.Rows[detail_row]["Contract Mean"] = Math.Round((double.Parse(contract_mean.ToString())),5);
						dataTable2.Rows[summary_row]["Contract Mean"] = Math.Round((double.Parse(contract_mean.ToString())),5);

						int detail_row_1 = 0; 
						int summary_row_1 = 0;
						double contract_mean_1 = 0;
							
						if(comboBox1.SelectedIndex == 4)
						{
							detail_row_1 = dataTable1_1.Rows.Count - contract_count_1;
							summary_row_1= dataTable2_1.Rows.Count - contract_rows_1;
							contract_mean_1 = contract_sum_1 / contract_count_1;
							dataTable1_1.Rows[detail_row_1]["Contract Mean"] = Math.Round((double.Parse(contract_mean_1.ToString())),5);
							dataTable2_1.Rows[summary_row_1]["Contract Mean"] = Math.Round((double.Parse(contract_mean_1.ToString())),5);
						}

						// set the contract stdev
						try
						{
							double sd = Math.Sqrt((contract_ss - (contract_sum * contract_mean)) / (contract_count-1));

							dataTable1.Rows[detail_row]["Contract Stdev"] = Math.Round((double.Parse(sd.ToString())),5);
							dataTable2.Rows[summary_row]["Contract Stdev"] = Math.Round((double.Parse(sd.ToString())),5);

							if(comboBox1.SelectedIndex == 4)
							{
								double sd_1 = Math.Sqrt((contract_ss_1 - (contract_sum_1 * contract_mean_1)) / (contract_count_1-1));

								dataTable1_1.Rows[detail_row_1]["Contract Stdev"] = Math.Round((double.Parse(sd_1.ToString())),5);
								dataTable2_1.Rows[summary_row_1]["Contract Stdev"] = Math.Round((double.Parse(sd_1.ToString())),5);
							}
						}
						catch(Exception)
						{
							dataTable1.Rows[detail_row]["Contract Stdev"] = "error";
							dataTable2.Rows[summary_row]["Contract Stdev"] = "error";
							
							if(comboBox1.SelectedIndex == 4)
							{
								dataTable1_1.Rows[detail_row_1]["Contract Stdev"] = "error";
								dataTable2_1.Rows[summary_row_1]["Contract Stdev"] = "error";
							}
						}
					}
				}
				
				// These are the totals for the characteristic over all contracts. The _1 totals
				// are passed on only in split mode.
				double mean = tot_sum / tot_count;
				double stdev = Math.Sqrt((tot_ss - (tot_sum * mean))/(tot_count-1));

				double mean_1 = tot_sum_1 / tot_count_1;
				double stdev_1 = Math.Sqrt((tot_ss_1 - (tot_sum_1 * mean_1))/(tot_count_1-1));
				
				// find skew, kurt
				for(int m = 0; m < dataTable1.Rows.Count; m ++)
				{
					double temp = 0;
					// Each detail row is one kept result, so this loop visits exactly tot_count
					// values. It reads back the 5-place rounded Test Result and standardises it
					// with the unrounded mean and stdev.
					temp = (double.Parse(dataTable1.Rows[m]["Test Result"].ToString()) - mean) / stdev;
					kurt += Math.Pow(temp, 4);
					skew += Math.Pow(temp,3);
				}
				
				if(comboBox1.SelectedIndex == 4)
				{
					for(int m = 0; m < dataTable1_1.Rows.Count; m ++)
					{
						double temp = 0;
						// The split stream is standardised with its own mean and stdev, computed
						// from the _1 totals.
						temp = (double.Parse(dataTable1_1.Rows[m]["Test Result"].ToString()) - mean_1) / stdev_1;
						kurt_1 += Math.Pow(temp, 4);
						skew_1 += Math.Pow(temp,3);
					}
				}
				
				// Σz³ is scaled by n/((n−1)(n−2)), and Σz⁴ by n(n+1)/((n−1)(n−2)(n−3)) minus
				// 3(n−1)²/((n−2)(n−3)). This gives the bias-adjusted sample skewness and excess
				// kurtosis, which need at least 3 and 4 results for non-zero divisors.
				skew *= tot_count / ((tot_count - 1d) * (tot_count - 2d));
				kurt = kurt * (tot_count * (tot_count + 1)) / ((tot_count - 1d) * (tot_count - 2d) * (tot_count - 3d)) - 3d * Math.Pow(tot_count - 1d, 2d) / ((tot_count - 2d) * (tot_count - 3d));
				
				if(comboBox1.SelectedIndex == 4)
				{
					skew_1 *= tot_count_1 / ((tot_count_1 - 1d) * (tot_count_1 - 2d));
					kurt_1 = kurt_1 * (tot_count_1 * (tot_count_1 + 1)) / ((tot_count_1 - 1d) * (tot_count_1 - 2d) * (tot_count_1 - 3d)) - 3d * Math.Pow(tot_count_1 - 1d, 2d) / ((tot_count_1 - 2d) * (tot_count_1 - 3d));
				}
				
				string state = "";
				
				// determine if its the state or contractor tab
				if(comboBox1.SelectedIndex == 4)
				{
					// In split mode the main stream is labelled Contractor and the _1 stream
					// State. Otherwise the suffix stays empty and tabs carry only the
					// characteristic name.
					state = " (Contractor)";
				}
				
				// add summary stats
				DescriptiveStats_Summary ds = new DescriptiveStats_Summary(this, charsAdded.Rows[l]["Name"].ToString().Trim() + state, mean, stdev, skew, kurt, tot_count,label2.Text, comboBox1.Text, label4.Text);
				// Summary pages get the per-lot table and detail pages the per-result table, each
				// with the same totals and header texts.
				ds.setTable(dataTable2);
				ds.Location = new Point(0,0);
				System.Windows.Forms.TabPage tabPage = new TabPage(charsAdded.Rows[l]["Name"].ToString() + state);
				tabPage.Controls.Add(ds);
				summaryStatsTab.TabPages.Add(tabPage);

				// add detailed stats
				DescriptiveStats_Detail det = new DescriptiveStats_Detail(this, charsAdded.Rows[l]["Name"].ToString().Trim() + state, mean, stdev, skew, kurt, tot_count,label2.Text, comboBox1.Text, label4.Text);
				det.setTable(dataTable1);
				det.Location = new Point(0,0);
				System.Windows.Forms.TabPage tabPage_2 = new TabPage(charsAdded.Rows[l]["Name"].ToString() + state);
				tabPage_2.Controls.Add(det);
				detailedStatsTab.TabPages.Add(tabPage_2);

				// add split stats
				if(comboBox1.SelectedIndex == 4)
				{
					// add summary stats
					DescriptiveStats_Summary ds_1 = new DescriptiveStats_Summary(this, charsAdded.Rows[l]["Name"].ToString().Trim() + " (State)", mean_1, stdev_1, skew_1, kurt_1, tot_count_1,label2.Text, comboBox1.Text, label4.Text);
					ds_1.setTable(dataTable2_1);
					ds_1.Location = new Point(0,0);
					System.Windows.Forms.TabPage tabPage_1 = new TabPage(charsAdded.Rows[l]["Name"].ToString() + " (State)");
					tabPage_1.Controls.Add(ds_1);
					summaryStatsTab.TabPages.Add(tabPage_1);

					// add detailed stats
					DescriptiveStats_Detail det_1 = new DescriptiveStats_Detail(this, charsAdded.Rows[l]["Name"].ToString().Trim() + " (State)", mean_1, stdev_1, skew_1, kurt_1, tot_count_1,label2.Text, comboBox1.Text, label4.Text);
					det_1.setTable(dataTable1_1);
					det_1.Location = new Point(0,0);
					System.Windows.Forms.TabPage tabPage_3 = new TabPage(charsAdded.Rows[l]["Name"].ToString() + " (State)");
					tabPage_3.Controls.Add(det_1);
					detailedStatsTab.TabPages.Add(tabPage_3);
				}
				
				// Non-split mode adds one page for each pair (i, l) with i < l as each
				// characteristic l is reached. From page 1 the pages run (0,1), (0,2), (1,2),
				// (0,3), (1,3), (2,3), (0,4), (1,4), (2,4), (3,4).
				if(comboBox1.SelectedIndex != 4)
				{
					// pair chars into combinations
					for(int i = 0; i < l; i ++)
					{
						string chars1 = charsAdded.Rows[i]["Name"].ToString().Trim();
						string chars2 = charsAdded.Rows[l]["Name"].ToString().Trim();

						// generate correlated scatter charts
						DescriptiveStats_Correlation cor = new DescriptiveStats_Correlation(charsAdded.Rows[i]["CharacteristicID"], charsAdded.Rows[l]["CharacteristicID"], chars1, chars2, itemID, comboBox1.SelectedIndex, this, contractsAdded, projectsAdded);
						cor.Location = new Point(0,0);
						System.Windows.Forms.TabPage tabPage_4 = new TabPage(chars1 + " && " + chars2);
						tabPage_4.Controls.Add(cor);
						correlatedTab.TabPages.Add(tabPage_4);
					}
					
				}
			}
			
			// display state samples
			if(comboBox1.SelectedIndex == 4)
			{
				// Split mode instead adds one page per characteristic, in row order from page 1,
				// passing null and an empty name as the second characteristic.
				for(int l = 0; l < charsAdded.Rows.Count; l++)
				{
					string chars = charsAdded.Rows[l]["Name"].ToString().Trim();

					// generate correlated scatter charts
					DescriptiveStats_Correlation cor = new DescriptiveStats_Correlation(charsAdded.Rows[l]["CharacteristicID"], null, chars, "", itemID, comboBox1.SelectedIndex, this, contractsAdded, projectsAdded);
					cor.Location = new Point(0,0);
					System.Windows.Forms.TabPage tabPage_4 = new TabPage(chars);
					tabPage_4.Controls.Add(cor);
					correlatedTab.TabPages.Add(tabPage_4);
				}
			}

			if(comboBox1.SelectedIndex != 4)
			{
				// Grid slots are fed from that fixed page order: One (0,1), Two (0,2), Five (1,2),
				// Three (0,3), Six (1,3), Eight (2,3), Four (0,4), Seven (1,4), Nine (2,4), Ten
				// (3,4). With one characteristic, or more than five, no branch matches and the
				// grid gets no charts.
				if(charsAdded.Rows.Count == 2)
				{
					// 0, 1
					grid.setLabelOne(charsAdded.Rows[0]["Name"].ToString().Trim(), charsAdded.Rows[1]["Name"].ToString().Trim());
					grid.setChartOne(((DescriptiveStats_Correlation)correlatedTab.TabPages[1].Controls[0]).getChartSeries());
					grid.setCorrOne(((DescriptiveStats_Correlation)correlatedTab.TabPages[1].Controls[0]).getCorr());
				}
				else if(charsAdded.Rows.Count == 3)
				{
					// 0, 1; 0, 2; 1, 2
					grid.setLabelTwo(charsAdded.Rows[0]["Name"].ToString().Trim(), charsAdded.Rows[1]["Name"].ToString().Trim(), charsAdded.Rows[2]["Name"].ToString().Trim());
					grid.setChartOne(((DescriptiveStats_Correlation)correlatedTab.TabPages[1].Controls[0]).getChartSeries());
					grid.setCorrOne(((DescriptiveStats_Correlation)correlatedTab.TabPages[1].Controls[0]).getCorr());
					
					grid.setChartTwo(((DescriptiveStats_Correlation)correlatedTab.TabPages[2].Controls[0]).getChartSeries());
					grid.setCorrTwo(((DescriptiveStats_Correlation)correlatedTab.TabPages[2].Controls[0]).getCorr());
					
					grid.setChartFive(((DescriptiveStats_Correlation)correlatedTab.TabPages[3].Controls[0]).getChartSeries());
					grid.setCorrFive(((DescriptiveStats_Correlation)correlatedTab.TabPages[3].Controls[0]).getCorr());
				}
				else if(charsAdded.Rows.Count == 4)
				{
					// 0, 1; 0, 2; 0, 3; 1, 2; 1, 3; 2, 3
					grid.setLabelThree(charsAdded.Rows[0]["Name"].ToString().Trim(), charsAdded.Rows[1]["Name"].ToString().Trim(), charsAdded.Rows[2]["Name"].ToString().Trim(), charsAdded.Rows[3]["Name"].ToString().Trim());
					grid.setChartOne(((DescriptiveStats_Correlation)correlatedTab.TabPages[1].Controls[0]).getChartSeries());
					grid.setCorrOne(((DescriptiveStats_Correlation)correlatedTab.TabPages[1].Controls[0]).getCorr());
					
					grid.setChartTwo(((DescriptiveStats_Correlation)correlatedTab.TabPages[2].Controls[0]).getChartSeries());
					grid.setCorrTwo(((DescriptiveStats_Correlation)correlatedTab.TabPages[2].Controls[0]).getCorr());
					
					grid.setChartFive(((DescriptiveStats_Correlation)correlatedTab.TabPages[3].Controls[0]).getChartSeries());
					grid.setCorrFive(((DescriptiveStats_Correlation)correlatedTab.TabPages[3].Controls[0]).getCorr());
					
					grid.setChartThree(((DescriptiveStats_Correlation)correlatedTab.TabPages[4].Controls[0]).getChartSeries());
					grid.setCorrThree(((DescriptiveStats_Correlation)correlatedTab.TabPages[4].Controls[0]).getCorr());
					
					grid.setChartSix(((DescriptiveStats_Correlation)correlatedTab.TabPages[5].Controls[0]).getChartSeries());
					grid.setCorrSix(((DescriptiveStats_Correlation)correlatedTab.TabPages[5].Controls[0]).getCorr());
					
					grid.setChartEight(((DescriptiveStats_Correlation)correlatedTab.TabPages[6].Controls[0]).getChartSeries());
					grid.setCorrEight(((DescriptiveStats_Correlation)correlatedTab.TabPages[6].Controls[0]).getCorr());
				}
				else if(charsAdded.Rows.Count == 5)
				{
					// 0, 1; 0, 2; 0, 3; 0 4; 1, 2; 1, 3; 1, 4; 2, 3; 2, 4; 3, 4
					grid.setLabelFour(charsAdded.Rows[0]["Name"].ToString().Trim(), charsAdded.Rows[1]["Name"].ToString().Trim(), charsAdded.Rows[2]["Name"].ToString().Trim(), charsAdded.Rows[3]["Name"].ToString().Trim(), charsAdded.Rows[4]["Name"].ToString().Trim());
					grid.setChartOne(((DescriptiveStats_Correlation)correlatedTab.TabPages[1].Controls[0]).getChartSeries());
					grid.setCorrOne(((DescriptiveStats_Correlation)correlatedTab.TabPages[1].Controls[0]).getCorr());
					
					grid.setChartTwo(((DescriptiveStats_Correlation)correlatedTab.TabPages[2].Controls[0]).getChartSeries());
					grid.setCorrTwo(((DescriptiveStats_Correlation)correlatedTab.TabPages[2].Controls[0]).getCorr());
					
					grid.setChartFive(((DescriptiveStats_Correlation)correlatedTab.TabPages[3].Controls[0]).getChartSeries());
					grid.setCorrFive(((DescriptiveStats_Correlation)correlatedTab.TabPages[3].Controls[0]).getCorr());
					
					grid.setChartThree(((DescriptiveStats_Correlation)correlatedTab.TabPages[4].Controls[0]).getChartSeries());
					grid.setCorrThree(((DescriptiveStats_Correlation)correlatedTab.TabPages[4].Controls[0]).getCorr());
					
					grid.setChartSix(((DescriptiveStats_Correlation)correlatedTab.TabPages[5].Controls[0]).getChartSeries());
					grid.setCorrSix(((DescriptiveStats_Correlation)correlatedTab.TabPages[5].Controls[0]).getCorr());
					
					grid.setChartEight(((DescriptiveStats_Correlation)correlatedTab.TabPages[6].Controls[0]).getChartSeries());
					grid.setCorrEight(((DescriptiveStats_Correlation)correlatedTab.TabPages[6].Controls[0]).getCorr());
					
					grid.setChartFour(((DescriptiveStats_Correlation)correlatedTab.TabPages[7].Controls[0]).getChartSeries());
					grid.setCorrFour(((DescriptiveStats_Correlation)correlatedTab.TabPages[7].Controls[0]).getCorr());
					
					grid.setChartSeven(((DescriptiveStats_Correlation)correlatedTab.TabPages[8].Controls[0]).getChartSeries());
					grid.setCorrSeven(((DescriptiveStats_Correlation)correlatedTab.TabPages[8].Controls[0]).getCorr());
					
					grid.setChartNine(((DescriptiveStats_Correlation)correlatedTab.TabPages[9].Controls[0]).getChartSeries());
					grid.setCorrNine(((DescriptiveStats_Correlation)correlatedTab.TabPages[9].Controls[0]).getCorr());
					
					grid.setChartTen(((DescriptiveStats_Correlation)correlatedTab.TabPages[10].Controls[0]).getChartSeries());
					grid.setCorrTen(((DescriptiveStats_Correlation)correlatedTab.TabPages[10].Controls[0]).getCorr());
				}
			}
			else if(comboBox1.SelectedIndex == 4)
			{
				// Split pages map characteristic 0 to slot Five and characteristics 1 to 4 to
				// slots One to Four. The label setter used depends on the characteristic count.
				if(charsAdded.Rows.Count == 1)
				{
					grid.setSplitsLabelOne(charsAdded.Rows[0]["Name"].ToString().Trim());
					
					grid.setChartFive(((DescriptiveStats_Correlation)correlatedTab.TabPages[1].Controls[0]).getChartSeries());
					grid.setCorrFive(((DescriptiveStats_Correlation)correlatedTab.TabPages[1].Controls[0]).getCorr());
				}
				else if(charsAdded.Rows.Count == 2)
				{
					grid.setChartFive(((DescriptiveStats_Correlation)correlatedTab.TabPages[1].Controls[0]).getChartSeries());
					grid.setCorrFive(((DescriptiveStats_Correlation)correlatedTab.TabPages[1].Controls[0]).getCorr());
					
					grid.setSplitsLabelTwo(charsAdded.Rows[0]["Name"].ToString().Trim(), charsAdded.Rows[1]["Name"].ToString().Trim());

					grid.setChartOne(((DescriptiveStats_Correlation)correlatedTab.TabPages[2].Controls[0]).getChartSeries());
					grid.setCorrOne(((DescriptiveStats_Correlation)correlatedTab.TabPages[2].Controls[0]).getCorr());
				}
				else if(charsAdded.Rows.Count == 3)
				{
					grid.setChartFive(((DescriptiveStats_Correlation)correlatedTab.TabPages[1].Controls[0]).getChartSeries());
					grid.setCorrFive(((DescriptiveStats_Correlation)correlatedTab.TabPages[1].Controls[0]).getCorr());
					
					grid.setChartOne(((DescriptiveStats_Correlation)correlatedTab.TabPages[2].Controls[0]).getChartSeries());
					grid.setCorrOne(((DescriptiveStats_Correlation)correlatedTab.TabPages[2].Controls[0]).getCorr());
					
					grid.setSplitsLabelThree(charsAdded.Rows[0]["Name"].ToString().Trim(), charsAdded.Rows[1]["Name"].ToString().Trim(), charsAdded.Rows[2]["Name"].ToString().Trim());

					grid.setChartTwo(((DescriptiveStats_Correlation)correlatedTab.TabPages[3].Controls[0]).getChartSeries());
					grid.setCorrTwo(((DescriptiveStats_Correlation)correlatedTab.TabPages[3].Controls[0]).getCorr());
				}
				else if(charsAdded.Rows.Count == 4)
				{
					grid.setChartFive(((DescriptiveStats_Correlation)correlatedTab.TabPages[1].Controls[0]).getChartSeries());
					grid.setCorrFive(((DescriptiveStats_Correlation)correlatedTab.TabPages[1].Controls[0]).getCorr());
					
					grid.setChartOne(((DescriptiveStats_Correlation)correlatedTab.TabPages[2].Controls[0]).getChartSeries());
					grid.setCorrOne(((DescriptiveStats_Correlation)correlatedTab.TabPages[2].Controls[0]).getCorr());
					
					grid.setChartTwo(((DescriptiveStats_Correlation)correlatedTab.TabPages[3].Controls[0]).getChartSeries());
					grid.setCorrTwo(((DescriptiveStats_Correlation)correlatedTab.TabPages[3].Controls[0]).getCorr());
					
					grid.setSplitsLabelFour(charsAdded.Rows[0]["Name"].ToString().Trim(), charsAdded.Rows[1]["Name"].ToString().Trim(), charsAdded.Rows[2]["Name"].ToString().Trim(), charsAdded.Rows[3]["Name"].ToString().Trim());

					grid.setChartThree(((DescriptiveStats_Correlation)correlatedTab.TabPages[4].Controls[0]).getChartSeries());
					grid.setCorrThree(((DescriptiveStats_Correlation)correlatedTab.TabPages[4].Controls[0]).getCorr());
				}
				else if(charsAdded.Rows.Count == 5)
				{
					grid.setChartFive(((DescriptiveStats_Correlation)correlatedTab.TabPages[1].Controls[0]).getChartSeries());
					grid.setCorrFive(((DescriptiveStats_Correlation)correlatedTab.TabPages[1].Controls[0]).getCorr());
					
					grid.setChartOne(((DescriptiveStats_Correlation)correlatedTab.TabPages[2].Controls[0]).getChartSeries());
					grid.setCorrOne(((DescriptiveStats_Correlation)correlatedTab.TabPages[2].Controls[0]).getCorr());
					
					grid.setChartTwo(((DescriptiveStats_Correlation)correlatedTab.TabPages[3].Controls[0]).getChartSeries());
					grid.setCorrTwo(((DescriptiveStats_Correlation)correlatedTab.TabPages[3].Controls[0]).getCorr());
					
					grid.setChartThree(((DescriptiveStats_Correlation)correlatedTab.TabPages[4].Controls[0]).getChartSeries());
					grid.setCorrThree(((DescriptiveStats_Correlation)correlatedTab.TabPages[4].Controls[0]).getCorr());
					
					grid.setSplitsLabelFive(charsAdded.Rows[0]["Name"].ToString().Trim(), charsAdded.Rows[1]["Name"].ToString().Trim(), charsAdded.Rows[2]["Name"].ToString().Trim(), charsAdded.Rows[3]["Name"].ToString().Trim(), charsAdded.Rows[4]["Name"].ToString().Trim());

					grid.setChartFour(((DescriptiveStats_Correlation)correlatedTab.TabPages[5].Controls[0]).getChartSeries());
					grid.setCorrFour(((DescriptiveStats_Correlation)correlatedTab.TabPages[5].Controls[0]).getCorr());
				}
			}
			
			// close the loading form
			loadingForm.Close();
		}
		#endregion
		
		#region Add Data to Table Stats
		/// <summary>
		/// Adds a test result to the running sums and adds its row to the detail table
		/// </summary>
		/// <param name="vals">obj of row values</param>
		private void addToTable(ref double total_sum, ref double total_ss, ref int total_count, ref double contract_sum, ref double contract_ss, ref int contract_count, ref double project_sum, ref double project_ss, ref int project_count, ref double lot_sum, ref double lot_ss, ref int lot_count, object testResult, object [] vals, bool split)
		{
			// square sum
			double sumsq = double.Parse(testResult.ToString()) * double.Parse(testResult.ToString());
			
			// add to total stats
			total_sum += double.Parse(testResult.ToString());
			// The same squared value feeds all four levels. Each level thus holds n, Σx and Σx²,
			// which is all the later mean and stdev steps need.
			total_ss += sumsq;
			total_count += 1;
			
			// add to temp
			contract_sum += double.Parse(testResult.ToString());
			contract_ss += sumsq;
			contract_count += 1;
			
			// add to temp
			project_sum += double.Parse(testResult.ToString());
			project_ss += sumsq;
			project_count += 1;
			
			// add to temp
			lot_sum += double.Parse(testResult.ToString());
			lot_ss += sumsq;
			lot_count += 1;

			// add row
			if(!split)
			{
				// The split flag picks the detail table. The row is built from the caller's array
				// at this moment, after its sample fields are set.
				dataTable1.Rows.Add(vals);
			}
			else
			{
				dataTable1_1.Rows.Add(vals);
			}
		}
		#endregion
		
		#region Set Total Statistics to Form
		/// <summary>
		/// Shows one characteristic's totals in the group box, with 5-place label texts and
		/// full-precision tooltips. total_count is a double, so the bounds below divide in floating
		/// point.
		/// </summary>
		public void setTotalStats(string name, double mean, double stdev, double skew, double kurt, double total_count)
		{
			// set name label
			groupBox1.Text = "Total Statistics for characteristic: " + name;
			
			// set stats
			label7.Text = Math.Round(mean,5).ToString();
			label8.Text = Math.Round(stdev,5).ToString();
			
			label16.Text = Math.Round(skew,5).ToString();
			label12.Text = Math.Round(kurt,5).ToString();
			
			// create tips
			toolTip1.SetToolTip(label7, mean.ToString());
			toolTip1.SetToolTip(label8, stdev.ToString());
			toolTip1.SetToolTip(label16, skew.ToString());
			toolTip1.SetToolTip(label12, kurt.ToString());
			
			// update grid stats
			grid.updatVals(mean, stdev, kurt, skew);
				
			// if the skew is +-1.96*sqrt(6/n) then set to bold text
			if(Math.Abs(skew) < 1.96*Math.Sqrt(6/total_count))
			{
				// Skew inside ±1.96·√(6/n) shows green and regular, otherwise red and bold; for
				// example, n = 24 gives a bound of 0.98. A zero count makes the bound infinite, so
				// the label shows green.
				label16.ForeColor = System.Drawing.Color.Green;
				label16.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
			}
			else
			{
				label16.ForeColor = System.Drawing.Color.Red;
				label16.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			}
				
			// if the kurt is +-1.96*sqrt(24/n) then set to bold text
			if(Math.Abs(kurt) < 1.96*Math.Sqrt(24/total_count))
			{
				// The kurtosis bound uses √(24/n) instead; n = 24 gives 1.96.
				label12.ForeColor = System.Drawing.Color.Green;
				label12.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
			}
			else
			{
				label12.ForeColor = System.Drawing.Color.Red;
				label12.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
			}
		}
		#endregion
		
		#region Change Test Category
		/// <summary>
		/// Also runs from the constructor when the first category is selected, so every report,
		/// initial or later, is built through here.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// generateReport only appends pages and depends on the grid being page 0, so all three
			// tab sets are emptied, their pages disposed, before it runs.
			foreach(TabControl tabs in new TabControl[] { detailedStatsTab, summaryStatsTab, correlatedTab })
				while(tabs.TabCount > 0)
					tabs.TabPages[0].Dispose();
			generateReport();
			// The summary page in front gives its totals, whichever page of the report is shown.
			if(summaryStatsTab.SelectedTab != null)
				((DescriptiveStats_Summary)summaryStatsTab.SelectedTab.Controls[0]).showTotals();
		}
		
		private void menuItem26_Click(object sender, System.EventArgs e)
		{
			
			// The four stat labels share contextMenu1, so SourceControl names the one that was
			// right-clicked. Its rounded text is copied, and a blank label copies nothing.
			Label equation = (Label)menuItem26.GetContextMenu().SourceControl;
			
			if(equation.Text.Trim().Length > 0)
			{
				Clipboard.SetDataObject(equation.Text);
			}
		}
		#endregion

		#region Hover Over
		private void label4_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(showTip)
			{
				// Shared by the header and stat labels, which all use AutoEllipsis. It shows the
				// full label text in a tooltip and arms timer1 so the next show waits for a tick.
				toolTip1.Show(((Label)sender).Text, (Label)sender);
				timer1.Start();
				showTip = false;
			}
		}
		
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// timer1 has no interval set in the designer, so it ticks at the Timer default of 100
			// ms. One tick re-enables the tooltip.
			timer1.Stop();	
			showTip = true;
		}
		
		private void label2_MouseLeave(object sender, System.EventArgs e)
		{
			// Hides the tooltip as soon as the pointer leaves the label it was shown for.
			toolTip1.Hide((Label)sender);
		}
		#endregion
		
		private void tabPage4_Click(object sender, System.EventArgs e)
		{
			
		}
	}
}
