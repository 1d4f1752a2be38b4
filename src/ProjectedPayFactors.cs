/*
 * Shows a dialog with one row per characteristic, taken from the Name column of the table passed
 * in, and editable text cells for sample size, mean and standard deviation. On OK it parses every
 * row into three arrays kept in row order. It closes with DialogResult.OK only when every check
 * passes; a failed check shows a warning and leaves the dialog open for another try. After
 * ShowDialog returns OK, the caller reads the arrays and the flag through the getters; until the
 * first OK click the arrays are null.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PRIBELIO
{
	/// <summary>
	/// Takes, for the projected pay factors, the sample size of each characteristic of the item,
	/// and its mean and standard deviation; left empty, those come from all the project's lots.
	/// The arrays follow the row order of the characteristics given, as PayFactorReportTab reads
	/// them.
	/// </summary>
	public class ProjectedPayFactors : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Every column holds strings, so the grid accepts any text and the checks happen only in
		/// buttonOK_Click.
		/// </summary>
		private DataTable table = new DataTable("Projection");
		private int[] sampleSizes;
		private double[] means;
		private double[] stdevs;
		private bool riskInput;

		public ProjectedPayFactors(DataTable charsAdded)
		{
			InitializeComponent();
			table.Columns.Add("Characteristic", typeof(string)).ReadOnly = true;
			table.Columns.Add("Sample Size", typeof(string));
			table.Columns.Add("Mean", typeof(string));
			table.Columns.Add("Standard Deviation", typeof(string));
			foreach(DataRow c in charsAdded.Rows)
				table.Rows.Add(new object[] { c["Name"], "", "", "" });
			// With adding and deleting disabled, the row count stays equal to the characteristic
			// count, so array index i always matches row i of charsAdded.
			table.DefaultView.AllowNew = false;
			table.DefaultView.AllowDelete = false;
			dataGrid1.DataSource = table.DefaultView;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Size = new System.Drawing.Size(464, 32);
			this.label1.Text = "Type the sample size of each characteristic. Leave the mean and the standard deviation empty to take them from all the project's lots.";
			// 
			// dataGrid1
			// 
			this.dataGrid1.CaptionVisible = false;
			this.dataGrid1.DataMember = "";
			this.dataGrid1.Location = new System.Drawing.Point(8, 44);
			this.dataGrid1.Size = new System.Drawing.Size(464, 160);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(312, 212);
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(397, 212);
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			// 
			// ProjectedPayFactors
			// 
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(480, 243);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.dataGrid1, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProjectedPayFactors";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Projected Pay Factors";
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Every sample size must be a whole number; the means and standard deviations are typed
		/// for every characteristic or for none.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Commits the cell still being edited; without this, the last value typed would not
			// yet be in its row.
			BindingContext[table.DefaultView].EndCurrentEdit();
			int count = table.Rows.Count;
			// The arrays are rebuilt on each click, so a retry after a warning starts from fresh
			// values.
			sampleSizes = new int[count];
			means = new double[count];
			stdevs = new double[count];
			int typed = 0;
			for(int i = 0; i < count; i++)
			{
				DataRow row = table.Rows[i];
				string mean = row["Mean"].ToString().Trim();
				string stdev = row["Standard Deviation"].ToString().Trim();
				if(!int.TryParse(row["Sample Size"].ToString().Trim(), out sampleSizes[i]))
				{
					MessageBox.Show("Please type a whole number as the sample size of " + row["Characteristic"] + ".", "Projected Pay Factors", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// When both are empty, means[i] and stdevs[i] stay 0 and the row is not counted as
				// typed.
				if(mean.Length == 0 && stdev.Length == 0)
					continue;
				// A row with only one of the two values typed fails here as well.
				if(!double.TryParse(mean, out means[i]) || !double.TryParse(stdev, out stdevs[i]))
				{
					MessageBox.Show("Please type numbers as the mean and standard deviation of " + row["Characteristic"] + ", or leave both empty.", "Projected Pay Factors", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				typed++;
			}
			// Example: with three characteristics and two typed, typed=2 and count=3, so this
			// warns; typed of 0 or 3 passes.
			if(typed > 0 && typed < count)
			{
				MessageBox.Show("Please type the mean and standard deviation of every characteristic, or of none to take them from the project's lots.", "Projected Pay Factors", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// True only when every row has its own mean and standard deviation.
			riskInput = typed > 0;
			DialogResult = DialogResult.OK;
		}

		public int[] getSampleSizes()
		{
			return sampleSizes;
		}

		public double[] getMeans()
		{
			return means;
		}

		public double[] getStdevs()
		{
			return stdevs;
		}

		public bool getRiskInput()
		{
			return riskInput;
		}
	}
}
