/*
 * Exercises the Test Results screen, the Save of its grid, and the CSV import and export forms
 * against a seeded Ohio database. Seed fixes the IDs the tests pass to the forms. Grid opens a
 * fresh screen to read back what was saved, and Import writes a temporary CSV and presses the
 * import button. The export test builds a sorted key for each row (project, characteristic, lot
 * and sample), so scopes are compared without depending on row order.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PRIBELIO;
using Xunit;

namespace PribeLio.Tests
{
	/// <summary>The Test Results screen, its grid's Save, and the CSV import and export forms.</summary>
	public class TestResultTests
	{
		const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;
		/// <summary>
		/// Import reads lines in this column order, and export writes this header as its first
		/// line.
		/// </summary>
		const string Header = "State / Agency,Contract Number,Project Name,Project Number,Item Number,Characteristic Name,Lot Number,Sample Number,Date,Test Result,Contractor/Owner,Lab Name,Tester ID,Split Sample Number,Split Test Result,Split Lab Name,Split Tester ID,Remarks";

		static object Call(object o, string method, params object[] args)
		{
			return o.GetType().GetMethod(method, Any).Invoke(o, args);
		}

		static T Get<T>(object o, string field)
		{
			return (T)o.GetType().GetField(field, Any).GetValue(o);
		}

		/// <summary>Ohio, contract C-1 with projects Bridge (1) and Road (2), item 401 with Density (1) and Air (2).</summary>
		static void Seed()
		{
			TestDb.Open();
			TestDb.Exec("INSERT INTO States ([State Name], Added) VALUES ('Ohio', 1)");
			TestDb.Exec("INSERT INTO Contract ([Contract Number], StateID) VALUES ('C-1', 1), ('C-2', 1)");
			TestDb.Exec("INSERT INTO Item ([Item Number], StateID) VALUES ('401', 1)");
			TestDb.Exec("INSERT INTO Characteristic (Name, StateID) VALUES ('Density', 1), ('Air', 1)");
			TestDb.Exec("INSERT INTO ItemChar (ItemID, CharacteristicID) VALUES (1, 1), (1, 2)");
			TestDb.Exec("INSERT INTO Project ([Project Name], [Project Number], StateID) VALUES ('Bridge', 'P1', 1), ('Road', 'P2', 1)");
			TestDb.Exec("INSERT INTO ContractProject (ContractID, ProjectID) VALUES (1, 1), (1, 2)");
			// Both projects carry both characteristics of item 401, so every export scope has rows
			// to choose from.
			TestDb.Exec("INSERT INTO PIC (ProjectID, ItemID, CharacteristicID) VALUES (1, 1, 1), (1, 1, 2), (2, 1, 1), (2, 1, 2)");
			TestDb.Exec("INSERT INTO Lab ([Lab Name], StateID) VALUES ('Lab A', 1)");
		}

		/// <summary>The grid's rows of Bridge / 401 / Density as a reopened screen shows them.</summary>
		static DataTable Grid()
		{
			// A new screen for project 1, item 1 and characteristic 1 loads its table from the
			// database, showing only what was saved.
			using (TestResult screen = new TestResult(1, 1, 1, new CharacteristicClass().Select(1)))
				return Get<DataTable>(screen, "table");
		}

		static ImportTestResults Import(string[] lines)
		{
			// A Guid in the name keeps each test's file apart.
			string path = Path.Combine(Path.GetTempPath(), "pribelio-import-" + Guid.NewGuid() + ".csv");
			File.WriteAllLines(path, lines);
			ImportTestResults import = new ImportTestResults(1, 1, 1, 1);
			Get<ComboBox>(import, "comboBox1").SelectedIndex = 0;
			Get<TextBox>(import, "textBox1").Text = path;
			Call(import, "button2_Click", null, EventArgs.Empty);
			// The form is returned undisposed, and callers dispose it.
			return import;
		}

		[Fact]
		public void KeystrokeEnablesSaveAndTypedSamplesComeBackAfterReopening()
		{
			Seed();
			using (TestResult screen = new TestResult(1, 1, 1, new CharacteristicClass().Select(1)))
			{
				Button save = Get<Button>(screen, "buttonSave");
				// Save starts disabled until something is typed.
				Assert.False(save.Enabled);
				Message m = new Message();
				// A digit keystroke passed to the grid's ProcessCmdKey is enough to enable Save.
				typeof(TestResultGrid).GetMethod("ProcessCmdKey", Any).Invoke(Get<TestResultGrid>(screen, "testResultGrid1"), new object[] { m, Keys.D7 });
				Assert.True(save.Enabled);

				// Twelve values fill the grid's first twelve columns in order, and the split lab
				// "Lab New" is not among the seeded labs.
				Get<DataTable>(screen, "table").Rows.Add("L1", "S1", new DateTime(2024, 5, 2), 97.5, "0", "Lab A", "T-9", "SS1", 96.0, "Lab New", null, "first");
				Call(screen, "buttonSave_Click", null, EventArgs.Empty);
				Assert.False(save.Enabled);
				Get<DataTable>(screen, "table").Rows[0]["Test Result"] = 98.0;
				// The second save changes the same row, and the Single below proves that no second
				// row was added.
				Call(screen, "buttonSave_Click", null, EventArgs.Empty);
			}
			DataRow row = Grid().Rows.Cast<DataRow>().Single();
			Assert.Equal(new object[] { "L1", "S1", new DateTime(2024, 5, 2), 98.0, "0", "Lab A", "T-9", "SS1", 96.0, "Lab New", DBNull.Value, "first" },
				row.ItemArray.Take(12).ToArray());
			// The new tester T-9, typed with Lab A, is stored under LabID 1, the seeded lab.
			Assert.Equal(1, new TesterIDClass().Select(new TesterIDClass().getTesterID("T-9")).Rows[0]["LabID"]);
		}

		[Fact]
		public void ImportedRowsShowInTheGridAndAnUnknownLabIsAdded()
		{
			Seed();
			// S2 has an empty date and is marked Owner, and S3 names the unseeded "Lab New".
			Import(new[] { Header,
				"Ohio,C-1,Bridge,P1,401,Density,L1,S1,2024-05-02,97.5,Contractor,Lab A,T-1,,,,,first",
				"Ohio,C-1,Bridge,P1,401,Density,L1,S2,,96,Owner,Lab A,,,,,,",
				"Ohio,C-1,Bridge,P1,401,Density,L2,S3,2024-05-03,95,Contractor,Lab New,T-2,SS3,94.5,Lab A,," }).Dispose();
			DataTable grid = Grid();
			Assert.Equal(new[] { "S1", "S2", "S3" }, grid.Rows.Cast<DataRow>().Select(r => r["Sample Number"].ToString()).ToArray());
			// The empty date is stored as DBNull.
			Assert.Equal(DBNull.Value, grid.Rows[1]["SampleDate"]);
			// The Owner row comes back with "1" in ContrStateID.
			Assert.Equal("1", grid.Rows[1]["ContrStateID"]);
			Assert.Equal(new object[] { "L2", "Lab New", "T-2", "SS3", 94.5, "Lab A" },
				new[] { "Lot Number", "Lab Name", "TesterID", "Split Sample Number", "Split Result", "Split Lab Name" }.Select(c => grid.Rows[2][c]).ToArray());
		}

		[Fact]
		public void ImportRefusesAWrongContractorOwnerAndAProjectNotOnTheContract()
		{
			Seed();
			using (ImportTestResults import = new ImportTestResults(1, 1, 1, 1))
			{
				Get<ComboBox>(import, "comboBox1").SelectedIndex = 0;
				// readLine returns an error string ending in the line number and a newline,
				// instead of throwing.
				Assert.Equal("'Both' is not valid for the Contractor/Owner. Must be either 'Contractor' or 'Owner' on line: 1\n",
					Call(import, "readLine", "Ohio,C-1,Bridge,P1,401,Density,L1,S1,,97.5,Both,Lab A,,,,,,", 1));
				// C-2 has no ContractProject rows, so Road cannot be matched to it.
				Assert.Equal("There was not relationship found between Contract: C-2 and (Project Name: Road, Project Number: P2), line: 2\n",
					Call(import, "readLine", "Ohio,C-2,Road,P2,401,Density,L1,S1,,97.5,Owner,Lab A,,,,,,", 2));
			}
			// Neither refused line left a lot or sample behind.
			Assert.Empty(new LotClass().Select().Rows);
			Assert.Empty(new SampleClass().SelectByLotID(new LotClass().Select()).Rows);
		}

		[Fact]
		public void ExportWritesEachScopeAndImportReadsItBack()
		{
			Seed();
			LotClass lots = new LotClass();
			SampleClass samples = new SampleClass();
			// There are two lots on Bridge (Density and Air) and one on Road.
			object bridgeDensity = lots.Insert(1, 1, 1, "L1"), bridgeAir = lots.Insert(1, 1, 2, "A1"), roadDensity = lots.Insert(2, 1, 1, "R1");
			// S1 is given no date.
			samples.Insert(bridgeDensity, 1, null, "S1", null, "no date", 97.5, null, null, 0, null, null);
			samples.Insert(bridgeDensity, 1, null, "S2", new DateTime(2024, 5, 2), null, 96, 95, "SS2", 1, null, null);
			samples.Insert(bridgeAir, 1, null, "S1", new DateTime(2024, 5, 3), null, 5.5, null, null, 0, null, null);
			samples.Insert(roadDensity, 1, null, "S9", new DateTime(2024, 5, 4), null, 99, null, null, 0, null, null);

			string folder = Path.Combine(Path.GetTempPath(), "pribelio-export-" + Guid.NewGuid());
			Directory.CreateDirectory(folder);
			// Each run shows a new form, picks the scope by index, writes folder\name.csv, and
			// closes the Loading window it opened.
			Func<int, string, string[]> export = (scope, name) =>
			{
				using (ExportTestResults form = new ExportTestResults(1, 1, 1, 1))
				{
					form.Show();
					Get<ComboBox>(form, "comboBox1").SelectedIndex = scope;
					Get<TextBox>(form, "textBox1").Text = folder;
					Get<TextBox>(form, "textBox2").Text = name;
					Call(form, "button2_Click", null, EventArgs.Empty);
					Get<Loading>(form, "load").Close();
				}
				return File.ReadAllLines(folder + "\\" + name + ".csv");
			};
			// Project, characteristic, lot and sample of each row.
			Func<string[], string[]> keys = lines => lines.Skip(1).Select(l => string.Join(" ",
				l.Split(',').Where((c, i) => i == 2 || i == 5 || i == 6 || i == 7).Select(c => c.Trim('=', '"')))).OrderBy(k => k).ToArray();

			// Sorted keys for all four samples; the scope checks below take slices of this array.
			string[] all = { "Bridge Air A1 S1", "Bridge Density L1 S1", "Bridge Density L1 S2", "Road Density R1 S9" };
			string[] first = export(0, "all");
			Assert.Equal(Header, first[0]);
			Assert.Equal(all, keys(first));
			Assert.Equal(all, keys(export(1, "state")));
			Assert.Equal(all, keys(export(2, "contract")));
			// Project and item scopes keep only Bridge's three rows, and the characteristic scope
			// keeps only Bridge's two Density rows.
			Assert.Equal(all.Take(3), keys(export(3, "project")));
			Assert.Equal(all.Take(3), keys(export(4, "item")));
			Assert.Equal(all.Skip(1).Take(2), keys(export(5, "characteristic")));

			// Only the samples are deleted, so the lots remain for the import to reuse.
			TestDb.Exec("DELETE FROM Sample");
			Import(first).Dispose();
			// A second full export must match the first line for line.
			Assert.Equal(first, export(0, "again"));
		}
	}
}
