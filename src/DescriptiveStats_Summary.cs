using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PRIBELIO
{
	/// <summary>
	/// One characteristic's rows of the descriptive statistics (one per lot here, one per sample in
	/// DescriptiveStats_Detail) shown in a grid. When the page comes to the front its totals go to
	/// the parent's Total Statistics box.
	/// </summary>
	public class DescriptiveStats_Summary : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.DataGridView dataGridView1;
		private DataTable table;
		private DescriptiveStats parent;
		private string name = "", stateName = "", testType = "", itemNumber = "";
		private double mean, stdev, skew, kurt;
		private int count;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// An empty control whose table holds the 13 columns that DescriptiveStats fills.
		/// </summary>
		public DescriptiveStats_Summary()
		{
			InitializeComponent();

			table = new DataTable();
			table.Columns.AddRange(new DataColumn[] {
				new DataColumn("Contract Number"), new DataColumn("Project"), new DataColumn("Lot Number"),
				new DataColumn("Sample Number"), new DataColumn("Date"), new DataColumn("Test Result"),
				new DataColumn("Lot Mean"), new DataColumn("Lot Stdev"), new DataColumn("Project Mean"),
				new DataColumn("Project Stdev"), new DataColumn("Contract Mean"), new DataColumn("Contract Stdev"),
				new DataColumn("Sample Size")});
		}

		public DescriptiveStats_Summary(DescriptiveStats _parent, string _name, double _mean, double _stdev, double _skew, double _kurt, int _count, string _stateName, string _testType, string _itemNumber) : this()
		{
			parent = _parent;
			name = _name;
			mean = _mean;
			stdev = _stdev;
			skew = _skew;
			kurt = _kurt;
			count = _count;
			stateName = _stateName;
			testType = _testType;
			itemNumber = _itemNumber;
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dataGridView1.Location = new System.Drawing.Point(0, 0);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.Size = new System.Drawing.Size(826, 448);
			this.dataGridView1.TabIndex = 0;
			// 
			// DescriptiveStats_Summary
			// 
			this.Controls.Add(this.dataGridView1);
			this.Name = "DescriptiveStats_Summary";
			this.Size = new System.Drawing.Size(826, 448);
			this.VisibleChanged += new System.EventHandler(this.DescriptiveStats_Summary_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public DataTable getTable()
		{
			return table;
		}

		public void setTable(DataTable _table)
		{
			table = _table;
			dataGridView1.DataSource = table;
		}

		/// <summary>
		/// Writes the totals and then the table as CSV; append adds to an existing file.
		/// </summary>
		public void saveData(string fileName, bool append)
		{
			StreamWriter file = new StreamWriter(fileName, append);
			file.WriteLine("State/Agency:," + stateName + ",Test Type:," + testType + ",,Total Mean:," + mean + ",Total Skewness:," + skew + ",Sample Size:," + count);
			file.WriteLine("Item Number:," + itemNumber + ",Characteristic:," + name + ",,Total Stdev:," + stdev + ",Total Kurtosis:," + kurt);
			file.WriteLine();
			string line = "";
			for(int i = 0; i < table.Columns.Count; i++)
			{
				line += (i > 0 ? "," : "") + table.Columns[i].ColumnName;
			}
			file.WriteLine(line);
			for(int r = 0; r < table.Rows.Count; r++)
			{
				file.WriteLine(String.Join(",", table.Rows[r].ItemArray));
			}
			file.Close();
		}

		private void DescriptiveStats_Summary_VisibleChanged(object sender, System.EventArgs e)
		{
			// The page brought to the front shows its totals in the parent's Total Statistics box.
			if(Visible)
			{
				showTotals();
			}
		}

		public void showTotals()
		{
			if(parent != null)
			{
				parent.setTotalStats(name, mean, stdev, skew, kurt, count);
			}
		}
	}
}
