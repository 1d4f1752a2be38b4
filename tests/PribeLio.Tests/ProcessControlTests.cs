using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1Chart;
using PRIBELIO;
using Xunit;

namespace PribeLio.Tests
{
	/// <summary>The process control charts of a characteristic's lots, read from the database.</summary>
	public class ProcessControlTests
	{
		// Contractor results of lots 1 to 3, four samples each, in sample number order.
		static readonly double[] Results = { 9, 11, 10, 12, 8, 10, 9, 11, 10, 14, 11, 13 };

		static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>Density (spec type 0, mean 10 +- 2) with three lots of four; Air without samples.</summary>
		static ProcessControl Open(string moreSql = null)
		{
			TestDb.Open();
			TestDb.Exec("INSERT INTO States ([State Name], Added) VALUES ('Ohio', 1)");
			TestDb.Exec("INSERT INTO Contract ([Contract Number], StateID) VALUES ('C-1', 1)");
			TestDb.Exec("INSERT INTO Project ([Project Name], [Project Number], StateID) VALUES ('Bridge', 'P1', 1)");
			TestDb.Exec("INSERT INTO ContractProject (ContractID, ProjectID) VALUES (1, 1)");
			TestDb.Exec("INSERT INTO Item ([Item Number], StateID) VALUES ('403', 1)");
			TestDb.Exec("INSERT INTO Characteristic (Name, StateID, [Spec Type]) VALUES ('Density', 1, 0), ('Air', 1, 4)");
			TestDb.Exec("INSERT INTO ItemChar (ItemID, CharacteristicID) VALUES (1, 1), (1, 2)");
			TestDb.Exec("INSERT INTO PIC (ProjectID, ItemID, CharacteristicID, PICMean, PICDeviation, PICMax, PICMin) VALUES (1, 1, 1, 10, 2, NULL, NULL), (1, 1, 2, NULL, NULL, 7, 3)");
			TestDb.Exec("INSERT INTO Lot (ProjectID, ItemID, CharacteristicID, [Lot Number]) VALUES (1, 1, 1, '3'), (1, 1, 1, '1'), (1, 1, 1, '2')");
			for (int i = Results.Length - 1; i >= 0; i--)
				TestDb.Exec("INSERT INTO Sample (LotID, [Sample Number], TestResult, ContrStateID) VALUES (" + new[] { 2, 3, 1 }[i / 4] + ", '" + (i % 4 + 1) + "', " + Results[i] + ", 0)");
			// An owner test is no contractor result.
			TestDb.Exec("INSERT INTO Sample (LotID, [Sample Number], TestResult, ContrStateID) VALUES (2, '5', 99, 1)");
			if (moreSql != null)
				TestDb.Exec(moreSql);
			return new ProcessControl(1, new ContractClass().SelectByContractID(new object[] { 1 }), new ProjectClass().Select(1), 1, new CharacteristicClass().SelectCharAdded(1));
		}

		/// <summary>The chart on the characteristic's page (the pages follow the item's characteristics: Air, Density).</summary>
		static ProcessControlTab Tab(ProcessControl pc, string tabs, string name)
		{
			TabPage page = Field<TabControl>(pc, tabs).TabPages.Cast<TabPage>().Single(p => p.Text == name);
			return (ProcessControlTab)page.Controls[0];
		}

		static ChartDataSeries[] Series(ProcessControlTab tab)
		{
			return Field<C1Chart>(tab, "chart1").ChartGroups[0].ChartData.SeriesList.ToArray();
		}

		static double[] Y(ChartDataSeries s)
		{
			return (double[])s.Y.CopyDataOut();
		}

		static double[] Repeat(double v, int n)
		{
			return Enumerable.Repeat(v, n).ToArray();
		}

		[Fact]
		public void RunChartShowsContractorResultsInLotAndSampleOrderWithTheirMean()
		{
			using (ProcessControl pc = Open())
			{
				ProcessControlTab tab = Tab(pc, "runChartTab", "Density");
				ChartDataSeries[] s = Series(tab);
				Assert.Equal(2, s.Length);
				Assert.Equal(Results, Y(s[0]));
				Assert.Equal(Repeat(Results.Average(), 100), Y(s[1]), new RoundingComparer());
				// The mean line reaches the last point.
				Assert.Equal(11.0, (double)s[1].X[99], 9);
				C1Chart chart = Field<C1Chart>(tab, "chart1");
				Assert.Equal("1 - 1", chart.ChartArea.AxisX.ValueLabels[0].Text);
				Assert.Equal("3 - 4", chart.ChartArea.AxisX.ValueLabels[11].Text);
				Assert.Equal("Run Chart for: Density", Field<Label>(tab, "label2").Text);
			}
		}

