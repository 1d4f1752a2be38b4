extern alias pribelio;
using System;
using System.IO;
using Mono.Data.Sqlite;
using PRIBELIO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PribeLio.Tests
{
	/// <summary>
	/// Databases made from the schema, and a registry of the tests' own.
	/// </summary>
	public static class TestDb
	{
		static TestDb()
		{
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "pribelio-registry-" + Guid.NewGuid()));
		}

		public static string Folder
		{
			get { return AppDomain.CurrentDomain.BaseDirectory; }
		}

		public static void Create(string path)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.Delete(path);
			using (SqliteConnection c = new SqliteConnection("Data Source=" + path))
			{
				c.Open();
				using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(Path.Combine(Folder, "Database.sql")), c))
					cmd.ExecuteNonQuery();
			}
		}

		/// <summary>The default database beside PribeLio.exe, which Form1 opens at its start.</summary>
		public static string DefaultPath
		{
			get { return Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "Database Files") + Path.DirectorySeparatorChar + "Database.mdb"; }
		}

		/// <summary>Makes the default database new and empty and points Form1.connection at it.</summary>
		public static void Open()
		{
			string path = DefaultPath;
			Form1.connection.Close();
			Create(path);
			Form1.connection.ConnectionString = "Data Source=\"" + path + "\"";
			Form1.connection.Open();
		}

		/// <summary>Runs SQL on the open database, for input the tests make.</summary>
		public static void Exec(string sql)
		{
			new pribelio::System.Data.OleDb.OleDbCommand(sql, Form1.connection).ExecuteNonQuery();
		}
	}
}
