using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1Chart;
using PRIBELIO;
using Xunit;

namespace PribeLio.Tests
{
	public class CorrelatedGeneratorTests
	{
		static readonly double[,] ThreeGroups = { { 1, 0.6, 0.3 }, { 0.6, 1, -0.2 }, { 0.3, -0.2, 1 } };

		[Fact]
		public void SamplesCarryTheRequestedCorrelations()
		{
			double[] corr = new CorrelatedGenerator(3, 2000, ThreeGroups).getCorr();
			Assert.InRange(corr[0], 0.6 - 0.08, 0.6 + 0.08);
			Assert.InRange(corr[1], 0.3 - 0.08, 0.3 + 0.08);
			Assert.InRange(corr[4], -0.2 - 0.08, -0.2 + 0.08);
		}

		[Fact]
		public void CorrelatedTestShowsThreePairsAndThreeHistograms()
		{
			using (CorrelatedTest form = new CorrelatedTest())
			{
				form.Show();
				((NumericUpDown)form.Controls.Find("numericUpDownGroups", true)[0]).Value = 3;
				DataTable matrix = ((DataView)((DataGrid)form.Controls.Find("dataGridMatrix", true)[0]).DataSource).Table;
				matrix.Rows[0][1] = 0.6;
				matrix.Rows[0][2] = 0.3;
				matrix.Rows[2][1] = -0.2;    // the lower triangle is mirrored into the upper
				((Button)form.Controls.Find("buttonRun", true)[0]).PerformClick();

				TabControl tabs = (TabControl)form.Controls.Find("correlatedTestTab1", true)[0].Controls[0];
				string[] names = { "Results for 1 & 2", "Results for 1 & 3", "Results for 2 & 3", "Histogram of Group 1", "Histogram of Group 2", "Histogram of Group 3" };
				string[] shown = new string[tabs.TabPages.Count];
				for (int i = 0; i < shown.Length; i++)
					shown[i] = tabs.TabPages[i].Text;
				Assert.Equal(names, shown);
				double[] expected = { 0.6, 0.3, -0.2 };
				for (int p = 0; p < 3; p++)
				{
					C1Chart chart = (C1Chart)tabs.TabPages[p].Controls[0].Controls.Find("chart1", false)[0];
					string footer = chart.Footer.Text;
					Assert.InRange(double.Parse(footer.Substring(footer.LastIndexOf(' ') + 1)), expected[p] - 0.08, expected[p] + 0.08);
					Assert.Equal(2000, chart.ChartGroups[0].ChartData.SeriesList[0].Length);
				}
			}
		}

		[Fact]
		public void ConsistencyRefusesAMatrixThatIsNotPositiveDefinite()
		{
			CorrelatedGenerator generator = new CorrelatedGenerator();
			Assert.True(generator.checkConsistancy(3, 50, ThreeGroups));
			Assert.False(generator.checkConsistancy(2, 50, new double[,] { { 1, 2 }, { 2, 1 } }));
		}
	}
}
