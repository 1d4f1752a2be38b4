using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Microsoft.Win32;

namespace PRIBELIO
{
	/// <summary>
	/// Locates the database and reads the application settings from the registry.
	/// </summary>
	public class AssemblyDirectory
	{
		/// <summary>
		/// Holds the full path to the .mdb file, not a folder.
		/// </summary>
		private string directory;
		private bool orderCharsByName = true;
		private bool normalityCheck = true;
		/// <summary>
		/// Kept as an object because the registry stores it as a string. getAlpha parses it.
		/// </summary>
		private object alpha = 0.05;
		private OleDbConnection oleDbConnection1 = new System.Data.OleDb.OleDbConnection();

		public AssemblyDirectory()
		{
			// CreateSubKey opens the key, creating it if missing, so the settings below can be read
			// or written. A user without administrative rights may not create or write it (Windows
			// throws UnauthorizedAccessException, Mono SecurityException): the settings are then
			// only read, and with no key the defaults below hold.
			RegistryKey appkey;
			try
			{
				appkey = Registry.LocalMachine.CreateSubKey("Software\\PRIBELIO\\");
			}
			catch(Exception)
			{
				appkey = Registry.LocalMachine.OpenSubKey("Software\\PRIBELIO\\");
			}
			if(appkey != null)
			{
				object pathObj = appkey.GetValue("Database Location");
				object defaultObj = appkey.GetValue("Use default");				
				object normalityObj = appkey.GetValue("Normality Check");
				object orderObj = appkey.GetValue("Char Order");
				alpha = appkey.GetValue("Alpha");
				if(alpha == null)
				{
					// On first run the default is written back, so later runs read it from the
					// registry.
					appkey.SetValue("Alpha", "0.05");
					alpha = 0.05;
				}
				// The stored path is used only when "Use default" is present and parses to false.
				// Otherwise the bundled database is chosen.
				if(pathObj != null && defaultObj != null && !bool.Parse(defaultObj.ToString())) 
				{
					directory = pathObj.ToString();
				} 
				else 
				{
					// Locate the default database
					directory = Assembly.GetExecutingAssembly().Location + "Database Files\\Database.mdb";					
					// Location is the full path of the executable, so the exe name is cut out of
					// the joined string. For example, C:\App\PribeLio.exeDatabase Files\Database.mdb
					// becomes C:\App\Database Files\Database.mdb. This requires the file name to
					// be exactly "PribeLio.exe", because IndexOf is case-sensitive and a -1 would
					// make Remove throw.
					int i = directory.IndexOf("PribeLio.exe");					
					directory = directory.Remove(i, 12);
				}				
				
				if(normalityObj != null)
					normalityCheck = bool.Parse(normalityObj.ToString());
				if(orderObj != null)
					orderCharsByName = bool.Parse(orderObj.ToString());
				appkey.Close();
			}
			// An empty stored path, or no key to read, triggers this fallback here.
			if(directory == null || directory == "") 
			{
				directory = Assembly.GetExecutingAssembly().Location + "Database Files\\Database.mdb";					
				int i = directory.IndexOf("PribeLio.exe");					
				directory = directory.Remove(i, 12);				
			}
			// Build the connectionstring
			oleDbConnection1.ConnectionString = 
				"Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;" + 
				"Jet OLEDB:Database Locking Mode=1;Data Source=\"" + directory + "\";Jet OLEDB:Engine Type=5;" +
				"Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;" + 
				"persist security info=False;Extended Properties=;Mode=Share Deny None;Jet OLEDB:Encrypt Database=False;" +  						
				"Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;" +
				"User ID=Admin;Jet OLEDB:Global Bulk Transactions=1";			
		}

		public bool CurrentThemeIsClassic()
		{
			try 
			{
				// Any failure here, such as a missing key or value, is caught and reported as not
				// classic.
				RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\ThemeManager");
				object val = key.GetValue("ThemeActive");			
				key.Close();
				if(int.Parse(val.ToString()) == 0)
					return true;				
			} 
			catch
			{
			}
			return false;
		}

