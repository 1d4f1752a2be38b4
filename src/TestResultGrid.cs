/*
 * Extends a DataGrid so that its owning TestResult is told about pending edits when the user
 * presses a key that could change cell text. setParent must be called with that TestResult first,
 * because ProcessCmdKey forwards each matching key to it through activateSave. The key itself is
 * never consumed: after the notice, handling falls through to the base grid, so editing goes on as
 * normal.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PRIBELIO
{
	/// <summary>
	/// Data grid that enables saving when the user edits a test result.
	/// </summary>
	public class TestResultGrid : System.Windows.Forms.DataGrid
	{
		private const int WM_KEYDOWN = 0x100;
		/// <summary>
		/// The TestResult that receives edit notices; it stays null until setParent is called.
		/// </summary>
		private TestResult test;
		private System.Windows.Forms.DataGrid dataGrid1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public TestResultGrid()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Must run before the user types in the grid. Otherwise the first matching key reaches
		/// activateSave while test is still null, and the call throws a NullReferenceException.
		/// </summary>
		public void setParent(TestResult _test) {
			test = _test;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
		private void InitializeComponent() {
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// dataGrid1
			// 
			this.dataGrid1.DataMember = "";
			this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid1.Location = new System.Drawing.Point(67, 20);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.TabIndex = 0;
			this.Size = new System.Drawing.Size(848, 448);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}

		/// <summary>
		/// Runs once per matching key press, so a single edit can send the notice many times.
		/// </summary>
		private void activateSave() {
			test.activateSave();
		}
		#endregion

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDown(e);
		}
		
		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			
		return base.ProcessKeyPreview(ref m);
		}

		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			// keyData includes modifier bits, so only unmodified keys match here. For example,
			// Shift+A arrives as Keys.A | Keys.Shift, matches no case, and does not call
			// activateSave.
			switch (keyData)
				{
				case System.Windows.Forms.Keys.Delete:
				case System.Windows.Forms.Keys.A:
				case System.Windows.Forms.Keys.B:
				case System.Windows.Forms.Keys.C:
				case System.Windows.Forms.Keys.D:
				case System.Windows.Forms.Keys.E:
				case System.Windows.Forms.Keys.F:
				case System.Windows.Forms.Keys.G:
				case System.Windows.Forms.Keys.H:
				case System.Windows.Forms.Keys.I:
				case System.Windows.Forms.Keys.J:
				case System.Windows.Forms.Keys.K:
				case System.Windows.Forms.Keys.L:
				case System.Windows.Forms.Keys.M:
				case System.Windows.Forms.Keys.N:
				case System.Windows.Forms.Keys.O:
				case System.Windows.Forms.Keys.P:
				case System.Windows.Forms.Keys.Q:
				case System.Windows.Forms.Keys.R:
				case System.Windows.Forms.Keys.S:
				case System.Windows.Forms.Keys.T:
				case System.Windows.Forms.Keys.U:
				case System.Windows.Forms.Keys.V:
				case System.Windows.Forms.Keys.W:
				case System.Windows.Forms.Keys.X:
				case System.Windows.Forms.Keys.Y:
				case System.Windows.Forms.Keys.Z:
				case System.Windows.Forms.Keys.NumPad0:
				case System.Windows.Forms.Keys.NumPad1:
				case System.Windows.Forms.Keys.NumPad2:
				case System.Windows.Forms.Keys.NumPad3:
				case System.Windows.Forms.Keys.NumPad4:
				case System.Windows.Forms.Keys.NumPad5:
				case System.Windows.Forms.Keys.NumPad6:
				case System.Windows.Forms.Keys.NumPad7:
				case System.Windows.Forms.Keys.NumPad8:
				case System.Windows.Forms.Keys.NumPad9:
				case System.Windows.Forms.Keys.D0:
				case System.Windows.Forms.Keys.D1:
				case System.Windows.Forms.Keys.D2:
				case System.Windows.Forms.Keys.D3:
				case System.Windows.Forms.Keys.D4:
				case System.Windows.Forms.Keys.D5:
				case System.Windows.Forms.Keys.D6:
				case System.Windows.Forms.Keys.D7:
				case System.Windows.Forms.Keys.D8:
				case System.Windows.Forms.Keys.D9: 
					activateSave();
					break;
				}
			// Always returns the base result, so the grid still handles every key, whether it
			// matched a case or not.
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void checkDate() {
		}

		private void TestResultGrid_Load(object sender, System.EventArgs e)
		{
			
		}


	}
}
