using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1Chart;

namespace PRIBELIO
{
	/// <summary>
	/// One page of a CorrelatedTestTab: the scatter chart of a pair of simulated groups with their
	/// figures, or the histogram of one group.
	/// </summary>
	public class CorrelatedTestResults : System.Windows.Forms.UserControl
	{
		private C1.Win.C1Chart.C1Chart chart1;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private CorrelatedTest parent;
		private CorrelatedTestTab tab;

		/// <summary>
		/// Histograms have this many equal-width bins from the smallest to the largest value.
		/// </summary>
		private const int bins = 20;

		public CorrelatedTestResults()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Scatter chart of y against x, with the averages, standard deviations and skews of both
		/// groups and their correlation as given.
		/// </summary>
		public CorrelatedTestResults(CorrelatedTest _parent, CorrelatedTestTab _tab, double[] x, double[] y, double average1, double average2, double stdev1, double stdev2, double skew1, double skew2, double corr, string group1, string group2, string title)
		{
			InitializeComponent();
			parent = _parent;
			tab = _tab;

			this.chart1.Header.Text = title;
			this.chart1.Footer.Text = "Correlation Coeff (r): " + Math.Round(corr, 2).ToString();
			this.chart1.ChartArea.AxisX.Text = group1;
			this.chart1.ChartArea.AxisY.Text = group2;
			C1.Win.C1Chart.ChartDataSeries series = this.chart1.ChartGroups[0].ChartData.SeriesList[0];
			series.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.None;
			series.SymbolStyle.Color = Color.LightBlue;
			series.SymbolStyle.OutlineColor = Color.DarkBlue;
			series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
			series.X.CopyDataIn(x);
			series.Y.CopyDataIn(y);

			label1.Text = figures(group1, average1, stdev1, skew1) + "\r\n" + figures(group2, average2, stdev2, skew2);
		}

		/// <summary>
		/// Histogram of the data: the bars that Histogram counts, drawn as their outline.
		/// </summary>
		public CorrelatedTestResults(CorrelatedTest _parent, CorrelatedTestTab _tab, double[] data, string title)
		{
			InitializeComponent();
			parent = _parent;
			tab = _tab;

			Histogram histogram = new Histogram(bins, data);
			int[] counts = histogram.getCounts();
			double[] bounds = histogram.getbinBoudaries();
			// Each bar is the path up its left edge, across its top and down its right edge.
			double[] x = new double[4 * bins];
			double[] y = new double[4 * bins];
			for(int j=0;j<bins;j++)
			{
				x[4*j] = x[4*j+1] = bounds[j];
				x[4*j+2] = x[4*j+3] = bounds[j+1];
				y[4*j+1] = y[4*j+2] = counts[j];
			}

			this.chart1.Header.Text = title;
			this.chart1.ChartArea.AxisX.Text = "Value";
			this.chart1.ChartArea.AxisY.Text = "Count";
			C1.Win.C1Chart.ChartDataSeries series = this.chart1.ChartGroups[0].ChartData.SeriesList[0];
			series.LineStyle.Color = Color.DarkBlue;
			series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
			series.X.CopyDataIn(x);
			series.Y.CopyDataIn(y);

			label1.Text = data.Length + " samples in " + bins + " bins";
		}

		private string figures(string group, double average, double stdev, double skew)
		{
			return group + ":  average " + Math.Round(average, 4) + ",  standard deviation " + Math.Round(stdev, 4) + ",  skew " + Math.Round(skew, 4);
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CorrelatedTestResults));
			this.chart1 = new C1.Win.C1Chart.C1Chart();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
			this.SuspendLayout();
			// 
			// chart1
			// 
			this.chart1.Location = new System.Drawing.Point(0, 0);
			this.chart1.Name = "chart1";
			this.chart1.PropBag = resources.GetString("chart1.PropBag");
			this.chart1.Size = new System.Drawing.Size(736, 440);
			this.chart1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 444);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(720, 36);
			this.label1.TabIndex = 1;
			// 
			// CorrelatedTestResults
			// 
			this.Controls.Add(this.label1);
			this.Controls.Add(this.chart1);
			this.Name = "CorrelatedTestResults";
			this.Size = new System.Drawing.Size(736, 486);
			((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
