/*
 * Shows a chart of one of three kinds of curve in a dialog, and lets the user print it, save it as
 * an image or CSV, copy it in a chosen image format, or view its points. Each constructor runs
 * InitializeComponent first. It then fills the chart's series and sets the flags isPayEq,
 * isExpLife, isPayAdj and isSimple, plus pointTips and CVar, which only chart1_MouseMove reads to
 * pick the tooltip text. The first constructor draws up to four joined cubic segments, the second
 * an exponential curve A + B·C^x, and the third a pay curve shown either as a percentage factor or
 * as a raw adjustment. A shown tooltip clears showTip and starts timer1, whose tick sets showTip
 * again. The CSV export and Show Data read only the first series.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Drawing.Imaging;
using C1.Win.C1Chart; //needs 2.0 version
namespace PRIBELIO
{
	/// <summary>
	/// Summary description for MultiGraph.
	/// </summary>
	public class MultiGraph : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private ContextMenu chartProperties;
        private MenuItem menuItem2;
        /// <summary>
        /// Set only by the segment constructor; when it and isPayEq are both true, the tooltip
        /// shows the raw Y as the pay factor without reading pointTips.
        /// </summary>
        private bool isExpLife;
        private MenuItem menuItem1;
        private MenuItem menuItem21;
        private MenuItem menuItem6;
        private MenuItem menuItem22;
        private MenuItem menuItem12;
        private MenuItem menuItem13;
        private MenuItem menuItem14;
        private MenuItem menuItem4;
        private MenuItem menuItem15;
        private MenuItem menuItem16;
        private MenuItem menuItem17;
        private MenuItem menuItem18;
        private MenuItem menuItem19;
        private MenuItem menuItem20;
        private MenuItem menuItem5;
        private Label label1;
        private C1Chart chart1;
        private Label label2;
        /// <summary>
        /// Set only by the exponential constructor; the tooltip checks it after isPayEq, so it
        /// matters only while isPayEq is false.
        /// </summary>
        private bool isSimple;
        private MenuItem menuItem23;
        private ToolTip toolTip1;
        private Timer timer1;
        private Label label3;
        private MenuItem menuItem3;
        /// <summary>
        /// Cleared when a tooltip is set and restored by timer1_Tick, so the mouse-move handler
        /// sets the tip at most once per timer interval.
        /// </summary>
        private bool showTip = true;
        /// <summary>
        /// Per-point tooltip lines indexed by x in hundredths, round(x * 100); the pay constructor
        /// fills one entry for every plotted point.
        /// </summary>
        private string[] pointTips;
        /// <summary>
        /// Set only in the adjustment branch of the pay constructor, which is also the only case
        /// where the tooltip reads it.
        /// </summary>
        private double CVar = 1;
        /// <summary>
        /// One-based index into the image save dialog's filter list, where 1 is the EMF entry; it
        /// is updated after each save with a recognised extension.
        /// </summary>
        private int lastFilterIndex = 1;
        /// <summary>
        /// True for the pay constructor, and for the segment constructor when it is asked for; it
        /// routes the tooltip to the expected-life texts.
        /// </summary>
        private bool isPayEq;
        /// <summary>
        /// Taken from the pay constructor's type argument: true plots the raw adjustment, false the
        /// percentage factor.
        /// </summary>
        private bool isPayAdj;

        /// <summary>
        /// Draws the curve as consecutive cubic segments whose points all sit at whole x values.
        /// Each segment starts at the previous one's end, so a boundary x appears in two series.
        /// Keeping range1 &lt;= range2 &lt;= range3 &lt;= 100 gives every segment at least one
        /// point; a later bound below the earlier one by two or more gives a negative array size,
        /// which throws.
        /// </summary>
        public MultiGraph(int type, double intercept1, double intercept2, double intercept3, double intercept4, double slope1, double slope2, double slope3, double slope4, 
            double slope5, double slope6, double slope7, double slope8, double slope9, double slope10, double slope11, double slope12, int range1, int range2, int range3, bool _isPayEq, string name, bool _isExpLife)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // label3 starts hidden, so only this constructor shows the equation name.
            label3.Text = "Equation Name: " + name;
            label3.Show();
            isExpLife = _isExpLife;
			isPayEq = _isPayEq;
			if (isPayEq){
				chart1.Header.Text = "Pay Adjustment vs. Expected Life";
				chart1.ChartArea.AxisX.Text = "Expected Life";
				chart1.ChartArea.AxisY.Text = "Pay Adjustment";
			}
            
            
            // Existing series are dropped so the list holds only the segments added below.
            ChartDataSeriesCollection dataSeriesCollection = chart1.ChartGroups[0].ChartData.SeriesList;
            dataSeriesCollection.RemoveAll();                    
            ChartDataSeries series = dataSeriesCollection.AddNewSeries();
            series.LineStyle.Pattern = LinePatternEnum.Solid;
            series.LineStyle.Color = Color.Navy;
            series.SymbolStyle.Color = Color.Empty;
            series.SymbolStyle.OutlineColor = Color.Empty;
            series.LineStyle.Thickness = 2;
            // The size counts both ends: range1 = 3 gives x = 0, 1, 2, 3.
            int size = range1 + 1;
            double[] _x = new double[size];
            double[] _y = new double[size];
            // The tooltip reads pointTips at round(x * 100), so pointTips covers every x of the
            // four segments up to 100.
            pointTips = new string[100 * 100 + 1];
            for (int j = 0; j < size; j++)
            {
                _x[j] = j;
                // Cubic with slope1, slope2 and slope3 as the coefficients of j, j² and j³;
                // intercept1 = 1, slope1 = 2, the others 0 and j = 3 give 7.
                _y[j] = intercept1 + slope1 * j + Math.Pow(j, 2) * slope2 + Math.Pow(j, 3) * slope3;
                // Only entries 0 to range1 get an empty string; the rest stay null, which string
                // concatenation in the tooltip treats as empty.
                pointTips[j] = "";
            }
            series.X.CopyDataIn(_x);
            series.Y.CopyDataIn(_y);

            series = dataSeriesCollection.AddNewSeries();
            series.LineStyle.Pattern = LinePatternEnum.Solid;
            series.LineStyle.Color = Color.Navy;
            series.SymbolStyle.Color = Color.Empty;
            series.SymbolStyle.OutlineColor = Color.Empty;
            series.LineStyle.Thickness = 2;
            // type counts the segments beyond the first: above 0 adds range1 to range2, above 1
            // adds range2 to range3, and above 2 adds range3 to 100.
            if (type > 0)
            {
                size = range2 - range1 + 1;
                _x = new double[size];
                _y = new double[size];
                for (int j = 0; j < size; j++)
                {
                    // n is the real x value; with range1 = 3, j = 0 plots x = 3, the x where the
                    // first segment ended.
                    double n = j + range1;
                    _x[j] = n;
                    _y[j] = intercept2 + slope4 * n + Math.Pow(n, 2) * slope5 + Math.Pow(n, 3) * slope6;
                }
                series.X.CopyDataIn(_x);
                series.Y.CopyDataIn(_y);
                series = dataSeriesCollection.AddNewSeries();
                series.LineStyle.Pattern = LinePatternEnum.Solid;
                series.LineStyle.Color = Color.Navy;
                series.SymbolStyle.Color = Color.Empty;
                series.SymbolStyle.OutlineColor = Color.Empty;
                series.LineStyle.Thickness = 2;
                if (type > 1)
                {
                    
                    size = range3 - range2 + 1;
                    _x = new double[size];
                    _y = new double[size];
                    for (int j = 0; j < size; j++)
                    {
                        double n = j + range2;
                        _x[j] = n;
                        _y[j] = intercept3 + slope7 * n + Math.Pow(n, 2) * slope8 + Math.Pow(n, 3) * slope9;
                    }
                    series.X.CopyDataIn(_x);
                    series.Y.CopyDataIn(_y);
                    series = dataSeriesCollection.AddNewSeries();
                    series.LineStyle.Pattern = LinePatternEnum.Solid;
                    series.LineStyle.Color = Color.Navy;
                    series.SymbolStyle.Color = Color.Empty;
                    series.SymbolStyle.OutlineColor = Color.Empty;
                    series.LineStyle.Thickness = 2;
                    if (type > 2)
                    {
                        // The last segment always ends at x = 100, the largest x whose hundredths
                        // index fits in pointTips.
                        size = 100 - range3 + 1;
                        _x = new double[size];
                        _y = new double[size];
                        for (int j = 0; j < size; j++)
                        {
                            double n = j + range3;
                            _x[j] = n;
                            _y[j] = intercept4 + slope10 * n + Math.Pow(n, 2) * slope11 + Math.Pow(n, 3) * slope12;
                        }
                        series.X.CopyDataIn(_x);
                        series.Y.CopyDataIn(_y);
                    }
                }
            }
			// Axis minimums are pinned to 0 only for non-pay charts; pay charts leave them as the
			// chart sets them.
			if (!isPayEq){
				chart1.ChartArea.AxisX.Min = 0;
				chart1.ChartArea.AxisY.Min = 0;
			}

		}
		

		/// <summary>
		/// Plots y = A + B·C^x for x from 0 in steps of 0.1 up to just below the ceiling of E; E =
		/// 2.3 gives a ceiling of 3, so 30 points with x = 0.0 to 2.9. E = 0 gives no points.
		/// </summary>
		public MultiGraph(double A, double B, double C, double E)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// This is the only flag this constructor sets, so the tooltip shows the Expected Life
			// / Pay Adjustment text.
			isSimple = true;
            ChartDataSeriesCollection dataSeriesCollection = chart1.ChartGroups[0].ChartData.SeriesList;
			dataSeriesCollection.Clear();
            ChartDataSeries series = dataSeriesCollection.AddNewSeries();
			series.LineStyle.Pattern = LinePatternEnum.Solid;
			series.LineStyle.Color = Color.Navy;
			series.SymbolStyle.Color = Color.Empty;
			series.SymbolStyle.OutlineColor = Color.Empty;
			series.LineStyle.Thickness = 2;

			double[] _x, _y;
			_x = new double[int.Parse(Math.Ceiling(E).ToString() )* 10];
			_y = new double[int.Parse(Math.Ceiling(E).ToString()) * 10];
			for (int i = 0; i < Math.Ceiling(E) * 10; i++)
			{
				_x[i] = (double)i/10;
				// The division is done in double so x steps by 0.1; A = 1, B = 2, C = 3 and i = 10
				// give 1 + 2·3 = 7.
				_y[i] = A + B * Math.Pow(C, ((double)i) / 10);
			}
			series.X.CopyDataIn(_x);
			series.Y.CopyDataIn(_y);

			chart1.Header.Text = "Pay Adjustment vs. Expected Life";
			chart1.ChartArea.AxisX.Text = "Expected Life";
			chart1.ChartArea.AxisY.Text = "Pay Adjustment";
		}

		/// <summary>
		/// Plots adjustment = C·(R^D − R^x) / (1 − R^O) against expected life x in steps of 0.01,
		/// with size = ceil(E·10)·10; E = 2.34 gives 240 points with x = 0.00 to 2.39. units only
		/// labels text. When R^O is 1 (O = 0 or R = 1), the double division yields infinity or NaN,
		/// not an exception.
		/// </summary>
		public MultiGraph(double C, double R, double D, double O, double E, string units, bool type)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            ChartDataSeriesCollection dataSeriesCollection = chart1.ChartGroups[0].ChartData.SeriesList;
			dataSeriesCollection.RemoveAll();
			ChartDataSeries series = dataSeriesCollection.AddNewSeries();
			series.LineStyle.Pattern = LinePatternEnum.Solid;
			series.LineStyle.Color = Color.Navy;
			series.SymbolStyle.Color = Color.Empty;
			series.SymbolStyle.OutlineColor = Color.Empty;
			series.LineStyle.Thickness = 2;

			// Set for both branches so the tooltip reads pointTips and shows expected life in years.
			isPayEq = true;
			isPayAdj = type;
			if (!isPayAdj)
			{
				int size = int.Parse(Math.Ceiling(E * 10).ToString()) * 10;
				double[] _x = new double[size];
				double[] _y = new double[size];
				// There is one tip per point, so index i equals the tooltip's round(x * 100).
				pointTips = new string[size];
				for (int i = 0; i < size; i++)
				{
					// Dividing by 10 twice puts x in hundredths: i = 125 gives 1.25.
					_x[i] = ((double)i / 10) / 10;
					double tempPayADJ = C * (Math.Pow(R, D) - Math.Pow(R, (double)i / 10 / 10)) / (1 - Math.Pow(R, O));
					// Turns the adjustment into a factor rounded to four decimals, then scales it
					// to a percentage; C = 100 and an adjustment of −5 give 0.95, plotted as 95.
					_y[i] = Math.Round((tempPayADJ + C)/C, 4) * 100;
					// The tip keeps the adjustment itself, rounded to 2 decimals, because the
					// plotted Y here is the factor.
					pointTips[i] = "Pay Adjustment = "+Math.Round(tempPayADJ, 2).ToString()+" $/"+units;
				}
				series.X.CopyDataIn(_x);
				series.Y.CopyDataIn(_y);

				this.Text = "Pay Equation Graph";
				chart1.Header.Text = "Pay Factor vs. Expected Life";
				chart1.ChartArea.AxisX.Text = "Expected Life";
				chart1.ChartArea.AxisY.Text = "Pay Factor";

			}
			else
			{
				// Kept so the tooltip can rebuild the factor from the plotted adjustment with the
				// same formula as the other branch.
				CVar = C;
				int size = int.Parse(Math.Ceiling(E * 10).ToString()) * 10;
				double[] _x = new double[size];
				double[] _y = new double[size];
				pointTips = new string[size];
				for (int i = 0; i < size; i++)
				{
					_x[i] = ((double)i / 10) / 10;
					double tempPayADJ = C * (Math.Pow(R, D) - Math.Pow(R, (double)i / 10 / 10)) / (1 - Math.Pow(R, O));
					// The raw adjustment is plotted; the factor appears only in the tooltip.
					_y[i] = tempPayADJ;
					pointTips[i] = "Pay Adjustment = "+Math.Round(tempPayADJ, 2).ToString()+" $/"+units;
				}
				series.X.CopyDataIn(_x);
				series.Y.CopyDataIn(_y);

				this.Text = "Pay Equation Graph";
				chart1.Header.Text = "Pay Adjustment vs. Expected Life";
                chart1.ChartArea.AxisX.Text = "Expected Life";
                chart1.ChartArea.AxisY.Text = "Pay Adjustment (" + units + ")";
			}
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiGraph));
            this.button1 = new System.Windows.Forms.Button();
            this.chart1 = new C1.Win.C1Chart.C1Chart();
            this.chartProperties = new System.Windows.Forms.ContextMenu();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem21 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItem22 = new System.Windows.Forms.MenuItem();
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.menuItem14 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem15 = new System.Windows.Forms.MenuItem();
            this.menuItem16 = new System.Windows.Forms.MenuItem();
            this.menuItem17 = new System.Windows.Forms.MenuItem();
            this.menuItem18 = new System.Windows.Forms.MenuItem();
            this.menuItem19 = new System.Windows.Forms.MenuItem();
            this.menuItem20 = new System.Windows.Forms.MenuItem();
            this.menuItem23 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.chart1.BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(299, 472);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Close";
            // 
            // chart1
            // 
            this.chart1.ContextMenu = this.chartProperties;
            this.chart1.DataSource = null;
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Name = "chart1";
            this.chart1.PropBag = resources.GetString("chart1.PropBag");
            this.chart1.Size = new System.Drawing.Size(672, 496);
            this.chart1.TabIndex = 0;
            this.chart1.Load += new System.EventHandler(this.chart1_Load);
            this.chart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseMove);
            // 
            // chartProperties
            // 
            this.chartProperties.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem3,
            this.menuItem2,
            this.menuItem1,
            this.menuItem21,
            this.menuItem12,
            this.menuItem23,
            this.menuItem5});
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 0;
            this.menuItem3.Text = "Print Chart";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "Print Setup";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 2;
            this.menuItem1.Text = "-";
            // 
            // menuItem21
            // 
            this.menuItem21.Index = 3;
            this.menuItem21.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem6,
            this.menuItem22});
            this.menuItem21.Text = "Save to File";
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 0;
            this.menuItem6.Text = "Save Chart to File";
            this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
            // 
            // menuItem22
            // 
            this.menuItem22.Index = 1;
            this.menuItem22.Text = "Save Data to File";
            this.menuItem22.Click += new System.EventHandler(this.menuItem22_Click);
            // 
            // menuItem12
            // 
            this.menuItem12.Index = 4;
            this.menuItem12.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem13,
            this.menuItem14,
            this.menuItem4,
            this.menuItem15,
            this.menuItem16,
            this.menuItem17,
            this.menuItem18,
            this.menuItem19,
            this.menuItem20});
            this.menuItem12.Text = "Copy to Clipboard";
            // 
            // menuItem13
            // 
            this.menuItem13.Index = 0;
            this.menuItem13.Text = "Copy as BMP";
            this.menuItem13.Click += new System.EventHandler(this.menuItem13_Click);
            // 
            // menuItem14
            // 
            this.menuItem14.Index = 1;
            this.menuItem14.Text = "Copy as EMF";
            this.menuItem14.Click += new System.EventHandler(this.menuItem14_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 2;
            this.menuItem4.Text = "Copy as EXIF";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // menuItem15
            // 
            this.menuItem15.Index = 3;
            this.menuItem15.Text = "Copy as GIF";
            this.menuItem15.Click += new System.EventHandler(this.menuItem15_Click);
            // 
            // menuItem16
            // 
            this.menuItem16.Index = 4;
            this.menuItem16.Text = "Copy as Icon";
            this.menuItem16.Click += new System.EventHandler(this.menuItem16_Click);
            // 
            // menuItem17
            // 
            this.menuItem17.Index = 5;
            this.menuItem17.Text = "Copy as JPEG";
            this.menuItem17.Click += new System.EventHandler(this.menuItem17_Click);
            // 
            // menuItem18
            // 
            this.menuItem18.Index = 6;
            this.menuItem18.Text = "Copy as PNG";
            this.menuItem18.Click += new System.EventHandler(this.menuItem18_Click);
            // 
            // menuItem19
            // 
            this.menuItem19.Index = 7;
            this.menuItem19.Text = "Copy as Tiff";
            this.menuItem19.Click += new System.EventHandler(this.menuItem19_Click);
            // 
            // menuItem20
            // 
            this.menuItem20.Index = 8;
            this.menuItem20.Text = "Copy as WMF";
            this.menuItem20.Click += new System.EventHandler(this.menuItem20_Click);
            // 
            // menuItem23
            // 
            this.menuItem23.Index = 5;
            this.menuItem23.Text = "Show Data";
            this.menuItem23.Click += new System.EventHandler(this.menuItem23_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 6;
            this.menuItem5.Text = "Properties";
            this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 464);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 77;
            this.label1.Text = "Right click on graph for more options";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(416, 480);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(248, 16);
            this.label2.TabIndex = 78;
            this.label2.Text = "TIP: Move the mouse over the graph to see data points";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 1000;
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(96, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 15);
            this.label3.TabIndex = 79;
            this.label3.Text = "Equation Name: ";
            this.label3.Visible = false;
            // 
            // MultiGraph
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(672, 502);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.chart1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MultiGraph";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Multiple Graph";
            this.Load += new System.EventHandler(this.MultiGraph_Load);
            this.chart1.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		private void MultiGraph_Load(object sender, System.EventArgs e)
		{
			
		}

		
		

		private void menuItem5_Click(object sender, System.EventArgs e)
		{
			// Exceptions are swallowed, so nothing reports a failure to the user.
			try{chart1.ShowProperties();}
			catch(Exception){}
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			chart1.PrintSetup();
		}

		private void menuItem11_Click(object sender, System.EventArgs e)
		{
			chart1.PrintChart();
		}

		private void menuItem7_Click(object sender, System.EventArgs e)
		{
			chart1.PrintChart(PrintScaleEnum.FitToOnePage);
		}

		private void menuItem8_Click(object sender, System.EventArgs e)
		{
			chart1.PrintChart(PrintScaleEnum.NoScaling);
		}

		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			chart1.PrintChart(PrintScaleEnum.StretchToOneAxis);
		}

		private void menuItem9_Click(object sender, System.EventArgs e)
		{
			chart1.PrintChart(PrintScaleEnum.StretchToOnePage);
		}

		/// <summary>
		/// Saves the chart image in the format chosen by the file's extension: the chart writes EMF
		/// itself, and the other formats are rendered to a bitmap that is then saved.
		/// </summary>
		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Metafiles (*.emf)|*.emf|Bmp files (*.bmp)|*.bmp|Gif files (*.gif)|*.gif|Jpeg files (*.jpg;*.jpeg)|*.jpg;*.jpeg|Png files (*.png)|*.png|All graphic files (*.emf;*.bmp;*.gif;*.jpg;*.jpeg;*.png)|*.emf;*.bmp;*.gif;*.jpg;*.jpeg;*.png";

			saveFileDialog.FilterIndex = lastFilterIndex;
			saveFileDialog.OverwritePrompt = true;
			saveFileDialog.CheckPathExists = true;
			saveFileDialog.RestoreDirectory = false;
			saveFileDialog.ValidateNames = true;

			if (saveFileDialog.ShowDialog() == DialogResult.OK) 
			{
				string fileName = saveFileDialog.FileName;
				// The last dot in the whole path marks the extension, so a file named chart in a
				// folder named a.b gives an extension of "b" plus the path separator and "chart";
				// that matches no case and nothing is saved.
				int ext = fileName.LastIndexOf('.');
				if (ext < 0) 
				{
					// With no dot, the start index is set so that it lands just after the dot once
					// ".emf" is appended: "chart" (length 5) gives index 6 in "chart.emf", so the
					// extension is "emf".
					ext = fileName.Length + 1;
					fileName = fileName + ".emf";
				} 
				else 
				{
					// Skips the dot itself so strExt holds only the letters after it.
					ext++;
				}
				string strExt = fileName.Substring(ext);
				ImageFormat imgFormat = null;
				// Matching ignores case, so "PNG" saves as "png"; an unknown extension reaches
				// default and nothing is written.
				switch (strExt.ToLower()) // determine file type by extension
				{
					case "emf":
						imgFormat = ImageFormat.Emf;
						chart1.SaveImage(fileName, imgFormat);
						break;
					case "bmp":
						imgFormat = ImageFormat.Bmp;
						break;
					case "gif":
						imgFormat = ImageFormat.Gif;
						break;
					case "jpg":
					case "jpeg":
						imgFormat = ImageFormat.Jpeg;
						break;
					case "png":
						imgFormat = ImageFormat.Png;
						break;
					default:
						saveFileDialog.Dispose();
						return;
				}
				// Reached only for a recognised extension, so the next dialog opens on the filter
				// just used.
				lastFilterIndex = saveFileDialog.FilterIndex;
				// save the chart image to the specified file
				if (!imgFormat.Equals(ImageFormat.Emf))
				{
					// Raster formats go through an in-memory bitmap, which is disposed after
					// saving.
					Bitmap bitmap = chart1.GetImage();
					bitmap.Save(fileName, imgFormat);
					bitmap.Dispose();
				}
			}
			saveFileDialog.Dispose();
		}

		/// <summary>
		/// Writes the first series as one "x,y" line per point with no header; in the segment chart
		/// that is only the first segment.
		/// </summary>
		private void menuItem22_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.DefaultExt = "csv";
			saveFileDialog.FileName = "Data";
			saveFileDialog.Filter = "CSV(*.csv)|*.csv|All files (*.*)|*.*";
			
			DialogResult result = saveFileDialog.ShowDialog();
			if(result == DialogResult.OK)
			{
				StreamWriter sw = new StreamWriter(saveFileDialog.FileName);
				for(int i=0; i<chart1.ChartGroups[0].ChartData.SeriesList[0].X.Length; i++)
				{
					sw.WriteLine(chart1.ChartGroups[0].ChartData.SeriesList[0].X[i].ToString()+","+chart1.ChartGroups[0].ChartData.SeriesList[0].Y[i].ToString());
				}
				sw.Close();
			}
		}

		/// <summary>
		/// Each Copy to Clipboard item passes the chart's SaveImage only the format named in its
		/// menu text.
		/// </summary>
		private void menuItem13_Click(object sender, System.EventArgs e)
		{
			chart1.SaveImage(ImageFormat.Bmp);		
		}

		private void menuItem14_Click(object sender, System.EventArgs e)
		{
			chart1.SaveImage(ImageFormat.Emf);
		}

		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			chart1.SaveImage(ImageFormat.Exif);
		}

		private void menuItem15_Click(object sender, System.EventArgs e)
		{
			chart1.SaveImage(ImageFormat.Gif);


		}

		private void menuItem16_Click(object sender, System.EventArgs e)
		{
			chart1.SaveImage(ImageFormat.Icon);
		}

		private void menuItem17_Click(object sender, System.EventArgs e)
		{
			chart1.SaveImage(ImageFormat.Jpeg);
		}

		private void menuItem18_Click(object sender, System.EventArgs e)
		{
			chart1.SaveImage(ImageFormat.Png);
		}

		private void menuItem19_Click(object sender, System.EventArgs e)
		{
			chart1.SaveImage(ImageFormat.Tiff);
		}

		private void menuItem20_Click(object sender, System.EventArgs e)
		{
			chart1.SaveImage(ImageFormat.Wmf);
		}

		/// <summary>
		/// Finds the point nearest the cursor, measured by Y, and sets a tooltip only when its
		/// distance is below 5; the text depends on the flags the constructor set.
		/// </summary>
		private void chart1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(showTip)
			{
				int seriesIndex = 0;
				int pointIndex = 0;
				int distance = 0;
				if(chart1.ChartGroups[0].CoordToDataIndex(e.X, e.Y, CoordinateFocusEnum.YCoord, ref seriesIndex, ref pointIndex, ref distance) && (distance < 5))
				{
					//Set tool tip contents
					string s = chart1.ChartGroups[0].ChartData[seriesIndex].PointData[pointIndex].ToString();

					// remove our point data delimiters
					char [] trimCh = {'{', '}', '=', 'X', 'Y'};
					// The parsing expects text like "{X=1.5, Y=2.3}": the trim strips "{X=" and
					// "}", leaving "1.5, Y=2.3", and the split gives "1.5" and " Y=2.3".
					s = s.Trim(trimCh);
					string[] chartValue = s.Split(',');
					string xValue = chartValue[0];
					// Substring(3) also drops the leading space, so " Y=2.3" becomes "2.3".
					string yValue = chartValue[1].Substring(3, chartValue[1].Length-3); // trimmed "Y=" off text
					if (isPayEq)
					{
						if (isExpLife)
						{
							toolTip1.SetToolTip(this.chart1,"Expected Life = "+xValue + " years"+ "\nPay Factor = "+ yValue);
						}
						else if (isPayAdj)
						{
							// Rebuilds the factor from the plotted adjustment with CVar (y = −5
							// and CVar = 100 give 95). The pointTips index is x in hundredths, so
							// 1.25 gives 125, the same i the pay constructor used.
							toolTip1.SetToolTip(this.chart1,"Expected Life = "+xValue + " years"+ "\nPay Factor = "+ Math.Round((double.Parse(yValue) + CVar) / CVar, 4) * 100+ "%\n" + pointTips[(int)Math.Round(double.Parse(xValue) * 10 * 10)]);
						}
						else
						{
							// The plotted Y is already the percentage factor and the tip supplies
							// the adjustment; in the segment chart the index reaches at most
							// 10000, and unset entries are null, so they add nothing.
							toolTip1.SetToolTip(this.chart1,"Expected Life = "+xValue + " years"+ "\nPay Factor = "+ yValue+"%\n" + pointTips[(int)Math.Round(double.Parse(xValue) * 10 * 10)]);
						}
					}
					else if(isSimple)
					{
						toolTip1.SetToolTip(this.chart1,"Expected Life = "+ xValue + "\nPay Adjustment = " + yValue);
					}
					else
					{
						toolTip1.SetToolTip(this.chart1,"PWL = "+ xValue + "\nPay Factor = " + yValue);
					}
					// Pausing tooltip updates until timer1 ticks stops SetToolTip from running on
					// every mouse move.
					timer1.Start();
					showTip = false;
				}
			}
		}

		private void chart1_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Copies the first series into an n×2 array of X and Y for the ShowData dialog, which is
		/// shown modally and then disposed.
		/// </summary>
		private void menuItem23_Click(object sender, System.EventArgs e)
		{
			ChartDataSeries tempSeries = chart1.ChartGroups[0].ChartData.SeriesList[0];
			object[,] array = new object[tempSeries.Length, 2];
			for(int i=0; i<tempSeries.Length; i++)
			{
				array[i,0] = tempSeries.X[i];
				array[i,1] = tempSeries.Y[i];
			}
			ShowData dataForm = new ShowData(array);
			dataForm.ShowDialog();
			dataForm.Dispose();
		}

		/// <summary>
		/// Stopping the timer first means it ticks once per shown tip, until the next tooltip
		/// starts it again.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			timer1.Stop();
			showTip = true;
		}

		/// <summary>
		/// Prints with the chart's default scaling, since no PrintScaleEnum is passed.
		/// </summary>
		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			chart1.PrintChart();
		}
	}
}
