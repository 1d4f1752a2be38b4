/*
 * Imports test result rows from a CSV file into the database through a dialog whose combo box sets
 * how much of the context each row spells out. The form is opened with project, item,
 * characteristic and state IDs, and on load it turns them into names for display. Each scope from
 * All Data to Characteristic drops the leading columns whose values come from those IDs instead.
 * The Import button reads the file line by line, and readLine splits and format-checks each row,
 * then hands it down a chain of lookups (state, contract, project, item, characteristic) that ends
 * in finalSave, which adds missing lot, lab and tester records and inserts the sample. The lookups
 * write the ID fields that finalSave later reads, so a row's IDs come either from the row or from
 * the values the form already holds, and the first row with an error stops the import.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace PRIBELIO
{
	/// <summary>
	/// Summary description for ImportTestResults.
	/// </summary>
	public class ImportTestResults : System.Windows.Forms.Form
	{
		/// <summary>
		/// Context IDs are set by the constructor, then overwritten by the lookup methods while
		/// rows are checked, and read by getLotID and getLabID. A field that the chosen scope does
		/// not look up keeps its earlier value. For example, at Project scope projectID and stateID
		/// stay as passed in, while itemID and characteristicID are looked up again for every row.
		/// </summary>
		private object projectID = null, itemID = null, stateID = null, characteristicID = null;
		/// <summary>
		/// Display names for the fixed context, filled by ImportTestResults_Load and placed into
		/// label6 by comboBox1_SelectedIndexChanged.
		/// </summary>
		private string stateName = "", contract = "", projectName = "", projectNumber = "", itemNumber = "",
			characteristicName = "";
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Scope selector. Its index, 0 to 5, picks the column list in label4, the header written
		/// by linkLabel1_LinkClicked, and the column count and field mapping in readLine. It also
		/// picks the level at which the lookup chain starts.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Summary of which context values are fixed for the chosen scope; button2_Click also
		/// reuses it as a status line.
		/// </summary>
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		/// <summary>
		/// When checked, the first line of the file is discarded as a header.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// Its Maximum is the file length in bytes and its Value is the count of characters read so
		/// far.
		/// </summary>
		private System.Windows.Forms.ProgressBar progressBar1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The IDs are kept so that ImportTestResults_Load can show their names, and they serve as
		/// the values for the columns a narrower scope leaves out of the file.
		/// </summary>
		public ImportTestResults(object _projectID, object _itemID, object _characteristicID, object _stateID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			projectID = _projectID;
			itemID = _itemID;
			characteristicID = _characteristicID;
			stateID = _stateID;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on a managed dispose; the base call runs in
			// both cases.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportTestResults));
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(440, 32);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "browse ...";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "CSV File Location:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBox1
            // 
            this.textBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(128, 32);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(304, 24);
            this.textBox1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(-16, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Import Data Format:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox1.Items.AddRange(new object[] {
            "All Data",
            "State",
            "Contract Number",
            "Project",
            "Item",
            "Characteristic"});
            this.comboBox1.Location = new System.Drawing.Point(128, 104);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(184, 26);
            this.comboBox1.TabIndex = 4;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 264);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(280, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "CSV File Input format for selected import type:";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(8, 288);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(504, 71);
            this.label4.TabIndex = 6;
            this.label4.Text = resources.GetString("label4.Text");
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.button2.Location = new System.Drawing.Point(159, 377);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "Import";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button3.Location = new System.Drawing.Point(295, 377);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 8;
            this.button3.Text = "Cancel";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(0, 160);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 40);
            this.label5.TabIndex = 9;
            this.label5.Text = "Data will be imported for:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(128, 160);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(384, 96);
            this.label6.TabIndex = 10;
            this.label6.Text = "State: All States / Agencies\nContract Number: All Contracts\nProject Name: All Pro" +
                "ject Names\nProject Number: All Project Numbers\nItem Number: All Items\nCharacter" +
                "istic Name: All Characteristics";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "CSV|*.csv";
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(8, 348);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(256, 23);
            this.linkLabel1.TabIndex = 11;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Create a blank file with these columns for me";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "csv";
            this.saveFileDialog1.FileName = "Data";
            this.saveFileDialog1.Filter = "CSV|*.csv";
            // 
            // checkBox1
            // 
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(128, 64);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(296, 24);
            this.checkBox1.TabIndex = 12;
            this.checkBox1.Text = "This file has a header row (first row will not be read)";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(0, 408);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(512, 16);
            this.label7.TabIndex = 13;
            this.label7.Text = "Import Progress: Awaiting Import";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(0, 424);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(528, 23);
            this.progressBar1.TabIndex = 14;
            // 
            // ImportTestResults
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(528, 446);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.linkLabel1);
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
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ImportTestResults";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Test Results";
            this.Load += new System.EventHandler(this.ImportTestResults_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 fixes nothing, so label4 lists all 18 columns and every line of label6 reads
			// "All".
			if(comboBox1.SelectedIndex == 0) //All data is selected
			{
				label4.Text = "State / Agency, Contract Number, Project Name, Project Number, Item Number, Characteristic Name, " + 
					"Lot Number, Sample Number, Date, Test Result, Contractor/Owner, Lab Name, Tester ID, " + 
					"Split Sample Number, Split Test Result, Split Lab Name, Split Tester ID, Remarks";
				label6.Text = "State / Agency: All States / Agencies\nContract Number: All Contracts\nProject Name: All Project Names\nProject Number: All Project Numbers\nItem Number: All Items\nCharacteristic Name: All Characteristics";
			}
			else if(comboBox1.SelectedIndex == 1) //Just State is selected
			{
				label4.Text = "Contract Number, Project Name, Project Number, Item Number, Characteristic Name, " + 
					"Lot Number, Sample Number, Date, Test Result, Contractor/Owner, Lab Name, Tester ID, " + 
					"Split Sample Number, Split Test Result, Split Lab Name, Split Tester ID, Remarks";
				// Each further index moves one more level into the fixed context, using the names
				// loaded by ImportTestResults_Load, and removes those columns from the front of
				// label4.
				label6.Text = "State / Agency: " + stateName + "\nContract Number: All Contracts\nProject Name: All Project Names\nProject Number: All Project Numbers\nItem Number: All Items\nCharacteristic Name: All Characteristics";
			}
			else if(comboBox1.SelectedIndex == 2) //Just Contract is selected
			{
				label4.Text = "Project Name, Project Number, Item Number, Characteristic Name, " + 
					"Lot Number, Sample Number, Date, Test Result, Contractor/Owner, Lab Name, Tester ID, " + 
					"Split Sample Number, Split Test Result, Split Lab Name, Split Tester ID, Remarks";
				label6.Text = "State / Agency: " + stateName + "\nContract Number: " + contract + 
					"\nProject Name: All Project Names\nProject Number: All Project Numbers\nItem Number: All Items\nCharacteristic Name: All Characteristics";
			}
			else if(comboBox1.SelectedIndex == 3) //Just Project is selected
			{
				// The project level fixes both the project name and the project number, so two
				// columns drop at once, from 16 to 14.
				label4.Text = "Item Number, Characteristic Name, " + 
					"Lot Number, Sample Number, Date, Test Result, Contractor/Owner, Lab Name, Tester ID, " + 
					"Split Sample Number, Split Test Result, Split Lab Name, Split Tester ID, Remarks";
				label6.Text = "State / Agency: " + stateName + "\nContract Number: " + contract + 
					"\nProject Name: " + projectName + "\nProject Number: " + projectNumber +  
					"\nItem Number: All Items\nCharacteristic Name: All Characteristics";
			}
			else if(comboBox1.SelectedIndex == 4) //Just Item is selected
			{
				label4.Text = "Characteristic Name, " + 
					"Lot Number, Sample Number, Date, Test Result, Contractor/Owner, Lab Name, Tester ID, " + 
					"Split Sample Number, Split Test Result, Split Lab Name, Split Tester ID, Remarks";
				label6.Text = "State / Agency: " + stateName + "\nContract Number: " + contract + 
					"\nProject Name: " + projectName + "\nProject Number: " + projectNumber + 
					"\nItem Number: " + itemNumber + "\nCharacteristic Name: All Characteristics";
			}
			else if(comboBox1.SelectedIndex == 5) //Just Characteristic is selected
			{
				label4.Text = 
					"Lot Number, Sample Number, Date, Test Result, Contractor/Owner, Lab Name, Tester ID, " + 
					"Split Sample Number, Split Test Result, Split Lab Name, Split Tester ID, Remarks";
				label6.Text = "State / Agency: " + stateName + "\nContract Number: " + contract + 
					"\nProject Name: " + projectName + "\nProject Number: " + projectNumber + 
					"\nItem Number: " + itemNumber + "\nCharacteristic Name: " + characteristicName;
			}
		}

		private void ImportTestResults_Load(object sender, System.EventArgs e)
		{
			// Show and DoEvents paint this dialog and the Loading window before the database calls
			// block the UI thread. The form stays disabled meanwhile, so it can't be used while
			// half loaded.
			this.Show();
			Loading loads = new Loading();
			loads.Show();
			this.Enabled = false;
			Application.DoEvents();
			ProjectClass project = new ProjectClass();
			DataTable projectDT = project.Select(projectID);
			// With no project row, the state name, project name and project number stay empty
			// strings.
			if(projectDT.Rows.Count > 0)
			{
				projectName = projectDT.Rows[0]["Project Name"].ToString();
				projectNumber = projectDT.Rows[0]["Project Number"].ToString();
				// This local shadows the stateID field, so the field keeps the value passed to the
				// constructor.
				object stateID = projectDT.Rows[0]["StateID"];
				StateClass state = new StateClass();
				stateName = state.getStateName(stateID);
			}
			ContractClass conc = new ContractClass();
			// The contract number is looked up by the project ID, not by a contract ID.
			contract = conc.getNumber(projectID);
			ItemClass item = new ItemClass();
			itemNumber = item.getNumber(itemID);
			CharacteristicClass cc = new CharacteristicClass();
			characteristicName = cc.getName(characteristicID);
			// Setting the index raises SelectedIndexChanged, which writes the All Data text into
			// label4 and label6. The other indexes read the names loaded above when they are
			// chosen later.
			comboBox1.SelectedIndex = 0;
			this.Enabled = true;
			loads.Close();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				textBox1.Text = openFileDialog1.FileName;
			}
		}

		/// <summary>
		/// Writes only a header row for the current scope. It has the same columns as label4 but no
		/// spaces after the commas, and the file holds no data rows.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if(saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// This StreamWriter constructor replaces any existing file at the chosen path.
				StreamWriter sw = new StreamWriter(saveFileDialog1.FileName);
				if(comboBox1.SelectedIndex == 0) //All data is selected
				{
					sw.Write("State / Agency,Contract Number,Project Name,Project Number,Item Number,Characteristic Name,Lot Number,Sample Number,Date,Test Result,Contractor/Owner,Lab Name,Tester ID,Split Sample Number,Split Test Result,Split Lab Name,Split Tester ID,Remarks\n");
				}
				else if(comboBox1.SelectedIndex == 1) //Just State is selected
				{
					sw.Write("Contract Number,Project Name,Project Number,Item Number,Characteristic Name,Lot Number,Sample Number,Date,Test Result,Contractor/Owner,Lab Name,Tester ID,Split Sample Number,Split Test Result,Split Lab Name,Split Tester ID,Remarks\n");
				}
				else if(comboBox1.SelectedIndex == 2) //Just Contract is selected
				{
					sw.Write("Project Name,Project Number,Item Number,Characteristic Name,Lot Number,Sample Number,Date,Test Result,Contractor/Owner,Lab Name,Tester ID,Split Sample Number,Split Test Result,Split Lab Name,Split Tester ID,Remarks\n");
				}
				else if(comboBox1.SelectedIndex == 3) //Just Project is selected
				{
					sw.Write("Item Number,Characteristic Name,Lot Number,Sample Number,Date,Test Result,Contractor/Owner,Lab Name,Tester ID,Split Sample Number,Split Test Result,Split Lab Name,Split Tester ID,Remarks\n");
				}
				else if(comboBox1.SelectedIndex == 4) //Just Item is selected
				{
					sw.Write("Characteristic Name,Lot Number,Sample Number,Date,Test Result,Contractor/Owner,Lab Name,Tester ID,Split Sample Number,Split Test Result,Split Lab Name,Split Tester ID,Remarks\n");
				}
				else if(comboBox1.SelectedIndex == 5) //Just Characteristic is selected
				{
					sw.Write("Lot Number,Sample Number,Date,Test Result,Contractor/Owner,Lab Name,Tester ID,Split Sample Number,Split Test Result,Split Lab Name,Split Tester ID,Remarks\n");
				}
				sw.Close();
			}
		}

		/// <summary>
		/// Checks one CSV row and, if every format check passes, saves it through the lookup chain.
		/// Returns the collected error text, or an empty string once the row has been saved. The
		/// index argument is only the row number shown in messages.
		/// </summary>
		private string readLine(string line, int index)
		{
			string returnStr = "";
			// This is a plain comma split. A comma inside quotes is not treated specially, so such
			// a row gets extra fields and fails the column count below.
			string[] fields = line.Split(new char[]{','});
			char[] rchars = new char[]{'=', '"'}, tchar = new char[]{'"'};
			
			//scrub the line first
			for(int i = 0; i < fields.Length; i++)
			{
				// Fields written as spreadsheet text formulas are unwrapped: ="00123" loses its
				// leading = and quote and its trailing quote, leaving 00123. Quoted fields that
				// don't start with =" keep their quotes.
				if(fields[i].StartsWith("=\""))
				{
					fields[i] = fields[i].TrimStart(rchars);
					fields[i] = fields[i].TrimEnd(tchar);
				}
			}

			// check that the lenght is equal to the type of line that they selected to import
			int columnCount = 0;
			// The expected counts follow label4, since each scope drops the columns it fixes. For
			// example, Project drops State, Contract Number, Project Name and Project Number, so
			// 18 − 4 = 14.
			if(comboBox1.SelectedIndex == 0) //All data is selected
			{
				columnCount = 18;
			}
			else if(comboBox1.SelectedIndex == 1) //Just State is selected
			{
				columnCount = 17;
			}
			else if(comboBox1.SelectedIndex == 2) //Just Contract is selected
			{
				columnCount = 16;
			}
			else if(comboBox1.SelectedIndex == 3) //Just Project is selected
			{
				columnCount = 14;
			}
			else if(comboBox1.SelectedIndex == 4) //Just Item is selected
			{
				columnCount = 13;
			}
			else if(comboBox1.SelectedIndex == 5) //Just Characteristic is selected
			{
				columnCount = 12;
			}
			// A wrong count ends the check before any field is indexed, so the mapping below stays
			// inside the array.
			if(fields.Length != columnCount)
			{
				returnStr += "Row: " + index.ToString() + " didn't have the correct number of columns\n";
				return returnStr;
			}

			//assign the line to all variables
			string stateName = "", contractNumber = "", projectName = "", projectNumber = "",
				itemNumber = "", characteristName = "", lotNumber = "", sampleNumber = "",
				date = "", testResult = "", labName = "", splitSampleNumber = "", 
				splitTestResult = "", splitLabName = "", remarks = "", contrOwner = "", testerID = "", splitTesterID = "";
			// 0 means Contractor and 1 means Owner; the value is passed on to SampleClass.Insert.
			int contrState = 0;
			// The mapping uses the same column order as label4, and each scope starts at the first
			// column it does not fix.
			if(comboBox1.SelectedIndex == 0) //All data is selected
			{
				stateName = fields[0];
				contractNumber = fields[1];
				projectName = fields[2];
				projectNumber = fields[3];
				itemNumber = fields[4];
				characteristicName = fields[5];
				lotNumber = fields[6];
				sampleNumber = fields[7];
				date = fields[8];
				testResult = fields[9];
				contrOwner = fields[10];
				labName = fields[11];
				testerID = fields[12];
				splitSampleNumber = fields[13];
				splitTestResult = fields[14];
				splitLabName = fields[15];
				splitTesterID = fields[16];
				remarks = fields[17];
			}
			else if(comboBox1.SelectedIndex == 1) //Just State is selected
			{
				contractNumber = fields[0];
				projectName = fields[1];
				projectNumber = fields[2];
				itemNumber = fields[3];
				characteristicName = fields[4];
				lotNumber = fields[5];
				sampleNumber = fields[6];
				date = fields[7];
				testResult = fields[8];
				contrOwner = fields[9];
				labName = fields[10];
				testerID = fields[11];
				splitSampleNumber = fields[12];
				splitTestResult = fields[13];
				splitLabName = fields[14];
				splitTesterID = fields[15];
				remarks = fields[16];
			}
			else if(comboBox1.SelectedIndex == 2) //Just Contract is selected
			{
				projectName = fields[0];
				projectNumber = fields[1];
				itemNumber = fields[2];
				characteristicName = fields[3];
				lotNumber = fields[4];
				sampleNumber = fields[5];
				date = fields[6];
				testResult = fields[7];
				contrOwner = fields[8];
				labName = fields[9];
				testerID = fields[10];
				splitSampleNumber = fields[11];
				splitTestResult = fields[12];
				splitLabName = fields[13];
				splitTesterID = fields[14];
				remarks = fields[15];
			}
			else if(comboBox1.SelectedIndex == 3) //Just Project is selected
			{
				itemNumber = fields[0];
				characteristicName = fields[1];
				lotNumber = fields[2];
				sampleNumber = fields[3];
				date = fields[4];
				testResult = fields[5];
				contrOwner = fields[6];
				labName = fields[7];
				testerID = fields[8];
				splitSampleNumber = fields[9];
				splitTestResult = fields[10];
				splitLabName = fields[11];
				splitTesterID = fields[12];
				remarks = fields[13];
			}
			else if(comboBox1.SelectedIndex == 4) //Just Item is selected
			{
				characteristicName = fields[0];
				lotNumber = fields[1];
				sampleNumber = fields[2];
				date = fields[3];
				testResult = fields[4];
				contrOwner = fields[5];
				labName = fields[6];
				testerID = fields[7];
				splitSampleNumber = fields[8];
				splitTestResult = fields[9];
				splitLabName = fields[10];
				splitTesterID = fields[11];
				remarks = fields[12];
			}
			else if(comboBox1.SelectedIndex == 5) //Just Characteristic is selected
			{
				lotNumber = fields[0];
				sampleNumber = fields[1];
				date = fields[2];
				testResult = fields[3];
				contrOwner = fields[4];
				labName = fields[5];
				testerID = fields[6];
				splitSampleNumber = fields[7];
				splitTestResult = fields[8];
				splitLabName = fields[9];
				splitTesterID = fields[10];
				remarks = fields[11];
			}

			//validate data to sql server
			//
			// check that the date is valid
			try
			{
				// An empty date is allowed. Any other value must parse with DateTime.Parse under
				// the current culture. The parsed value is not kept; the original string is what
				// gets saved.
				if(date.Trim().Length > 0)
					DateTime.Parse(date);
			}
			catch(Exception)
			{
				returnStr += "'" + date + "' is not a valid date on line: " + index.ToString() + "\n";
			}

			//check that contractor/owner is filled-in properly
			if(contrOwner == "Contractor")
				contrState = 0;
			else if(contrOwner == "Owner")
				contrState = 1;
			else
			{
				// The match is exact and case-sensitive, so 'contractor' or ' Owner' is rejected;
				// contrState then stays 0.
				returnStr += "'" + contrOwner + 
					"' is not valid for the Contractor/Owner. Must be either 'Contractor' or 'Owner' on line: " + 
					index.ToString() + "\n";
			}

			//check that the test results are valid doubles
			double D;
			// NumberStyles.Any with the current culture accepts signs, thousands separators,
			// currency symbols and exponents, and the parsed value D is discarded. An empty result
			// fails here and again in the required-value check, so it produces two messages.
			if(!(double.TryParse(testResult, System.Globalization.NumberStyles.Any,
				System.Globalization.CultureInfo.CurrentCulture, out D)))
			{
				returnStr += "'" + testResult + "' is not valid Test Result on line: " + index.ToString() + "\n";
			}
			if(!(double.TryParse(splitTestResult, System.Globalization.NumberStyles.Any,
				System.Globalization.CultureInfo.CurrentCulture, out D)))
			{
				// An empty split result is allowed; only a non-empty value that doesn't parse is
				// reported.
				if(splitTestResult.Trim().Length > 0)
					returnStr += "'" + splitTestResult + "' is not valid Split Test Result on line: " + index.ToString() + "\n";
			}
			
			//check that there are required values so that the foreign key constraint won't fail in SQL
			if(lotNumber.Trim().Length == 0)
			{
				// These required-value messages carry no row number.
				returnStr += "No Lot Number was entered\n";
			}
			if(sampleNumber.Trim().Length == 0)
			{
				returnStr += "No Sample Number was entered\n";
			}
			if(testResult.Trim().Length == 0)
			{
				returnStr += "No Test Result was entered\n";
			}
			if(labName.Trim().Length == 0)
			{
				returnStr += "No Lab Name was entered\n";
			}
			if(testerID.Trim().Length > 0 && labName.Trim().Length == 0)
			{
				returnStr += "A Tester ID was entered but no Lab Name was entered\n";
			}
			if(splitTesterID.Trim().Length > 0 && splitLabName.Trim().Length == 0)
			{
				returnStr += "A Split Tester ID was entered but no Split Lab Name was entered\n";
			}

			//check that the IDs of everything is valid
			if(returnStr.Trim().Length == 0)
			{
				// Database lookups and inserts run only for a row that passed every format check.
				// The scope picks where the row enters the chain stateCheck → contractCheck →
				// projectCheck → itemCheck → characteristicCheck → finalSave, skipping the levels
				// that scope fixes.
				if(comboBox1.SelectedIndex == 0) //All data is selected
				{
					returnStr += stateCheck(stateName, contractNumber, projectName, projectNumber, itemNumber, characteristName,
						lotNumber, sampleNumber, date, testResult, labName, splitSampleNumber, splitTestResult, 
						splitLabName, remarks, index, contrState, testerID, splitTesterID);
				}
				else if(comboBox1.SelectedIndex == 1) //Just State is selected
				{
					returnStr += contractCheck(contractNumber, projectName, projectNumber, itemNumber, characteristName,
						lotNumber, sampleNumber, date, testResult, labName, splitSampleNumber, splitTestResult, 
						splitLabName, remarks, index, contrState, testerID, splitTesterID);
				}
				else if(comboBox1.SelectedIndex == 2) //Just Contract is selected
				{
					returnStr += projectCheck(projectName, projectNumber, itemNumber, characteristName,
						lotNumber, sampleNumber, date, testResult, labName, splitSampleNumber, splitTestResult, 
						splitLabName, remarks, index, contrState, testerID, splitTesterID);
				}
				else if(comboBox1.SelectedIndex == 3) //Just Project is selected
				{
					returnStr += itemCheck(itemNumber, characteristName,
						lotNumber, sampleNumber, date, testResult, labName, splitSampleNumber, splitTestResult, 
						splitLabName, remarks, index, contrState, testerID, splitTesterID);
				}
				else if(comboBox1.SelectedIndex == 4) //Just Item is selected
				{
					returnStr += characteristicCheck(characteristName,
						lotNumber, sampleNumber, date, testResult, labName, splitSampleNumber, splitTestResult, 
						splitLabName, remarks, index, contrState, testerID, splitTesterID);
				}
				else if(comboBox1.SelectedIndex == 5) //Just Characteristic is selected
				{
					// Characteristic scope fixes every level, so the row goes straight to saving
					// with the ID fields as they stand.
					returnStr += finalSave(lotNumber, sampleNumber, date, testResult, labName, splitSampleNumber, splitTestResult, 
						splitLabName, remarks, index, contrState, testerID, splitTesterID);
				}
			}

			

			return returnStr;
		}

		//validation stuff
		private string stateCheck(string stateName, string contractNumber, string projectName, string projectNumber, 
			string itemNumber, string characteristName, string lotNumber, string sampleNumber, string date, 
			string testResult, string labName, string splitSampleNumber, string splitTestResult, 
			string splitLabName, string remarks, int index, int contrState, string testerID, 
			string splitTesterID)
		{
			// Sets the stateID field, which getLabID later uses for new labs. A null ID means the
			// name was not found.
			StateClass state = new StateClass();
			stateID = state.getStateID(stateName);
			if(stateID != null) //check to see if state name is valid
			{
				ContractClass cc = new ContractClass();
				object sid = cc.getStateID(contractNumber);
				// If the contract's state ID is null, this test passes; only a non-null, different
				// state is rejected. IDs are compared as trimmed strings, so their runtime types
				// need not match.
				if(sid != null && sid.ToString().Trim() != stateID.ToString().Trim())
				{
					return "There was no relationship found in the database between State or Agency: " + stateName + 
						" and Contract Number: " + contractNumber + ", line: " + index.ToString() + "\n";
				}
				return contractCheck(contractNumber, projectName, projectNumber, itemNumber, characteristName,
					lotNumber, sampleNumber, date, testResult, labName, splitSampleNumber, splitTestResult, 
					splitLabName, remarks, index, contrState, testerID, splitTesterID);
			}
			else
			{
				return "'" + stateName + "' is not a valid state or agency, please add it on line: " + index.ToString() + "\n";
			}
		}

		private string contractCheck(string contractNumber, string projectName, string projectNumber, 
			string itemNumber, string characteristName, string lotNumber, string sampleNumber, string date, 
			string testResult, string labName, string splitSampleNumber, string splitTestResult, 
			string splitLabName, string remarks, int index, int contrState, string testerID, 
			string splitTesterID)
		{
			ContractClass contract = new ContractClass();
			// An unknown contract stops the chain here. The contract ID is used only for the link
			// check and is not stored in a field.
			object contractID = contract.getContractID(contractNumber);
			if(contractID != null) //check to see if the contract number is valid
			{
				ProjectClass cp_project = new ProjectClass();
				// Writes the projectID field. If the project is not found, the link check is
				// skipped, and projectCheck, which repeats the lookup, reports the missing
				// project.
				projectID = cp_project.getProjectID(projectName, projectNumber);
				if(projectID != null)
				{
					string cpError = contractProjectCheck(contractID, projectID, index, contractNumber, projectName, projectNumber);
					if(cpError.Length > 0)
						return cpError;
				}
				return projectCheck(projectName, projectNumber, itemNumber, characteristName,
					lotNumber, sampleNumber, date, testResult, labName, splitSampleNumber, splitTestResult, 
					splitLabName, remarks, index, contrState, testerID, splitTesterID);
			}
			else
			{
				return "Contract Number: '" + contractNumber + "' was not found, line:" + index.ToString() + "\n";
			}
		}

		private string projectCheck(string projectName, string projectNumber, 
			string itemNumber, string characteristName, string lotNumber, string sampleNumber, string date, 
			string testResult, string labName, string splitSampleNumber, string splitTestResult, 
			string splitLabName, string remarks, int index, int contrState, string testerID, 
			string splitTesterID)
		{
			ProjectClass project = new ProjectClass();
			// Writes the projectID field that getLotID reads later.
			projectID = project.getProjectID(projectName, projectNumber);
			if(projectID != null) //check to see if the project is valid
			{
				return itemCheck(itemNumber, characteristName,
					lotNumber, sampleNumber, date, testResult, labName, splitSampleNumber, splitTestResult, 
					splitLabName, remarks, index, contrState, testerID, splitTesterID);
			}
			else
			{
				return "Project Name: '" + projectName + "' and Project Number: '" + projectNumber + "' was not found in the database, line: " + index.ToString() + "\n";
			}
		}

		private string contractProjectCheck(object contractID, object projectID, int index, 
			string contractNumber, string projectName, string projectNumber)
		{
			ContractProjectClass contractProject = new ContractProjectClass();
			// Any matching row counts as a link, and an empty string tells contractCheck to
			// continue.
			DataTable cp = contractProject.Select(contractID, projectID);
			if(cp.Rows.Count > 0)
			{
				return "";
			}
			else
			{
				return "There was not relationship found between Contract: " + contractNumber +
					" and (Project Name: " + projectName + ", Project Number: " + projectNumber + "), line: " + 
					index.ToString() + "\n";
			}
		}

		private string itemCheck(string itemNumber, string characteristName, string lotNumber, string sampleNumber, string date, 
			string testResult, string labName, string splitSampleNumber, string splitTestResult, 
			string splitLabName, string remarks, int index, int contrState, string testerID, 
			string splitTesterID)
		{
			ItemClass items = new ItemClass();
			// Writes the itemID field that getLotID reads later.
			itemID = items.getItemID(itemNumber); 
			if(itemID != null)
			{
				return characteristicCheck(characteristName, lotNumber, sampleNumber, date, testResult, 
					labName, splitSampleNumber, splitTestResult, 
					splitLabName, remarks, index, contrState, testerID, splitTesterID);
			}
			else
			{
				return "Item Number: '" + itemNumber + "' was not found in the database, line: " + index.ToString() + "\n";
			}
		}

		private string characteristicCheck(string characteristName, string lotNumber, string sampleNumber, string date, 
			string testResult, string labName, string splitSampleNumber, string splitTestResult, 
			string splitLabName, string remarks, int index, int contrState, string testerID, 
			string splitTesterID)
		{
			CharacteristicClass cc = new CharacteristicClass();
			// Writes the characteristicID field that getLotID reads later.
			characteristicID = cc.getCharID(characteristicName);
			if(characteristicID != null)
			{
				return finalSave(lotNumber, sampleNumber, date, testResult, labName, splitSampleNumber, splitTestResult, 
					splitLabName, remarks, index, contrState, testerID, splitTesterID);
			}
			else
			{
				return "Characterisitc Name: '" + characteristicName + "' was not found in the database, line: " + index.ToString() + "\n";
			}
		}

		//return lotID
		private string getLotID(string lotNumber)
		{
			// Lots are found by number together with the project, item and characteristic IDs, so
			// the same lot number under another item gets its own record. This call depends on the
			// ID fields set by the lookup chain, so it must run after the checks.
			LotClass lot = new LotClass();
			object lotID = lot.getLotID(lotNumber, projectID, itemID, characteristicID);
			if(lotID == null) //if it's not there, then insert it
			{
				lotID = lot.Insert(projectID, itemID, characteristicID, lotNumber);
			}
			return lotID.ToString();
		}

		//return labID
		private string getLabID(string labName)
		{
			// An empty lab name gives an empty ID without touching the database. This is the path
			// a blank Split Lab Name takes.
			if(labName.Trim().Length > 0)
			{
				LabClass lab = new LabClass();
				object labID = lab.getLabID(labName);
				if(labID == null) //if it's not there, then insert it
				{
					// A new lab is tied to the stateID field, which comes from the row at All Data
					// scope and otherwise holds the constructor's value.
					labID = lab.Insert(labName, stateID);
				}
				return labID.ToString();
			}
			else
				return "";
		}

		//return testerID
		private string getTesterID(string tester_ID, string labID)
		{
			// A blank tester ID gives an empty string without a lookup.
			if(tester_ID.Trim().Length > 0)
			{
				TesterIDClass testers = new TesterIDClass();
				// A tester is found by its ID text alone, not by lab. labID is used only when a
				// new tester has to be created.
				object testerID = testers.getTesterID(tester_ID);
				if(testerID == null) //if it's not there, then insert it
				{
					testerID = testers.Insert(labID, tester_ID);
				}
				return testerID.ToString();
			}
			else
				return "";
		}

		/// <summary>
		/// The order matters: lab IDs must exist before the testers are resolved, because a new
		/// tester is inserted under its lab's ID. Every ID is passed on as a string, and is empty
		/// where its column was blank.
		/// </summary>
		private string finalSave(string lotNumber, string sampleNumber, string date, 
			string testResult, string labName, string splitSampleNumber, string splitTestResult, 
			string splitLabName, string remarks, int index, int contrState, string tester_ID, 
			string splitTester_ID)
		{
			string lotID = getLotID(lotNumber);
			string labID = getLabID(labName);
			string splitLabID = getLabID(splitLabName);
			string testerID = getTesterID(tester_ID, labID);
			string splitTesterID = getTesterID(splitTester_ID, splitLabID);
			
			SampleClass samp = new SampleClass();
			samp.Insert(lotID, labID, splitLabID, sampleNumber, date, remarks, testResult,
				splitTestResult, splitSampleNumber, contrState, testerID, splitTesterID);

			// An empty string tells the chain and readLine that the row was saved.
			return "";
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			// Without an existing CSV file nothing is read: the dialog says so and stays open.
			if(!File.Exists(textBox1.Text) || new FileInfo(textBox1.Text).Extension.ToUpper().Trim() != ".CSV")
			{
				System.Windows.Forms.MessageBox.Show("Please choose an existing CSV file to import.", "Error reading file", 
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}
			// Assigning DialogResult on a modal form is what closes it once this handler returns.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			int totalChars = 0;
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// label6 is reused as status text, so the scope summary is gone once the import
			// starts.
			label6.Text = "File saving, please wait...";
			this.Enabled = false;
			label7.Text = "Import Progress: Reading File";
			Application.DoEvents();
            int index = 0; //this is used for the finalSave() process of the readLine() function.
			string loc = textBox1.Text;
			if(File.Exists(loc))
			{
				FileInfo fi = new FileInfo(loc);
				// The bar counts in bytes. int.Parse throws for a file longer than int.MaxValue
				// bytes.
				progressBar1.Maximum = int.Parse(fi.Length.ToString());
				if(fi.Extension.ToUpper().Trim() == ".CSV")
				{
					FileStream FS = null;
					bool didIt = false;
					try
					{
						// The file is opened and closed once only to test that it can be opened,
						// for example when it is not held open elsewhere. The rows are read
						// through a separate StreamReader.
						FS = new FileStream(loc, FileMode.Open);
					}
					catch(Exception ex)
					{
						System.Windows.Forms.MessageBox.Show("PWL Pay was not able to open the file. The file may already be open. Here is the error:\n\n" + ex.ToString());
						// didIt marks a failed open. It skips the Close on the null stream and
						// skips the reading below.
						didIt = true;
					}
					finally
					{
						if(!didIt)
						{
							FS.Close();
						}
					}
					if(!didIt)
					{
						StreamReader sr = new StreamReader(loc);
						// The first line is read up front. With the header box checked, it is
						// replaced by the second line, so the header is skipped and the first data
						// row gets index 1; otherwise the first row keeps index 0. An empty file
						// yields an empty string instead of null.
						string line = sr.ReadLine() ?? "";
						if(checkBox1.Checked)
						{
							line = sr.ReadLine() ?? "";
							// Only the line after the header is counted here. The header's
							// characters, or the first row's characters when there is no header,
							// are never added to totalChars.
							index++; totalChars += line.Length;
							// The percentage is rounded up: 150 of 1000 characters shows 15% and
							// 151 shows 16%. Line breaks are not part of line.Length, so the total
							// stays below the file length.
							label7.Text = "Import Progress: Reading File, characters read: " + totalChars.ToString() + " / " + fi.Length.ToString() + 
								"   (" + Math.Ceiling((double.Parse(totalChars.ToString())/double.Parse(fi.Length.ToString())*100)).ToString() + "% done)";
							progressBar1.Value = totalChars;
							Application.DoEvents();
						}
						// A blank first data row ends the import without reading the rest of the
						// file.
						if(line.Trim().Length > 0)
						{
							string error = readLine(line, index);
							if(error.Length > 0) //if there is an error, stop everything
							{
								this.Cursor = System.Windows.Forms.Cursors.Default;
								System.Windows.Forms.MessageBox.Show("The following error occured:\n\n" + error, "Error reading file", 
									System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
								// ReadToEnd leaves nothing more to read. Since this first row
								// failed before finalSave, no row has been saved.
								sr.ReadToEnd(); //to stop it from reading more lines
							}
							else
							{
								// Peek returns -1 at the end of the stream, and also right after
								// ReadToEnd, which is how an error ends this loop.
								while(sr.Peek() != -1)
								{
									index ++;
									// A blank line here is not skipped: it splits into one field
									// and fails the column count.
									line = sr.ReadLine();
									totalChars += line.Length;
									label7.Text = "Import Progress: Reading File, characters read: " + totalChars.ToString() + " / " + fi.Length.ToString() + 
										"   (" + Math.Ceiling((double.Parse(totalChars.ToString())/double.Parse(fi.Length.ToString())*100)).ToString() + "% done)";
									progressBar1.Value = totalChars;
									Application.DoEvents();
									error = readLine(line, index);
									if(error.Length > 0) //if there is an error, stop everything
									{
										this.Cursor = System.Windows.Forms.Cursors.Default;
										System.Windows.Forms.MessageBox.Show("The following error occured:\n\n" + error, "Error reading file", 
											System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
										// Rows before this one stay saved, because each was
										// written by its own finalSave call.
										sr.ReadToEnd(); //to stop it from reading more lines
									}
								}
							}
						}
						sr.Close();
					}
				}
			}
			// The form closes with OK after this handler whether or not the rows were imported,
			// unless no CSV file could be read (see above).
			this.Enabled = true;
		}
	}
}
