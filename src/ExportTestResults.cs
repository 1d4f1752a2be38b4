/*
 * Exports sample test results to a CSV file, covering anything from all stored data down to one
 * characteristic of the project, item, characteristic and state ids handed to the constructor. On
 * load, display names for those ids are looked up and shown in the scope and column labels. Export
 * builds the target path, asks before overwriting, then walks states, contracts, projects, items
 * and characteristics as deep as the chosen scope needs. For each characteristic, writeData runs
 * one parameterized query and writes one CSV line per sample, wrapping fields as ="..." according
 * to the quoting option. After a successful export a message window appears, and a timer closes
 * the form 1.5 seconds later.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.OleDb;

namespace PRIBELIO
{
	/// <summary>
	/// Dialog form; it needs the four ids from the constructor before Load runs, because Load
	/// resolves their names.
	/// </summary>
	public class ExportTestResults : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Export scope: index 0 All Data, 1 State, 2 Contract Number, 3 Project, 4 Item, 5
		/// Characteristic; button2_Click and both label handlers branch on this index.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Target folder; Export checks that it exists before writing.
		/// </summary>
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// When checked, Export writes one fixed 18-column header line before the data rows.
		/// </summary>
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// Base file name without extension; Export trims it and appends ".csv".
		/// </summary>
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// Holds the "Lot" table that the adapter fills; writeData clears it before each query so
		/// every characteristic starts empty.
		/// </summary>
		private PRIBELIO.DataSet1 dataSet1;
		/// <summary>
		/// Its table mapping sends the query result into the "Lot" table; writeData replaces its
		/// select text and parameters on every call.
		/// </summary>
		private System.Data.OleDb.OleDbDataAdapter oleDbDataAdapter13;
		private System.Data.OleDb.OleDbCommand oleDbCommand4;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand13;
		/// <summary>
		/// Runs at a 1500 ms interval once an export succeeds; its tick closes the form.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Quoting option: 0 Default wraps only non-numeric fields, 1 All wraps every field, 2 None
		/// wraps nothing.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.Label label9;
		/// <summary>
		/// Message window for a finished export; button2_Click replaces it and timer1_Tick hides
		/// it.
		/// </summary>
		private Loading load=new Loading();
		/// <summary>
		/// Display names resolved in Load; they feed label6 and serve as fixed column values for
		/// the narrower export scopes.
		/// </summary>
		String stateName="",contract="",projectName="",projectNumber="",itemNumber="",characteristicName="";
		/// <summary>
		/// Ids from the constructor that fix where each narrower scope starts.
		/// </summary>
		object projectID,itemID,stateID,characteristicID;
		private System.Windows.Forms.LinkLabel linkLabel1;

		/// <summary>
		/// Only stores the ids; all lookups wait until Load, when the form is being shown.
		/// </summary>
		public ExportTestResults(object _projectID, object _itemID,object _characteristicID, object _stateID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			projectID=_projectID;
			itemID=_itemID;
			characteristicID=_characteristicID;
			stateID=_stateID;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released, and only when called with disposing true.
			if( disposing )
			{
				if (components != null) 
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportTestResults));
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.button3 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.label7 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.dataSet1 = new PRIBELIO.DataSet1();
			this.oleDbDataAdapter13 = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbCommand4 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand13 = new System.Data.OleDb.OleDbCommand();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
			this.SuspendLayout();
			// 
			// checkBox1
			// 
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.Location = new System.Drawing.Point(136, 48);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(320, 24);
			this.checkBox1.TabIndex = 25;
			this.checkBox1.Text = "Include a header row [first row will contain column names]";
			// 
			// label6
			// 
			this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(136, 192);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(384, 96);
			this.label6.TabIndex = 23;
			this.label6.Text = "State: All States / Agencies\nContract Number: All Contracts\nProject Name: All Pro" +
				"ject Names\nProject Number: All Project Numbers\nItem Number: All Items\nCharacter" +
				"istic Name: All Characteristics";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 192);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 40);
			this.label5.TabIndex = 22;
			this.label5.Text = "Data will be exported for:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// button3
			// 
			this.button3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button3.Location = new System.Drawing.Point(170, 484);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(75, 23);
			this.button3.TabIndex = 21;
			this.button3.Text = "Cancel";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button2
			// 
			this.button2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(124)), ((System.Byte)(150)), ((System.Byte)(225)));
			this.button2.Location = new System.Drawing.Point(300, 484);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 20;
			this.button2.Text = "Export";
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(16, 336);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(504, 69);
			this.label4.TabIndex = 19;
			this.label4.Text = resources.GetString("label4.Text");
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 312);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(280, 16);
			this.label3.TabIndex = 18;
			this.label3.Text = "CSV File Export format for selected import type:";
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox1.Items.AddRange(new object[] {
														   "All Data",
														   "State",
														   "Contract Number",
														   "Project",
														   "Item",
														   "Characteristic"});
			this.comboBox1.Location = new System.Drawing.Point(136, 136);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(184, 26);
			this.comboBox1.TabIndex = 17;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(-8, 144);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(120, 16);
			this.label2.TabIndex = 16;
			this.label2.Text = "Export Data Format:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBox1
			// 
			this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox1.Location = new System.Drawing.Point(136, 16);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(304, 24);
			this.textBox1.TabIndex = 15;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 14;
			this.label1.Text = "CSV File Location:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(448, 16);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 13;
			this.button1.Text = "Browse ...";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "csv";
			this.saveFileDialog1.FileName = "Data";
			this.saveFileDialog1.Filter = "CSV|*.csv";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 96);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(100, 23);
			this.label7.TabIndex = 26;
			this.label7.Text = "File Name:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBox2
			// 
			this.textBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox2.Location = new System.Drawing.Point(136, 96);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(248, 24);
			this.textBox2.TabIndex = 27;
			this.textBox2.Text = "Test Results";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(133, 288);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(347, 12);
			this.label8.TabIndex = 28;
			this.label8.Text = "Data above is dependent on the project you were editing on the Test Results scree" +
				"n.";
			// 
			// dataSet1
			// 
			this.dataSet1.DataSetName = "DataSet1";
			this.dataSet1.EnforceConstraints = false;
			this.dataSet1.Locale = new System.Globalization.CultureInfo("en-US");
			this.dataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// oleDbDataAdapter13
			// 
			this.oleDbDataAdapter13.InsertCommand = this.oleDbCommand4;
			this.oleDbDataAdapter13.SelectCommand = this.oleDbSelectCommand13;
			this.oleDbDataAdapter13.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																										  new System.Data.Common.DataTableMapping("Table", "Lot", new System.Data.Common.DataColumnMapping[] {
																																																								new System.Data.Common.DataColumnMapping("Lot Number", "Lot Number"),
																																																								new System.Data.Common.DataColumnMapping("Sample Number", "Sample Number"),
																																																								new System.Data.Common.DataColumnMapping("Date", "Date"),
																																																								new System.Data.Common.DataColumnMapping("Test Result", "Test Result"),
																																																								new System.Data.Common.DataColumnMapping("Lab Name", "Lab Name"),
																																																								new System.Data.Common.DataColumnMapping("Split Sample Number", "Split Sample Number"),
																																																								new System.Data.Common.DataColumnMapping("Split Test Result", "Split Test Result"),
																																																								new System.Data.Common.DataColumnMapping("Split Lab Name", "Split Lab Name"),
																																																								new System.Data.Common.DataColumnMapping("Remarks", "Remarks"),
																																																								new System.Data.Common.DataColumnMapping("SampleID", "SampleID")})});
			this.oleDbSelectCommand13.CommandText = resources.GetString("oleDbSelectCommand13.CommandText");
			// 
			// timer1
			// 
			this.timer1.Interval = 1500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// comboBox2
			// 
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox2.Items.AddRange(new object[] {
														   "Default",
														   "All",
														   "None"});
			this.comboBox2.Location = new System.Drawing.Point(136, 432);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(122, 26);
			this.comboBox2.TabIndex = 30;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(-8, 440);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(120, 16);
			this.label9.TabIndex = 29;
			this.label9.Text = "Export CSV Format:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new System.Drawing.Point(281, 443);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(80, 13);
			this.linkLabel1.TabIndex = 31;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Explain Options";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked_1);
			// 
			// ExportTestResults
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(544, 518);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.comboBox2);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ExportTestResults";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export Test Results";
			this.Load += new System.EventHandler(this.ExportTestResults_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Only an OK result changes the folder text, so cancelling keeps the previous folder.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{

			if(DialogResult.OK==this.folderBrowserDialog1.ShowDialog())
			{
				this.textBox1.Text=folderBrowserDialog1.SelectedPath;
			}

		}

		/// <summary>
		/// Shows the form and a loading window, disables input, resolves names for the four ids,
		/// then sets the defaults.
		/// </summary>
		private void ExportTestResults_Load(object sender, System.EventArgs e)
		{
			// Showing the form first makes it visible behind the loading window during the
			// lookups.
			Show();
			// This local window is separate from the load field that timer1_Tick hides.
			Loading load=new Loading();
			load.Show();
			this.Enabled=false;
			// Lets the form and loading window paint before the blocking lookups start.
			Application.DoEvents();
			
			// Default quoting is chosen here, so writeData never sees an unselected index.
			this.comboBox2.SelectedIndex=0;

			ProjectClass pro=new ProjectClass();
			// Any lookup that throws here leaves the form disabled, because the re-enable below is
			// never reached.
			this.projectName=pro.getName(projectID).ToString();
			this.projectNumber=pro.getNumber(projectID).ToString();
			this.stateName=new StateClass().getStateName(stateID);
			this.contract=new ContractClass().getNumber(projectID);
			this.itemNumber=new ItemClass().getNumber(itemID);
			this.characteristicName=new CharacteristicClass().getName(characteristicID);

			// Setting the index raises SelectedIndexChanged, which fills label4 and label6; it has
			// to come after the names above are set, since those labels read them.
			this.comboBox1.SelectedIndex=0;
			// The folder box starts at the process's current directory.
			textBox1.Text=System.Environment.CurrentDirectory;

			this.Enabled=true;
			load.Close();
		}

		/// <summary>
		/// Each index drops the leading columns that the chosen scope fixes. label4 lists the
		/// remaining columns, and label6 shows the fixed values. For example, index 3 shows the
		/// project name and number and leaves items and characteristics open.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(comboBox1.SelectedIndex==0)
			{
				label4.Text="State / Agency, Contract Number, Project Name, Project Number, Item Number, Characteristic Name, Lot Number, Sample Number, Date, Test Result, Contr/Owner, Lab Name, Tester ID, Split Sample Number, Split Test Result, Split Lab Name, Split Tester ID, Remarks";
				label6.Text="State / Agency: All States / Agencies\nContract Number: All Contracts\nProject Name: All Project Names\nProject Number: All Project Numbers\nItem Number: All Items\nCharacteristic Name: All Characteristics";
			}
			else if(comboBox1.SelectedIndex==1)
			{
				label4.Text="Contract Number, Project Name, Project Number, Item Number, Characteristic Name, Lot Number, Sample Number, Date, Test Result, Contr/Owner, Lab Name, Tester ID, Split Sample Number, Split Test Result, Split Lab Name, Split Tester ID, Remarks";
				label6.Text="State / Agency: "+stateName+"\nContract Number: All Contracts\nProject Name: All Project Names\nProject Number: All Project Numbers\nItem Number: All Items\nCharacteristic Name: All Characteristics";
			}
			else if(comboBox1.SelectedIndex==2)
			{
				label4.Text="Project Name, Project Number, Item Number, Characteristic Name, Lot Number, Sample Number, Date, Test Result, Contr/Owner, Lab Name, Tester ID, Split Sample Number, Split Test Result, Split Lab Name, Split Tester ID, Remarks";
				label6.Text="Contract Number: "+contract+"\nProject Name: All Project Names\nProject Number: All Project Numbers\nItem Number: All Items\nCharacteristic Name: All Characteristics";
			}
			else if(comboBox1.SelectedIndex==3)
			{
				label4.Text="Item Number, Characteristic Name, Lot Number, Sample Number, Date, Test Result, Contr/Owner, Lab Name, Tester ID, Split Sample Number, Split Test Result, Split Lab Name, Split Tester ID, Remarks";
				label6.Text="Project Name: "+projectName+"\nProject Number: "+projectNumber+"\nItem Number: All Items\nCharacteristic Name: All Characteristics";
			}
			else if(comboBox1.SelectedIndex==4)
			{
				label4.Text="Characteristic Name, Lot Number, Sample Number, Date, Test Result, Contr/Owner, Lab Name, Tester ID, Split Sample Number, Split Test Result, Split Lab Name, Split Tester ID, Remarks";
				label6.Text="Item Number: "+itemNumber+"\nCharacteristic Name: All Characteristics";
			}
			else if(comboBox1.SelectedIndex==5)
			{
				label4.Text="Lot Number, Sample Number, Date, Test Result, Contr/Owner, Lab Name, Tester ID, Split Sample Number, Split Test Result, Split Lab Name, Split Tester ID, Remarks";
				label6.Text="Characteristic Name: "+characteristicName;
			}
		}

		/// <summary>
		/// Writes only a header line for the selected scope into a file the user picks. For index 0
		/// it lists 15 columns, leaving out the contractor and tester columns that Export writes.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if(DialogResult.OK==this.saveFileDialog1.ShowDialog())
			{
				// Opening the writer with a path replaces any existing file of that name.
				StreamWriter write=new StreamWriter(saveFileDialog1.FileName);

				if(comboBox1.SelectedIndex==0)
				{
					write.Write("State / Agency,Contract Number,Project Name,Project Number,Item Number,Characteristic Name,Lot Number,Sample Number,Date,Test Result,Lab Name,Split Sample Number,Split Test Result,Split Lab Name,Remarks\n");
				}
				else if(comboBox1.SelectedIndex==1)
				{
					write.Write("Contract Number,Project Name,Project Number,Item Number,Characteristic Name,Lot Number,Sample Number,Date,Test Result,Lab Name,Split Sample Number,Split Test Result,Split Lab Name,Remarks\n");
				}
				else if(comboBox1.SelectedIndex==2)
				{
					write.Write("Project Name,Project Number,Item Number,Characteristic Name,Lot Number,Sample Number,Date,Test Result,Lab Name,Split Sample Number,Split Test Result,Split Lab Name,Remarks\n");
				}
				else if(comboBox1.SelectedIndex==3)
				{
					write.Write("Item Number,Characteristic Name,Lot Number,Sample Number,Date,Test Result,Lab Name,Split Sample Number,Split Test Result,Split Lab Name,Remarks\n");
				}
				else if(comboBox1.SelectedIndex==4)
				{
					write.Write("Characteristic Name,Lot Number,Sample Number,Date,Test Result,Lab Name,Split Sample Number,Split Test Result,Split Lab Name,Remarks\n");
				}
				else if(comboBox1.SelectedIndex==5)
				{
					write.Write("Lot Number,Sample Number,Date,Test Result,Lab Name,Split Sample Number,Split Test Result,Split Lab Name,Remarks\n");
				}
				write.Close();
			}
		}

		/// <summary>
		/// Export handler: checks the folder and file, then writes rows for the chosen scope.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			String fileLoc=textBox1.Text;

			// An empty or whitespace-only folder box skips everything and shows the message at the
			// bottom.
			if(textBox1.Text.Trim().Length>0)
			{
				
				if(Directory.Exists(fileLoc))
				{
					// Path is folder + "\" + trimmed name + ".csv"; folder "D:\out" with name
					// "Test Results" gives "D:\out\Test Results.csv".
					FileInfo info=new FileInfo(fileLoc+"\\"+textBox2.Text.Trim()+".csv");
					// Starts as Yes, so a file that does not exist yet is written without asking.
					DialogResult res=DialogResult.Yes;
					if(info.Exists)
					{
						res=MessageBox.Show("File: \""+fileLoc+"\\"+textBox2.Text.Trim()+".csv\" exists. Do you want to overwrite it?","Overwrite file?",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
					}
					// Answering No returns before the writer is opened, so the existing file is
					// left untouched.
					if(res!=DialogResult.Yes)
					{
						return;
					}
					StreamWriter write=new StreamWriter(fileLoc+"\\"+textBox2.Text.Trim()+".csv");
					try
					{
					if(res==DialogResult.Yes)
					{
						// Every query in writeData runs on the shared static connection from
						// Form1, which must already be open or openable.
						this.oleDbDataAdapter13.SelectCommand.Connection=Form1.connection;
						//state agency included
						//Header Row
						if(checkBox1.Checked)
						{
							// The header always has 18 columns starting with State, whatever scope
							// is chosen, because writeData writes all 18 fields for every row.
							write.Write("State / Agency,Contract Number,Project Name,Project Number,Item Number,Characteristic Name,Lot Number,Sample Number,Date,Test Result,Contractor/Owner,Lab Name,Tester ID,Split Sample Number,Split Test Result,Split Lab Name,Split Tester ID,Remarks\n");
						}

						if(comboBox1.SelectedIndex==0)
						{
							// Scope 0 walks every state (StateClass.Select is called with true),
							// then each state's contracts, each contract's projects and each
							// project's items. Every item's added characteristics are passed to
							// writeData with the names from the current rows.
							StateClass state=new StateClass();
							System.Data.DataTable table=state.Select(true);
							for(int i=0;i<table.Rows.Count;i++)
							{
								ContractClass con=new ContractClass();
								System.Data.DataTable conTable=con.Select(table.Rows[i]["StateID"]);
							
								for(int j=0;j<conTable.Rows.Count;j++)
								{
									ProjectClass proj=new ProjectClass();
									System.Data.DataTable projTable=proj.SelectByContract(conTable.Rows[j]["ContractID"]);
								
									for(int k=0;k<projTable.Rows.Count;k++)
									{	
										System.Data.DataTable itemTable=new ItemClass().SelectByProjectID(projTable.Rows[k]["ProjectID"]);

										for(int x=0;x<itemTable.Rows.Count;x++)
										{
											// Overwrites the itemNumber field with the current
											// item, so after an All Data export it holds the last
											// item visited.
											this.itemNumber=itemTable.Rows[x]["Item Number"].ToString();
											System.Data.DataTable charIDs=new CharacteristicClass().SelectCharAdded(itemTable.Rows[x]["ItemID"]);
											this.writeData(charIDs,write,projTable.Rows[k]["ProjectID"],itemTable.Rows[x]["ItemID"],itemTable.Rows[x]["Item Number"].ToString(),
												table.Rows[i]["State Name"].ToString(),conTable.Rows[j]["Contract Number"].ToString(),projTable.Rows[k]["Project Name"].ToString(),projTable.Rows[k]["Project Number"].ToString());
										}
									}
								}
							}
						}
						else if(comboBox1.SelectedIndex==1)
						{
							// Scope 1 starts from the contracts of the constructor's state and
							// reuses the state name resolved in Load for every row.
							ContractClass con=new ContractClass();
							System.Data.DataTable conTable=con.Select(stateID);
							
							for(int j=0;j<conTable.Rows.Count;j++)
							{
								ProjectClass proj=new ProjectClass();
								System.Data.DataTable projTable=proj.SelectByContract(conTable.Rows[j]["ContractID"]);
								
								for(int k=0;k<projTable.Rows.Count;k++)
								{	
									System.Data.DataTable itemTable=new ItemClass().SelectByProjectID(projTable.Rows[k]["ProjectID"]);

									for(int x=0;x<itemTable.Rows.Count;x++)
									{
										System.Data.DataTable charIDs=new CharacteristicClass().SelectCharAdded(itemTable.Rows[x]["ItemID"]);
										this.writeData(charIDs,write,projTable.Rows[k]["ProjectID"],itemTable.Rows[x]["ItemID"],itemTable.Rows[x]["Item Number"].ToString(),this.stateName,
											conTable.Rows[j]["Contract Number"].ToString(),projTable.Rows[k]["Project Name"].ToString(),projTable.Rows[k]["Project Number"].ToString());
									}
								}
							}
						}
						//no State
						else if(comboBox1.SelectedIndex==2)
						{
							// Scope 2 finds the contract of the constructor's project and exports
							// all projects under that contract, reusing the resolved state name
							// and contract number.
							ProjectClass proj=new ProjectClass();
							System.Data.DataTable projTable=proj.SelectByContract(new ContractClass().getContractIDfromProjectID(projectID));
								
							for(int k=0;k<projTable.Rows.Count;k++)
							{	
								System.Data.DataTable itemTable=new ItemClass().SelectByProjectID(projTable.Rows[k]["ProjectID"]);

								for(int x=0;x<itemTable.Rows.Count;x++)
								{
									System.Data.DataTable charIDs=new CharacteristicClass().SelectCharAdded(itemTable.Rows[x]["ItemID"]);
									this.writeData(charIDs,write,projTable.Rows[k]["ProjectID"],itemTable.Rows[x]["ItemID"],itemTable.Rows[x]["Item Number"].ToString(),stateName,
										contract,projTable.Rows[k]["Project Name"].ToString(),projTable.Rows[k]["Project Number"].ToString());
								}
								}
							
						}
						//no State no contract
						else if(comboBox1.SelectedIndex==3)
						{
							// Scope 3 exports every item of the constructor's project, with all
							// four leading names fixed from Load.
							System.Data.DataTable itemTable=new ItemClass().SelectByProjectID(projectID);
	
								for(int x=0;x<itemTable.Rows.Count;x++)
								{
									System.Data.DataTable charIDs=new CharacteristicClass().SelectCharAdded(itemTable.Rows[x]["ItemID"]);
									this.writeData(charIDs,write,projectID,itemTable.Rows[x]["ItemID"],itemTable.Rows[x]["Item Number"].ToString(),
										this.stateName,this.contract,this.projectName,this.projectNumber);
								}
						}
						//no State no contract no project
						else if(comboBox1.SelectedIndex==4)
						{
							// Scope 4 exports the characteristics added to the constructor's item
							// only.
							System.Data.DataTable charIDs=new CharacteristicClass().SelectCharAdded(itemID);
							this.writeData(charIDs,write,projectID,this.itemID,itemNumber,
								this.stateName,this.contract,this.projectName,this.projectNumber);
						}
						//no State no contract no project no Item
						else if(comboBox1.SelectedIndex==5)
						{
							// Scope 5 passes the result of CharacteristicClass.Select for the
							// single constructor characteristic, so writeData handles just those
							// rows.
							System.Data.DataTable charIDs=new CharacteristicClass().Select(characteristicID);
							this.writeData(charIDs,write,projectID,this.itemID,itemNumber,
								stateName,contract,projectName,projectNumber);
						}
					}
					// The writer is closed before the finish window is shown, so the file is
					// complete by then.
					write.Close();
					load=new Loading("Finished writing file!",true);
					load.Show();
					// The timer's first tick, about 1.5 s later, hides the window and closes the
					// form.
					timer1.Start();
					}
					catch(Exception error)
					{
						// Rows written before the failure stay in the file, and the full exception
						// text is shown.
						write.Close();
						MessageBox.Show("error:\n\n"+error.ToString());
					}
				}
				else
				{
					// A folder that does not exist gets no file and no attempt to create one.
					MessageBox.Show("This directory does not exist!");
				}
			}
			else
			{
				MessageBox.Show("Please enter a file name");
			}
		}

		/// <summary>
		/// Runs one query per characteristic row in charIDs, for the given project and item, and
		/// appends one CSV line per returned sample. The state, contract, project and item columns
		/// come from the arguments, and the characteristic name is looked up per row. An empty
		/// charIDs writes nothing.
		/// </summary>
		private void writeData(System.Data.DataTable charIDs, StreamWriter write, object exportProjectID, object exportItemID, String exportItemNumber, 
			String exportStateName, String exportContract, String exportProjectName, String exportProjectNumber)
		{
			for(int w=0;w<charIDs.Rows.Count;w++)
			{
				// Clearing before each fill keeps rows from the previous characteristic from being
				// written again under the next name.
				dataSet1.Tables["Lot"].AcceptChanges();
				dataSet1.Clear();
				String charName=new CharacteristicClass().getName(charIDs.Rows[w]["CharacteristicID"]);
				
				// OleDb binds "?" markers by position, so the three parameters below must be added
				// in the order ProjectID, ItemID, CharacteristicID. Lab and ContrState are inner
				// joins, so samples missing either are left out. Testers and the split lab are
				// outer joins and come back empty when missing.
				this.oleDbDataAdapter13.SelectCommand.CommandText="SELECT Lot.[Lot Number], Sample.[Sample Number], Sample.[SampleDate], Sample.TestResult AS [Test Result], ContrState.CName AS [ContrState], Lab.[Lab Name], TesterIDs.[Tester ID], Sample.[Split Sample Number], Sample.[Split Result] AS [Split Test Result], Lab_Split.[Lab Name] AS [Split Lab Name], TesterIDs_Split.[Tester ID] AS [SplitTester ID], Sample.Remarks, Sample.SampleID FROM ((((((Lot INNER JOIN Sample ON Lot.LotID = Sample.LotID) INNER JOIN Lab ON Sample.LabID = Lab.LabID) INNER JOIN ContrState ON ContrState.ContrStateID=Sample.ContrStateID) LEFT OUTER JOIN TesterIDs ON Sample.TesterID = TesterIDs.TesterID) LEFT OUTER JOIN Lab Lab_Split ON Sample.SplitLabID = Lab_Split.LabID) LEFT OUTER JOIN TesterIDs TesterIDs_Split ON Sample.SplitTesterID = TesterIDs_Split.TesterID) WHERE (Lot.ProjectID = ?) AND (Lot.ItemID = ?) AND (Lot.CharacteristicID = ?) ORDER BY Lot.[Lot Number], Sample.[Sample Number]";
				this.oleDbDataAdapter13.SelectCommand.Parameters.Clear();
				this.oleDbDataAdapter13.SelectCommand.Parameters.AddWithValue("ProjectID",exportProjectID);
				this.oleDbDataAdapter13.SelectCommand.Parameters.AddWithValue("ItemID",exportItemID);
				this.oleDbDataAdapter13.SelectCommand.Parameters.AddWithValue("CharacteristicID",charIDs.Rows[w]["CharacteristicID"]);

				// Columns not in the adapter's mapping, such as SampleDate, ContrState and
				// SplitTester ID, keep their query names, which is why the lines below read them
				// under those names.
				this.oleDbDataAdapter13.Fill(dataSet1);
		
				//Write rows
				for(int i=0;i<dataSet1.Tables["Lot"].Rows.Count;i++)
				{
					// Default and All wrap text fields as ="value"; lot "001" becomes ="001", so a
					// spreadsheet keeps the leading zeros. None writes 001 bare.
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("=\"");
					}

					write.Write(exportStateName);
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("\"");
					}
					
					write.Write(",");
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("=\"");
					}
					
					write.Write(exportContract);
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("\"");
					}
					write.Write(",");
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("=\"");
					}
					
					write.Write(exportProjectName);
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("\"");
					}
					write.Write(",");
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("=\"");
					}
					
					write.Write(exportProjectNumber);
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("\"");
					}
					write.Write(",");
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("=\"");
					}
					
					write.Write(exportItemNumber);
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("\"");
					}
					write.Write(",");
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("=\"");
					}
					
					write.Write(charName);
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("\"");
					}
					write.Write(",");
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("=\"");
					}

					write.Write(dataSet1.Tables["Lot"].Rows[i]["Lot Number"].ToString());
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("\"");
					}
					write.Write(",");
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("=\"");
					}

					write.Write(dataSet1.Tables["Lot"].Rows[i]["Sample Number"].ToString());
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("\"");
					}
					write.Write(",");
					
					// Date, Test Result and Split Test Result are wrapped only under All; under
					// Default a result of 12.5 is written bare as 12.5.
					if(comboBox2.SelectedIndex==1)
					{
						write.Write("=\"");
					}

					// The stored date is turned into a string and parsed again. Both steps use the
					// current culture, so the written format follows the machine's short date
					// setting. A sample without a date (Import stores an empty Date) writes none.
					String sampleDate=dataSet1.Tables["Lot"].Rows[i]["SampleDate"].ToString();
					write.Write(sampleDate.Length==0?"":DateTime.Parse(sampleDate).ToShortDateString());
					
					if(comboBox2.SelectedIndex==1)
					{
						write.Write("\"");
					}

					write.Write(",");
					
					if(comboBox2.SelectedIndex==1)
					{
						write.Write("=\"");
					}

					write.Write(dataSet1.Tables["Lot"].Rows[i]["Test Result"].ToString());
					
					if(comboBox2.SelectedIndex==1)
					{
						write.Write("\"");
					}
					write.Write(",");
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("=\"");
					}

					write.Write(dataSet1.Tables["Lot"].Rows[i]["ContrState"].ToString());
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("\"");
					}
					write.Write(",");
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("=\"");
					}

					write.Write(dataSet1.Tables["Lot"].Rows[i]["Lab Name"].ToString());
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("\"");
					}
					write.Write(",");
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("=\"");
					}

					write.Write(dataSet1.Tables["Lot"].Rows[i]["Tester ID"].ToString());
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("\"");
					}
					write.Write(",");
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("=\"");
					}

					write.Write(dataSet1.Tables["Lot"].Rows[i]["Split Sample Number"].ToString());
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("\"");
					}
					write.Write(",");
					
					if(comboBox2.SelectedIndex==1)
					{
						write.Write("=\"");
					}

					write.Write(dataSet1.Tables["Lot"].Rows[i]["Split Test Result"].ToString());
					
					if(comboBox2.SelectedIndex==1)
					{
						write.Write("\"");
					}
					write.Write(",");
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("=\"");
					}

					write.Write(dataSet1.Tables["Lot"].Rows[i]["Split Lab Name"].ToString());
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("\"");
					}
					write.Write(",");
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("=\"");
					}

					write.Write(dataSet1.Tables["Lot"].Rows[i]["SplitTester ID"].ToString());
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("\"");
					}
					write.Write(",");
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("=\"");
					}

					write.Write(dataSet1.Tables["Lot"].Rows[i]["Remarks"].ToString());
					
					if(comboBox2.SelectedIndex==0||comboBox2.SelectedIndex==1)
					{
						write.Write("\"");
					}
					// Ends the sample's line; field values are written as they are, with no
					// escaping of embedded commas or quotes.
					write.WriteLine();
				}
			}
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Hides the finish window stored by button2_Click and closes the dialog; the timer is not
		/// stopped here, since closing ends the form.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			load.Hide();
			this.Close();
		}

		/// <summary>
		/// Explains the three quoting choices that writeData applies through comboBox2.
		/// </summary>
		private void linkLabel1_LinkClicked_1(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MessageBox.Show("When opening a CSV file, data integrity is not always preserved in Excel. With PWL Pay, you have three different options for exporting the data from the database. Excel trims leading zeros off of data in CSV format, i.e., Lot Number: '001' would be displayed as '1' in Excel. To preserve data integrity, Lot Number: 001 can be exported as =\"001\".\n\nThis may cause problems when importing data back into other software programs so the option to not include quotes has also been added.\n\nThe Default option only adds quotes to non-numeric fields (i.e., not the Test Result or Date fields).\n\nThese export options are important when the user wants to change data in Excel. This preserves data integrity so that Lot Number: 001 samples are not placed into Lot Number: 1.\n\nNOTE: PWL Pay will recognize data that have been exported and automatically remove the formatting characters.",
				"Export Options",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
		}
	}
}
