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
	/// <summary>Descriptive statistics of a project with characteristics A and B.</summary>
	public class DescriptiveStatsTests
	{
		static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>
		/// Contractor results A: lot 1 = 1, 2; lot 2 = 3, 6. B: lot 1 = 2, 4; lot 2 = 7, 5 (same sample
		/// numbers, so the pairs are (1,2) (2,4) (3,7) (6,5)). Owner samples of lot 1 pair (5,7) (6,6) (7,5).
		/// </summary>
		static DescriptiveStats Open()
		{
			MakeData();
			return new DescriptiveStats(1, new ContractClass().SelectByContractID(new object[] { 1 }), new ProjectClass().Select(1), 1,
				new CharacteristicClass().SelectCharAdded(1), false, "");
		}

		static void MakeData()
		{
			TestDb.Open();
			TestDb.Exec("INSERT INTO States ([State Name], Added) VALUES ('Ohio', 1)");
			TestDb.Exec("INSERT INTO Contract ([Contract Number], StateID) VALUES ('C-1', 1)");
			TestDb.Exec("INSERT INTO Project ([Project Name], [Project Number], StateID) VALUES ('Bridge', 'P1', 1)");
			TestDb.Exec("INSERT INTO ContractProject VALUES (1, 1)");
			TestDb.Exec("INSERT INTO Item ([Item Number], StateID) VALUES ('401', 1)");
			TestDb.Exec("INSERT INTO Characteristic (Name, StateID) VALUES ('A', 1), ('B', 1)");
			TestDb.Exec("INSERT INTO ItemChar (ItemID, CharacteristicID) VALUES (1, 1), (1, 2)");
			TestDb.Exec("INSERT INTO Lot (ProjectID, ItemID, CharacteristicID, [Lot Number]) VALUES (1, 1, 1, '1'), (1, 1, 1, '2'), (1, 1, 2, '1'), (1, 1, 2, '2')");
			TestDb.Exec("INSERT INTO Sample (LotID, [Sample Number], TestResult, ContrStateID) VALUES " +
				"(1, '1', 1, 0), (1, '2', 2, 0), (2, '1', 3, 0), (2, '2', 6, 0), (3, '1', 2, 0), (3, '2', 4, 0), (4, '1', 7, 0), (4, '2', 5, 0), " +
				"(1, '11', 5, 1), (1, '12', 6, 1), (1, '13', 7, 1), (3, '11', 7, 1), (3, '12', 6, 1), (3, '13', 5, 1)");
		}

		[Fact]
		public void SummaryAndDetailShowLotAndTotalFigures()
		{
			using (DescriptiveStats stats = Open())
			using (Form form = new Form())
			{
				DataTable summary = ((DescriptiveStats_Summary)Field<TabControl>(stats, "summaryStatsTab").TabPages[0].Controls[0]).getTable();
				Assert.Equal(2, summary.Rows.Count);
				Assert.Equal(new object[] { "C-1", "Bridge / P1", "1", "", "", "", "1.5", "0.70711", "3", "2.16025", "3", "2.16025", "2" },
					Array.ConvertAll(summary.Rows[0].ItemArray, v => (object)v.ToString()));
				Assert.Equal("4.5", summary.Rows[1]["Lot Mean"]);
				Assert.Equal(4, ((DescriptiveStats_Detail)Field<TabControl>(stats, "detailedStatsTab").TabPages[0].Controls[0]).getTable().Rows.Count);

				// Brought to the front, page A gives its totals: mean 3, sd sqrt(14/3), skew (4/6)*18/sd^3, kurtosis 1.5.
				form.Controls.Add(stats);
				form.Show();
				Application.DoEvents();
				Assert.Equal("Total Statistics for characteristic: A", Field<GroupBox>(stats, "groupBox1").Text);
				Assert.Equal(new[] { "3", Math.Round(Math.Sqrt(14 / 3.0), 5).ToString(), Math.Round(12 / Math.Pow(14 / 3.0, 1.5), 5).ToString(), "1.5" },
					new[] { "label7", "label8", "label16", "label12" }.Select(l => Field<Label>(stats, l).Text));
			}
		}

		[Fact]
		public void TotalsFollowTheCategoryWhileTheCorrelationPageIsInFront()
		{
			MakeData();
			TestDb.Exec("INSERT INTO PIC (ProjectID, ItemID, CharacteristicID) VALUES (1, 1, 1), (1, 1, 2)");
			using (Form1 form = new Form1())
			{
				form.editProject(1);
				typeof(Form1).GetMethod("menuDescriptiveStats_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
				DescriptiveStats stats = (DescriptiveStats)form.Controls.OfType<TabControl>().Single().SelectedTab.Controls[0];
				Assert.Equal("3", Field<Label>(stats, "label7").Text);
				Field<TabControl>(stats, "tabControl1").SelectedIndex = 2;
				// Owner tests of A: 5, 6, 7.
				Field<ComboBox>(stats, "comboBox1").SelectedIndex = 1;
				Assert.Equal("6", Field<Label>(stats, "label7").Text);
				Assert.Equal(6.0, Field<double>(Field<DescriptiveStats_CorrGrid>(stats, "grid"), "total_mean"));
			}
		}

		[Fact]
		public void CorrelationPairsContractorSamplesByLotAndSampleNumber()
		{
			using (DescriptiveStats stats = Open())
			{
				TabControl corr = Field<TabControl>(stats, "correlatedTab");
				Assert.Equal(2, corr.TabCount);
				Assert.Equal(7 / Math.Sqrt(182), Field<double>(corr.TabPages[1].Controls[0], "corr"), 9);
				DescriptiveStats_CorrGrid grid = (DescriptiveStats_CorrGrid)corr.TabPages[0].Controls[0];
				Assert.Equal("Correlation Coeff: 0.52", Field<Label>(grid, "label9").Text);
				Assert.Equal(4, Field<C1.Win.C1Chart.C1Chart>(grid, "chart1").ChartGroups[0].ChartData.SeriesList[0].Length);
			}
		}

		[Fact]
		public void CorrelationKeepsEachCharacteristicOnItsAxisAndCountsAProjectUnderItsOwnContract()
		{
			// Lot 3: the B sample (9) is entered before the A sample (8). Contract C-2 has no project.
			MakeData();
			TestDb.Exec("INSERT INTO Contract ([Contract Number], StateID) VALUES ('C-2', 1)");
			TestDb.Exec("INSERT INTO Lot (ProjectID, ItemID, CharacteristicID, [Lot Number]) VALUES (1, 1, 1, '3'), (1, 1, 2, '3')");
			TestDb.Exec("INSERT INTO Sample (LotID, [Sample Number], TestResult, ContrStateID) VALUES (6, '1', 9, 0), (5, '1', 8, 0)");
			using (DescriptiveStats stats = new DescriptiveStats(1, new ContractClass().SelectByContractID(new object[] { 1, 2 }), new ProjectClass().Select(1), 1,
				new CharacteristicClass().SelectCharAdded(1), false, ""))
			{
				Control corr = Field<TabControl>(stats, "correlatedTab").TabPages[1].Controls[0];
				// A = 1, 2, 3, 6, 8 against B = 2, 4, 7, 5, 9.
				Assert.Equal(25 / Math.Sqrt(34 * 29.2), Field<double>(corr, "corr"), 9);
				Assert.Equal(5, ((DescriptiveStats_Correlation)corr).getChartSeries().Length);
			}
		}

		[Fact]
		public void SplitSamplesPairOnlySamplesWithASplitResult()
		{
			MakeData();
			TestDb.Exec("UPDATE Sample SET [Split Sample Number] = 'S' || SampleID, [Split Result] = TestResult + 0.5 WHERE SampleID IN (1, 2)");
			TestDb.Exec("UPDATE Sample SET [Split Sample Number] = 'S3' WHERE SampleID = 3");
			using (DescriptiveStats stats = new DescriptiveStats(1, new ContractClass().SelectByContractID(new object[] { 1 }), new ProjectClass().Select(1), 1,
				new CharacteristicClass().SelectCharAdded(1), false, ""))
			{
				Field<ComboBox>(stats, "comboBox1").SelectedIndex = 4;
				Assert.Equal(2, ((DescriptiveStats_Correlation)Field<TabControl>(stats, "correlatedTab").TabPages[1].Controls[0]).getChartSeries().Length);
			}
		}

		[Fact]
		public void ContractorTestsWithoutSplitsPairContractorNotOwnerSamples()
		{
			using (DescriptiveStats stats = Open())
			{
				Field<ComboBox>(stats, "comboBox1").SelectedIndex = 2;
				Assert.Equal(7 / Math.Sqrt(182), Field<double>(Field<TabControl>(stats, "correlatedTab").TabPages[1].Controls[0], "corr"), 9);
			}
		}

		[Fact]
		public void SaveDescriptiveStatisticsWritesTheFilesIntoTheFolderChosen()
		{
			string folder = Path.Combine(Path.GetTempPath(), "pribelio-ds-" + Guid.NewGuid());
			Directory.CreateDirectory(folder);
			MakeData();
			TestDb.Exec("INSERT INTO PIC (ProjectID, ItemID, CharacteristicID) VALUES (1, 1, 1), (1, 1, 2)");
			using (Form1 form = new Form1())
			using (Timer choosing = new Timer { Interval = 50 })
			{
				form.editProject(1);
				Field<FolderBrowserDialog>(form, "folderBrowserDialog1").SelectedPath = folder;
				choosing.Tick += delegate
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
						foreach (Button ok in f.Controls.OfType<Button>().Where(b => b.Text == "OK"))
						{
							choosing.Stop();
							ok.PerformClick();
						}
				};
				choosing.Start();
				typeof(Form1).GetMethod("menuSaveDescriptiveStats_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
				Assert.IsType<DescriptiveStats>(form.Controls.OfType<TabControl>().Single().SelectedTab.Controls[0]);
			}
			string[] lines = File.ReadAllLines(folder + "\\Descriptive Statistics (Summary) - B.csv");
			Assert.StartsWith("State/Agency:,Ohio,Test Type:,All Contractor Tests,,Total Mean:,4.5,Total Skewness:,", lines[0]);
			Assert.EndsWith(",Sample Size:,4", lines[0]);
			Assert.StartsWith("Item Number:,401,Characteristic:,B,,Total Stdev:,", lines[1]);
			Assert.Equal("Contract Number,Project,Lot Number,Sample Number,Date,Test Result,Lot Mean,Lot Stdev,Project Mean,Project Stdev,Contract Mean,Contract Stdev,Sample Size", lines[3]);
			Assert.Equal(",,2,,,,6,1.41421,,,,,2", lines[5]);
			Assert.Equal(8, File.ReadAllLines(folder + "\\Descriptive Statistics (Detail) - A.csv").Length);
		}
	}
}
