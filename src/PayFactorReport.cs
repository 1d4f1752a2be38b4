/*
 * Shows pay factor rows in a grid bound to a one-table data set and exports them as CSV. The
 * constructor picks a 9-column summary layout or a 12-column detail layout. Callers then add rows,
 * may attach error text, relabel or drop columns, and call checkForSamples once all rows are in.
 * The context menu saves the grid: the default export wraps leading text columns as ="..." to keep
 * leading zeros, a second option writes raw values, and a third writes a desktop file and launches
 * it. The header values and the two flags are set only in the constructor, and they drive titles,
 * header lines and quoting.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace PRIBELIO  {
	public class PayFactorReport : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Chooses the 12-column detail layout. It also sets the width of blank and placeholder
		/// rows, which column setColumnAsPayAdjustment relabels, and which columns the default
		/// export wraps.
		/// </summary>
		private bool showDetail;
		/// <summary>
		/// Forces the "Projected" title and file name. When showDetail is false, it narrows the
		/// default export's wrapping to the first three columns.
		/// </summary>
		private bool isRisk;
		/// <summary>
		/// Holds the text shown by the error link; it is replaced, not appended, by addErrors.
		/// </summary>
		private string display_errors = "";
		private string stateName;
		private string itemNo;
		private string contractNo;
		/// <summary>
		/// Used to build the desktop CSV path, both as the dialog's initial name and as the "Open
		/// with" target.
		/// </summary>
		private string report_name;

		private System.ComponentModel.IContainer components;
		private System.Data.DataSet dataSet1;
		private System.Data.DataTable dataTable1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn4;
		private System.Windows.Forms.DataGridViewTextBoxColumn projectNameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn Mean;
		private System.Data.DataColumn dataColumn9;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.DataGridViewTextBoxColumn projectNameDataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn projectNumberDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn lotNumberDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn characteristicDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn sampleSizeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn meanDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn standardDevDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pWLDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn payFactorDataGridViewTextBoxColumn;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem saveDataToolStripMenuItem;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.ToolStripMenuItem saveDataWithoutQuotesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem explainToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem openWithExcelToolStripMenuItem;

		public PayFactorReport(bool _showDetail, string _stateName, string _contractNo, string _itemNo, bool _isRisk, string _report_name)
		{
			InitializeComponent();
			report_name = _report_name;
			isRisk=_isRisk;
		
			stateName=_stateName;
			itemNo= _itemNo;
			contractNo=_contractNo;

			showDetail=_showDetail;

			// The renames run from column 4 upward so no name is used twice, which DataTable
			// rejects with DuplicateNameException. "Sample Size" leaves column 4 before column 7
			// takes it, and "Mean" leaves column 5 before column 8 takes it. The added columns
			// reuse the old names of 6, 7 and 8 only after those are renamed. Grid
			// DataPropertyNames are changed alongside the data columns so each cell keeps its
			// binding.
			if (showDetail) {
				dataSet1.Tables[0].Columns[4].ColumnName="Sample No.";
				dataSet1.Tables[0].Columns[4].Caption="Sample No.";
				dataGridView1.Columns[4].Name="Sample No.";
				dataGridView1.Columns[4].HeaderText="Sample No.";
				dataGridView1.Columns[4].DataPropertyName="Sample No.";

				dataSet1.Tables[0].Columns[5].ColumnName="Date";
				dataSet1.Tables[0].Columns[5].Caption="Date";
				dataGridView1.Columns[5].Name="Date";
				dataGridView1.Columns[5].HeaderText="Date";
				dataGridView1.Columns[5].DataPropertyName="Date";

				dataSet1.Tables[0].Columns[6].ColumnName="Test Result";
				dataSet1.Tables[0].Columns[6].Caption="Test Result";
				dataGridView1.Columns[6].Name="Test Result";
				dataGridView1.Columns[6].HeaderText="Test Result";
				dataGridView1.Columns[6].DataPropertyName="Test Result";

				dataSet1.Tables[0].Columns[7].ColumnName="Sample Size";
				dataSet1.Tables[0].Columns[7].Caption="Sample Size";
				dataGridView1.Columns[7].Name="Sample Size";
				dataGridView1.Columns[7].HeaderText="Sample Size";
				dataGridView1.Columns[7].DataPropertyName="Sample Size";

				dataSet1.Tables[0].Columns[8].ColumnName="Mean";
				dataSet1.Tables[0].Columns[8].Caption="Mean";
				dataGridView1.Columns[8].Name="Mean";
				dataGridView1.Columns[8].HeaderText="Mean";
				dataGridView1.Columns[8].DataPropertyName="Mean";

				// Each Columns.Add() creates a column with a generated name at the next index (9,
				// 10, 11), which is then renamed. The grid column is added at the same index so
				// positions keep matching.
				dataSet1.Tables[0].Columns.Add();
				dataGridView1.Columns.Add("Standard Dev","Standard Dev");
				dataSet1.Tables[0].Columns[9].ColumnName="Standard Dev";
				dataSet1.Tables[0].Columns[9].Caption="Standard Dev";
				dataGridView1.Columns[9].DataPropertyName="Standard Dev";

				dataSet1.Tables[0].Columns.Add();
				dataGridView1.Columns.Add("PWL","PWL");
				dataSet1.Tables[0].Columns[10].ColumnName="PWL";
				dataSet1.Tables[0].Columns[10].Caption="PWL";
				dataGridView1.Columns[10].DataPropertyName="PWL";

				dataSet1.Tables[0].Columns.Add();
				dataGridView1.Columns.Add("Pay Factor","Pay Factor");
				dataSet1.Tables[0].Columns[11].ColumnName="Pay Factor";
				dataSet1.Tables[0].Columns[11].Caption="Pay Factor";
				dataGridView1.Columns[11].DataPropertyName="Pay Factor";

				// Set again after all renames so the grid binds to the final 12-column table.
				dataGridView1.DataSource=dataSet1;
				dataGridView1.DataMember="Table1";
			}

			// Only a starting value; both save handlers overwrite FileName before showing the
			// dialog.
			saveFileDialog1.FileName= System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop)+"\\"+ report_name+ ".csv";
		

		}

		/// <summary>
		/// Values fill columns in order. An array longer than the table's 9 or 12 columns makes
		/// Rows.Add throw, while a shorter one leaves the remaining cells empty.
		/// </summary>
		public void addData (object[] vals) {
			dataTable1.Rows.Add(vals);
		}

		/// <summary>
		/// An array of nulls gives an all-empty row, sized to the current layout.
		/// </summary>
		public void addBlankLine() {
			if (showDetail) {
				object[] vals = new object[12];
				dataTable1.Rows.Add(vals);
			}
			else {
				object[] vals = new object[9];
				dataTable1.Rows.Add(vals);
			}
		}

		/// <summary>
		/// Reveals the link label, which the designer hides, so the user can click it to read the
		/// text.
		/// </summary>
		public void addErrors(string errors) {
			display_errors = errors;
			linkLabel1.Show();
		}

		/// <summary>
		/// Changes only the header text, which the export also writes. Call it before
		/// removeLotColumn, because that removal shifts indices and index 8 or 11 would no longer
		/// exist.
		/// </summary>
		public void setColumnAsPayAdjustment () {
			if(showDetail) {
				dataGridView1.Columns[11].HeaderText = "Pay Adjustment";
			}
			else {
				dataGridView1.Columns[8].HeaderText = "Pay Adjustment";
			}
			
		}

		/// <summary>
		/// Removes grid column 2 from display and export only; the data table keeps it. The
		/// export's quoting is by position, so afterwards its wrapped range covers the next columns
		/// instead.
		/// </summary>
		public void removeLotColumn() {
			dataGridView1.Columns.RemoveAt(2);
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MessageBox.Show("The following error occured during calculation:\n\n"+display_errors,"Errors", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Call after all rows are added. An empty table gets one placeholder row, and that row is
		/// exported like any other.
		/// </summary>
		public void checkForSamples() {
			// Sized to all cells once every column and row is in place: Mono's grid fails to size a
			// column added while the new-row line lacks its cell, and sizes added rows by the headers.
			dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			// The message sits in the first cell and the other cells stay null. The first column
			// is widened to 200 so the message is readable.
			if (dataTable1.Rows.Count==0) {
				if(showDetail) {	
					object[] vals = new object[12];
					vals[0] = "There was no data matching this criteria.";
					dataTable1.Rows.Add(vals);
				}
				else {
					object[] vals = new object[9];
					vals[0] = "There was no data matching this criteria.";
					dataTable1.Rows.Add(vals);
				}

				dataGridView1.Columns[0].Width = 200;

			}
		}

		/// <summary>
		/// Suggests a file name from the layout, with isRisk taking precedence. On OK it writes the
		/// wrapped export without launching it.
		/// </summary>
		private void saveDataToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (showDetail) {
				saveFileDialog1.FileName = "Detailed Pay Factor Report";
			}
			else {
				saveFileDialog1.FileName = "Summary Pay Factor Report";
			}
			if (isRisk) {
				saveFileDialog1.FileName = "Projected Pay Factor Report";
			}

			DialogResult dr = saveFileDialog1.ShowDialog();

			if (dr==DialogResult.OK) {
				saveFile(saveFileDialog1.FileName, false);
			}
		}

		/// <summary>
		/// Writes title, header block, column headers and rows to fileName. When open is true, it
		/// then starts a process on the file.
		/// </summary>
		private void saveFile (string fileName, bool open) {
			bool retry=false;

			// Opening with OpenOrCreate creates an empty file if none exists. Any exception, not
			// just a lock, shows the message and skips writing entirely.
			try {
				FileStream file_test = new FileStream(fileName, FileMode.OpenOrCreate);
				file_test.Close();
			}
			catch (Exception) {
				MessageBox.Show("PWL Pay has detected that the file you are trying to write to is currently open. Please close the file: \""+fileName+"\" and try again.", "File Already Open",MessageBoxButtons.OK, MessageBoxIcon.Error);
				retry=true;
			}
					
			if (!retry) {

				// StreamWriter replaces any existing content.
				StreamWriter sw = new StreamWriter(fileName);
				// The title line follows the file name: "Projected" overrides detailed and summary.
				if (isRisk) {
					sw.WriteLine("Projected Pay Factor Report");
				}
				else if (showDetail) {
					sw.WriteLine("Detailed Pay Factor Report");
				}
				else {
					sw.WriteLine("Summary Pay Factor Report");
				}
				sw.WriteLine("");
				// Each header line is a label cell and a value cell.
				sw.WriteLine("State / Agency:,"+stateName);
				sw.WriteLine("Item Number:,"+itemNo);
				sw.WriteLine("Contract Number:,"+contractNo);
				sw.WriteLine("Report Date:,"+DateTime.Now.ToLongDateString()+" at: "+DateTime.Now.ToLongTimeString());
				sw.WriteLine("");

				//write headers
				for (int i=0; i<dataGridView1.Columns.Count; i++) {
					sw.Write(dataGridView1.Columns[i].HeaderText+",");
				}

				sw.Write(sw.NewLine);
				sw.Write(sw.NewLine);
			
				// When the grid allows user row adds, Rows.Count includes the new-row placeholder,
				// which is skipped.
				for (int i=0; i<dataGridView1.Rows.Count; i++) {
					if (dataGridView1.Rows[i].IsNewRow) continue;
					for (int j=0; j<dataGridView1.Columns.Count; j++) {

						// Detail is tested before isRisk, so a detailed projected report uses the
						// detail range. For example, lot "001" is written as ="001", which a
						// spreadsheet keeps as the text 001. A null cell concatenates as an empty
						// string, so blank rows export as ="" in wrapped columns. Detail wraps
						// columns 0–4, risk summary 0–2, and plain summary 0–3; the rest are
						// written raw.
						if (showDetail) {
							if (j==0 || j==1 || j==2 || j==3 || j==4) {
								sw.Write("=\""+dataGridView1.Rows[i].Cells[j].Value+"\",");
							}
							else {
								sw.Write(dataGridView1.Rows[i].Cells[j].Value+",");
							}
						}
						else if (isRisk) {
								if (j==0 || j==1 || j==2) {
									sw.Write("=\""+dataGridView1.Rows[i].Cells[j].Value+"\",");
								}
								else {
									sw.Write(dataGridView1.Rows[i].Cells[j].Value+",");
								}
						}
						else {
 
							if (j==0 || j==1 || j==2 || j==3) {
								sw.Write("=\""+dataGridView1.Rows[i].Cells[j].Value+"\",");
							}
							else {
								sw.Write(dataGridView1.Rows[i].Cells[j].Value+",");
							}
						}
					}

					sw.Write(sw.NewLine);
				}

				sw.Close();
				// The process is started with the CSV path as its file name, so the system's
				// handler for .csv files opens it.
				if(open) {
					System.Diagnostics.Process newProcess = new System.Diagnostics.Process();
					newProcess.StartInfo.FileName = fileName;
					newProcess.Start();
				}
			}
		}

		private void explainToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show("When opening a CSV file, data integrity is not always preserved in Excel. With PWL Pay, you have two different options for exporting the data from the database for this Report. Excel trims leading zeros off of data in CSV format, i.e., Lot Number: '001' would be displayed as '1' in Excel. To preserve data integrity, Lot Number: 001 can be exported as =\"001\".\n\nThis may cause problems when importing data back into other software programs so the option to not include quotes has also been added.\n\nThe Default option only adds quotes to non-numeric fields (i.e., not the Test Result or Date fields).\n\nThese export options are important when the user wants to change data in Excel. This preserves data integrity so that Lot Number: 001 samples are not placed into Lot Number: 1.\n\nNOTE: PWL Pay will recognize data that have been exported and automatically remove the formatting characters.", "Export Options", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Uses the same file check and header block as saveFile, but writes every cell unwrapped
		/// and never launches the file.
		/// </summary>
		private void saveDataWithoutQuotesToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (showDetail) {
				saveFileDialog1.FileName = "Detailed Pay Factor Report";
			}
			else {
				saveFileDialog1.FileName = "Summary Pay Factor Report";
			}
			if (isRisk) {
				saveFileDialog1.FileName = "Projected Pay Factor Report";
			}

			DialogResult dr = saveFileDialog1.ShowDialog();

			if (dr==DialogResult.OK) {
				char[] BadChars={'\\','/','*','?','\"' , '<', '>','*'};
				saveFileDialog1.FileName.Trim(BadChars);

				bool retry=false;

				try {
					// Same probe as in saveFile: any failure shows the message and nothing is
					// written.
					FileStream file_test = new FileStream(saveFileDialog1.FileName, FileMode.OpenOrCreate);
					file_test.Close();
				}
				catch (Exception) 			{
					MessageBox.Show("PWL Pay has detected that the file you are trying to write to is currently open. Please close the file: \""+saveFileDialog1.FileName+"\" and try again.", "File Already Open",MessageBoxButtons.OK, MessageBoxIcon.Error);
					retry=true;
				}
					
				if (!retry) {

					StreamWriter sw = new StreamWriter(saveFileDialog1.FileName);
					if (isRisk) {
						sw.WriteLine("Projected Pay Factor Report");
					}
					else if (showDetail) {
						sw.WriteLine("Detailed Pay Factor Report");
					}
					else {
						sw.WriteLine("Summary Pay Factor Report");
					}
					sw.WriteLine("");
					sw.WriteLine("State / Agency:,"+stateName);
					sw.WriteLine("Item Number:,"+itemNo);
					sw.WriteLine("Contract Number:,"+contractNo);
					sw.WriteLine("Report Date:,"+DateTime.Now.ToLongDateString()+" at: "+DateTime.Now.ToLongTimeString());
					sw.WriteLine("");

					//write headers
					for (int i=0; i<dataGridView1.Columns.Count; i++) {
						sw.Write(dataGridView1.Columns[i].HeaderText+",");
					}

					sw.Write(sw.NewLine);
					sw.Write(sw.NewLine);
			
					// Skips the grid's new-row placeholder just as saveFile does.
					for (int i=0; i<dataGridView1.Rows.Count; i++) {
						if (dataGridView1.Rows[i].IsNewRow) continue;
						for (int j=0; j<dataGridView1.Columns.Count; j++) {
							sw.Write(dataGridView1.Rows[i].Cells[j].Value+",");
						}

						sw.Write(sw.NewLine);
					}

					sw.Close();
				}
			}
		}

		/// <summary>
		/// Skips the dialog and overwrites the fixed desktop file, using the wrapped export, then
		/// launches it.
		/// </summary>
		private void openWithExcelToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			saveFile(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop)+"\\"+ report_name+ ".csv",true);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the context menu, which was created with this container.
			if( disposing && components != null)
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dataSet1 = new System.Data.DataSet();
			this.dataTable1 = new System.Data.DataTable();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.projectNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Mean = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.projectNameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.projectNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lotNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.characteristicDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sampleSizeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.meanDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.standardDevDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pWLDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.payFactorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.saveDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveDataWithoutQuotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.explainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.openWithExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataSet1
			// 
			this.dataSet1.DataSetName = "NewDataSet";
			this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
			this.dataTable1});
			// 
			// dataTable1
			// 
			this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
			this.dataColumn2,
			this.dataColumn3,
			this.dataColumn5,
			this.dataColumn6,
			this.dataColumn7,
			this.dataColumn8,
			this.dataColumn1,
			this.dataColumn4,
			this.dataColumn9});
			this.dataTable1.TableName = "Table1";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "Project Name";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "Project Number";
			// 
			// dataColumn5
			// 
			this.dataColumn5.Caption = "Lot Number";
			this.dataColumn5.ColumnName = "Lot Number";
			// 
			// dataColumn6
			// 
			this.dataColumn6.Caption = "Characteristic";
			this.dataColumn6.ColumnName = "Characteristic";
			// 
			// dataColumn7
			// 
			this.dataColumn7.Caption = "Sample Size";
			this.dataColumn7.ColumnName = "Sample Size";
			// 
			// dataColumn8
			// 
			this.dataColumn8.Caption = "Mean";
			this.dataColumn8.ColumnName = "Mean";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "Standard Dev";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "PWL";
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnName = "Pay Factor";
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new System.Drawing.Point(5, 9);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(34, 13);
			this.linkLabel1.TabIndex = 1;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Errors";
			this.linkLabel1.Visible = false;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// projectNameDataGridViewTextBoxColumn
			// 
			this.projectNameDataGridViewTextBoxColumn.DataPropertyName = "Project Name";
			this.projectNameDataGridViewTextBoxColumn.HeaderText = "Project Name";
			this.projectNameDataGridViewTextBoxColumn.Name = "projectNameDataGridViewTextBoxColumn";
			this.projectNameDataGridViewTextBoxColumn.Width = 160;
			// 
			// Mean
			// 
			this.Mean.DataPropertyName = "Mean";
			this.Mean.HeaderText = "Mean";
			this.Mean.Name = "Mean";
			// 
			// dataGridView1
			// 
			this.dataGridView1.AutoGenerateColumns = false;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.projectNameDataGridViewTextBoxColumn1,
			this.projectNumberDataGridViewTextBoxColumn,
			this.lotNumberDataGridViewTextBoxColumn,
			this.characteristicDataGridViewTextBoxColumn,
			this.sampleSizeDataGridViewTextBoxColumn,
			this.meanDataGridViewTextBoxColumn,
			this.standardDevDataGridViewTextBoxColumn,
			this.pWLDataGridViewTextBoxColumn,
			this.payFactorDataGridViewTextBoxColumn});
			this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
			this.dataGridView1.DataMember = "Table1";
			this.dataGridView1.DataSource = this.dataSet1;
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.Location = new System.Drawing.Point(0, 0);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.Size = new System.Drawing.Size(832, 541);
			this.dataGridView1.TabIndex = 2;
			// 
			// projectNameDataGridViewTextBoxColumn1
			// 
			this.projectNameDataGridViewTextBoxColumn1.DataPropertyName = "Project Name";
			this.projectNameDataGridViewTextBoxColumn1.HeaderText = "Project Name";
			this.projectNameDataGridViewTextBoxColumn1.Name = "projectNameDataGridViewTextBoxColumn1";
			this.projectNameDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.projectNameDataGridViewTextBoxColumn1.Width = 77;
			// 
			// projectNumberDataGridViewTextBoxColumn
			// 
			this.projectNumberDataGridViewTextBoxColumn.DataPropertyName = "Project Number";
			this.projectNumberDataGridViewTextBoxColumn.HeaderText = "Project Number";
			this.projectNumberDataGridViewTextBoxColumn.Name = "projectNumberDataGridViewTextBoxColumn";
			this.projectNumberDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.projectNumberDataGridViewTextBoxColumn.Width = 86;
			// 
			// lotNumberDataGridViewTextBoxColumn
			// 
			this.lotNumberDataGridViewTextBoxColumn.DataPropertyName = "Lot Number";
			this.lotNumberDataGridViewTextBoxColumn.HeaderText = "Lot Number";
			this.lotNumberDataGridViewTextBoxColumn.Name = "lotNumberDataGridViewTextBoxColumn";
			this.lotNumberDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.lotNumberDataGridViewTextBoxColumn.Width = 68;
			// 
			// characteristicDataGridViewTextBoxColumn
			// 
			this.characteristicDataGridViewTextBoxColumn.DataPropertyName = "Characteristic";
			this.characteristicDataGridViewTextBoxColumn.HeaderText = "Characteristic";
			this.characteristicDataGridViewTextBoxColumn.Name = "characteristicDataGridViewTextBoxColumn";
			this.characteristicDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.characteristicDataGridViewTextBoxColumn.Width = 77;
			// 
			// sampleSizeDataGridViewTextBoxColumn
			// 
			this.sampleSizeDataGridViewTextBoxColumn.DataPropertyName = "Sample Size";
			this.sampleSizeDataGridViewTextBoxColumn.HeaderText = "Sample Size";
			this.sampleSizeDataGridViewTextBoxColumn.Name = "sampleSizeDataGridViewTextBoxColumn";
			this.sampleSizeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.sampleSizeDataGridViewTextBoxColumn.Width = 71;
			// 
			// meanDataGridViewTextBoxColumn
			// 
			this.meanDataGridViewTextBoxColumn.DataPropertyName = "Mean";
			this.meanDataGridViewTextBoxColumn.HeaderText = "Mean";
			this.meanDataGridViewTextBoxColumn.Name = "meanDataGridViewTextBoxColumn";
			this.meanDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.meanDataGridViewTextBoxColumn.Width = 40;
			// 
			// standardDevDataGridViewTextBoxColumn
			// 
			this.standardDevDataGridViewTextBoxColumn.DataPropertyName = "Standard Dev";
			this.standardDevDataGridViewTextBoxColumn.HeaderText = "Standard Dev";
			this.standardDevDataGridViewTextBoxColumn.Name = "standardDevDataGridViewTextBoxColumn";
			this.standardDevDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.standardDevDataGridViewTextBoxColumn.Width = 79;
			// 
			// pWLDataGridViewTextBoxColumn
			// 
			this.pWLDataGridViewTextBoxColumn.DataPropertyName = "PWL";
			this.pWLDataGridViewTextBoxColumn.HeaderText = "PWL";
			this.pWLDataGridViewTextBoxColumn.Name = "pWLDataGridViewTextBoxColumn";
			this.pWLDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.pWLDataGridViewTextBoxColumn.Width = 37;
			// 
			// payFactorDataGridViewTextBoxColumn
			// 
			this.payFactorDataGridViewTextBoxColumn.DataPropertyName = "Pay Factor";
			this.payFactorDataGridViewTextBoxColumn.HeaderText = "Pay Factor";
			this.payFactorDataGridViewTextBoxColumn.Name = "payFactorDataGridViewTextBoxColumn";
			this.payFactorDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.payFactorDataGridViewTextBoxColumn.Width = 64;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.saveDataToolStripMenuItem,
			this.saveDataWithoutQuotesToolStripMenuItem,
			this.explainToolStripMenuItem,
			this.toolStripSeparator1,
			this.openWithExcelToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(202, 120);
			// 
			// saveDataToolStripMenuItem
			// 
			this.saveDataToolStripMenuItem.Name = "saveDataToolStripMenuItem";
			this.saveDataToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.saveDataToolStripMenuItem.Text = "Save Data (Default)";
			this.saveDataToolStripMenuItem.Click += new System.EventHandler(this.saveDataToolStripMenuItem_Click);
			// 
			// saveDataWithoutQuotesToolStripMenuItem
			// 
			this.saveDataWithoutQuotesToolStripMenuItem.Name = "saveDataWithoutQuotesToolStripMenuItem";
			this.saveDataWithoutQuotesToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.saveDataWithoutQuotesToolStripMenuItem.Text = "Save Data without Quotes";
			this.saveDataWithoutQuotesToolStripMenuItem.Click += new System.EventHandler(this.saveDataWithoutQuotesToolStripMenuItem_Click);
			// 
			// explainToolStripMenuItem
			// 
			this.explainToolStripMenuItem.Name = "explainToolStripMenuItem";
			this.explainToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.explainToolStripMenuItem.Text = "Explain";
			this.explainToolStripMenuItem.Click += new System.EventHandler(this.explainToolStripMenuItem_Click);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "csv";
			this.saveFileDialog1.FileName = "Summary Statistics";
			this.saveFileDialog1.Filter = "CSV Files|*.csv";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(198, 6);
			// 
			// openWithExcelToolStripMenuItem
			// 
			this.openWithExcelToolStripMenuItem.Name = "openWithExcelToolStripMenuItem";
			this.openWithExcelToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
			this.openWithExcelToolStripMenuItem.Text = "Open with Excel";
			this.openWithExcelToolStripMenuItem.Click += new System.EventHandler(this.openWithExcelToolStripMenuItem_Click);
			// 
			// PayFactorReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.dataGridView1);
			this.Name = "PayFactorReport";
			this.Size = new System.Drawing.Size(832, 541);
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