		public bool CurrentInputLanguage()
		{
			if(System.Windows.Forms.InputLanguage.CurrentInputLanguage.LayoutName.ToString() != "US")			
				return false;			
			return true;
		}

		public string getDirectory()
		{
			return directory;
		}

		/// <summary>
		/// Falls back to 0.05 when no value is stored. The stored string is written with a point
		/// ("0.05"), so it is read in the invariant culture.
		/// </summary>
		public double getAlpha()
		{
			if(alpha != null)
				return Convert.ToDouble(alpha, System.Globalization.CultureInfo.InvariantCulture);
			return 0.05;
		}

		public bool showNormalityCheck()
		{		
			return normalityCheck;
		}

		public bool orderCharsByTheName()
		{
			return orderCharsByName;
		}

		public string getConnectionString()
		{
			return "Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;" + 
				"Jet OLEDB:Database Locking Mode=1;Data Source=\"" + directory + "\";Jet OLEDB:Engine Type=5;" +
				"Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;" + 
				"persist security info=False;Extended Properties=;Mode=Share Deny None;Jet OLEDB:Encrypt Database=False;" +  						
				"Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;" +
				"User ID=Admin;Jet OLEDB:Global Bulk Transactions=1";
		}

		/// <summary>
		/// Opens the connection only as a test and always closes it in finally. The method returns
		/// false after switching to the default database, so a caller has to test again to confirm
		/// it.
		/// </summary>
		public bool testConnection()
		{
			try 
			{
				oleDbConnection1.Open();
			} 
			catch(Exception) 
			{
				DialogResult result =  MessageBox.Show("PWL Pay was not able to locate the database or there was a problem with the database format. Would you like to use the default database?", 
					"Error with database", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
				if(result == DialogResult.Yes) 
				{
					directory = Assembly.GetExecutingAssembly().Location + "Database Files\\Database.mdb";					
					int i = directory.IndexOf("PribeLio.exe");					
					directory = directory.Remove(i, 12);				
					// Save Database to Registry; without administrative rights it can't be saved,
					// and only this test opens the default database.
					RegistryKey appkey = null;
					try
					{
						appkey = Registry.LocalMachine.CreateSubKey("Software\\PRIBELIO\\");
					}
					catch(Exception)
					{
					}
					
					if(appkey != null) 
					{
						appkey.SetValue("Use default", true);
						appkey.SetValue("Database Location", directory);
						appkey.SetValue("Alpha", "0.05");
						appkey.Close();
					}
													
					oleDbConnection1.ConnectionString = 
						"Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;" + 
						"Jet OLEDB:Database Locking Mode=1;Data Source=\"" + directory + "\";Jet OLEDB:Engine Type=5;" +
						"Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;" + 
						"persist security info=False;Extended Properties=;Mode=Share Deny None;Jet OLEDB:Encrypt Database=False;" +  						
						"Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;" +
						"User ID=Admin;Jet OLEDB:Global Bulk Transactions=1";

					try 
					{
						oleDbConnection1.Open();
					}
					catch(Exception)
					{
						MessageBox.Show("Error trying to open default database!!!");
					}
					finally
					{
						try 
						{
							oleDbConnection1.Close();
						} 
						catch(Exception)
						{
						}
					}							
					return false;
				} 
				else 
				{
					MessageBox.Show("PribeLio was not able to locate the database. Please go to Tools -> Database Options -> Locate Database to select a database to use." + 
						"\n\nConnection String:\n" + oleDbConnection1.ConnectionString, 
						"Database connection failed.", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}				
			} 
			finally
			{
				try 
				{
					oleDbConnection1.Close();
				} 
				catch(Exception)
				{
				}
			}
			return true;
		}

	}
}
