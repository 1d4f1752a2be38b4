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
		public static OleDbConnection connection = new OleDbConnection();

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuFile;
		private System.Windows.Forms.MenuItem menuExit;
		private System.Windows.Forms.MenuItem menuTools;
		private System.Windows.Forms.MenuItem menuDatabaseOptions;
		private System.Windows.Forms.MenuItem menuLocateDatabase;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.ComponentModel.Container components = null;

		public Form1()
		{
			InitializeComponent();
			openConnection();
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
			connection.Close();
			connection.ConnectionString = dir.getConnectionString();
			connection.Open();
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
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuFile = new System.Windows.Forms.MenuItem();
			this.menuExit = new System.Windows.Forms.MenuItem();
			this.menuTools = new System.Windows.Forms.MenuItem();
			this.menuDatabaseOptions = new System.Windows.Forms.MenuItem();
			this.menuLocateDatabase = new System.Windows.Forms.MenuItem();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuFile,
																					  this.menuTools});
			// 
			// menuFile
			// 
			this.menuFile.Text = "&File";
			this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuExit});
			this.menuExit.Text = "E&xit";
			this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
			// 
			// menuTools
			// 
			this.menuTools.Text = "&Tools";
			this.menuTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuDatabaseOptions});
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
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1000, 700);
			this.Controls.Add(this.tabControl1);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PribeLio";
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
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
			try
			{
				Application.Run(new Form1());
			}
			catch(Exception ex)
			{
				Application_ThreadException(null, new System.Threading.ThreadExceptionEventArgs(ex));
			}
		}

		private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			Error error = new Error(e.Exception.ToString());
			error.ShowDialog();
			if(!error.getAnswer())
				Application.Exit();
		}

		private void menuExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Stores the chosen .mdb as the database to use (see AssemblyDirectory) and reconnects.
		/// </summary>
		private void menuLocateDatabase_Click(object sender, System.EventArgs e)
		{
			if(openFileDialog1.ShowDialog() != DialogResult.OK)
				return;
			RegistryKey appkey = Registry.LocalMachine.CreateSubKey("Software\\PRIBELIO\\");
			appkey.SetValue("Database Location", openFileDialog1.FileName);
			appkey.SetValue("Use default", false);
			openConnection();
		}
	}
}