		[Fact]
		public void SpecChartOfTargetPlusMinusToleranceDrawsBothLimitsAndTheTarget()
		{
			using (ProcessControl pc = Open())
			{
				ProcessControlTab tab = Tab(pc, "specChartTab", "Density");
				ChartDataSeries[] s = Series(tab);
				Assert.Equal(4, s.Length);
				Assert.Equal(Results, Y(s[0]));
				Assert.Equal(new[] { 12.0, 8.0, 10.0 }, new[] { Y(s[1])[50], Y(s[2])[50], Y(s[3])[50] });
				Assert.Equal("Target Value ± Tolerance", Field<Label>(tab, "label4").Text);
			}
		}

		[Fact]
		public void ControlChartTakesTypedLimitsForIndividualsOrLotMeansAndTheirRanges()
		{
			using (ProcessControl pc = Open())
			{
				Field<ComboBox>(pc, "comboBox1").Text = "Density";
				Field<TextBox>(pc, "textBox1").Text = "13";
				Field<TextBox>(pc, "textBox2").Text = "7";
				Field<TextBox>(pc, "textBox3").Text = "10";
				Field<TextBox>(pc, "textBox4").Text = "5";
				Field<TextBox>(pc, "textBox5").Text = "0";
				Field<TextBox>(pc, "textBox6").Text = "2";
				Field<CheckBox>(pc, "checkBox1").Checked = true;
				MethodInfo draw = typeof(ProcessControl).GetMethod("button1_Click", BindingFlags.NonPublic | BindingFlags.Instance);
				draw.Invoke(pc, new object[] { null, EventArgs.Empty });

				ChartDataSeries[] s = Series(Tab(pc, "controlChartTab", "Density"));
				Assert.Equal(5, s.Length);
				Assert.Equal(Results, Y(s[0]));
				Assert.Equal(new[] { 13.0, 7.0, 10.0 }, new[] { Y(s[2])[0], Y(s[3])[0], Y(s[4])[0] });
				ProcessControlTab range = Tab(pc, "rangeChartTab", "Density");
				s = Series(range);
				Assert.Equal(new double[] { 2, 1, 2, 4, 2, 1, 2, 1, 4, 3, 2 }, Y(s[0]));
				Assert.Equal(new[] { 5.0, 0.0, 2.0 }, new[] { Y(s[2])[0], Y(s[3])[0], Y(s[4])[0] });
				// A moving range is shown at the later of its two results.
				Assert.Equal("1 - 2", Field<C1Chart>(range, "chart1").ChartArea.AxisX.ValueLabels[0].Text);

				Field<RadioButton>(pc, "radioButton2").Checked = true;
				draw.Invoke(pc, new object[] { null, EventArgs.Empty });
				s = Series(Tab(pc, "controlChartTab", "Density"));
				Assert.Equal(new[] { 10.5, 9.5, 12 }, Y(s[0]));
				Assert.Equal(new double[] { 3, 3, 4 }, Y(Series(Tab(pc, "rangeChartTab", "Density"))[0]));
				Assert.Equal("2", Field<C1Chart>(Tab(pc, "rangeChartTab", "Density"), "chart1").ChartArea.AxisX.ValueLabels[1].Text);
			}
		}

		[Fact]
		public void LotMeanChartPutsLimitsAtThreeSigmaOverTheRootOfEachLotsCount()
		{
			using (ProcessControl pc = Open("INSERT INTO Lot (ProjectID, ItemID, CharacteristicID, [Lot Number]) VALUES (1, 1, 1, '4'); INSERT INTO Sample (LotID, [Sample Number], TestResult, ContrStateID) VALUES (4, '1', 16, 0)"))
			{
				double[] all = Results.Concat(new double[] { 16 }).ToArray();
				double mean = all.Average();
				double sd = Math.Sqrt(all.Sum(v => (v - mean) * (v - mean)) / (all.Length - 1));
				ChartDataSeries[] s = Series(Tab(pc, "lotMeansTab", "Density"));
				Assert.Equal(new[] { 10.5, 9.5, 12, 16 }, Y(s[0]));
				Assert.Equal(Repeat(mean, 4), Y(s[1]), new RoundingComparer());
				Assert.Equal(new[] { mean + 1.5 * sd, mean + 1.5 * sd, mean + 1.5 * sd, mean + 3 * sd }, Y(s[2]), new RoundingComparer());
				Assert.Equal(new[] { mean - 1.5 * sd, mean - 1.5 * sd, mean - 1.5 * sd, mean - 3 * sd }, Y(s[3]), new RoundingComparer());
			}
		}

		[Fact]
		public void CharacteristicWithoutSamplesShowsTheNoDataMessage()
		{
			using (ProcessControl pc = Open())
			{
				foreach (string tabs in new[] { "runChartTab", "specChartTab", "lotMeansTab" })
				{
					ProcessControlTab tab = Tab(pc, tabs, "Air");
					Assert.Equal("There were no data associated with this characteristic: Air", tab.Controls["warning_label"].Text);
					Assert.False(Field<C1Chart>(tab, "chart1").Enabled);
				}
			}
		}

		class RoundingComparer : System.Collections.Generic.IEqualityComparer<double>
		{
			public bool Equals(double a, double b) { return Math.Abs(a - b) < 1e-9; }
			public int GetHashCode(double a) { return 0; }
		}
	}
}
