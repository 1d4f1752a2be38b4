/*
 * Covers startup: the default database beside the executable is found and opened, Form1's
 * constructor reopens the shared connection, the Alpha registry value is read regardless of the
 * culture's decimal separator, and the Error dialog's answer changes when its link is clicked.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using Microsoft.Win32;
using PRIBELIO;
using Xunit;

namespace PribeLio.Tests
{
	public class StartTests
	{
		[Fact]
		public void DefaultDatabaseBesideTheExeIsFoundAndOpenedByForm1()
		{
			string expected = TestDb.DefaultPath;
			TestDb.Open();
			AssemblyDirectory dir = new AssemblyDirectory();
			// Normalising the separators lets the comparison hold on any platform.
			Assert.Equal(expected, dir.getDirectory().Replace('\\', Path.DirectorySeparatorChar));
			Assert.True(dir.testConnection());

			// The connection is closed first, so the assertion shows that Form1's constructor
			// opened it.
			Form1.connection.Close();
			using (Form1 form = new Form1())
				Assert.Equal(ConnectionState.Open, Form1.connection.State);
		}

		[Fact]
		public void AlphaStoredWithAPointIsReadUnderACommaCulture()
		{
			TestDb.Open();
			Registry.LocalMachine.CreateSubKey("Software\\PRIBELIO\\").SetValue("Alpha", "0.05");
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// de-DE uses a comma as its decimal separator, so a culture-bound parse of "0.05"
			// would not give 0.05.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				Assert.Equal(0.05, new AssemblyDirectory().getAlpha());
			}
			finally
			{
				// The thread's culture is restored even when the assertion fails, so other tests
				// keep their culture.
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Fact]
		public void ErrorAnswersRestartUnlessClosed()
		{
			using (Error error = new Error("boom"))
			{
				// Before any link is clicked, the answer is true.
				Assert.True(error.getAnswer());
				typeof(Error).GetMethod("linkLabel3_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(error, new object[] { null, null });
				Assert.False(error.getAnswer());
			}
		}
	}
}
