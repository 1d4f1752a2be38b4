/*
 * Pairs test results for two characteristics, or a sample's test result and its split result,
 * computes their Pearson correlation coefficient, and shows the pairs as a scatter chart with a
 * straight trend line and its equation. All data work happens in the data constructor.
 * matchDataPoints queries the database once per related contract and project into one shared
 * DataTable. The constructor then parses that table into the chart series and into parallel arrays
 * (dates, lotNo, sampleNo, splitSampleNo) indexed by chart point. The mouse-move tooltip reads
 * those arrays by point index, rate-limited by showTip and timer1, while context-menu handlers
 * print, save, copy or list the plotted series.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1Chart;
using System.IO;
using System.Drawing.Imaging;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Data;

using Image=System.Drawing.Image;

namespace PRIBELIO
{
	/// <summary>
	/// The displayed data is fixed when the control is constructed; no member shown here reloads
	/// it, so a different characteristic pair needs a new instance.
	/// </summary>
	public class DescriptiveStats_Correlation : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// A single tooltip is attached to chart1, and its text is replaced each time the mouse
		/// settles near a data point.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label4;
        private C1.Win.C1Chart.C1Chart chart1;
        private ContextMenu chartProperties;
        private MenuItem menuItem2;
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
        private MenuItem menuItem24;
        private MenuItem menuItem5;
        private ContextMenu contextMenu1;
        private MenuItem menuItem26;
        /// <summary>
        /// Runs with a 10 ms interval and is only started after a tooltip update; its tick re-arms
        /// showTip.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private MenuItem menuItem3;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Gate for the hover tooltip: set false once a tooltip is assigned and back to true by
        /// timer1_Tick, so tooltip text is rebuilt at most once per timer interval.
        /// </summary>
        private bool showTip = true;
        
        /// <summary>
        /// Pearson r of the plotted pairs, computed in the data constructor; it keeps its default 0
        /// when no rows were found.
        /// </summary>
        private double corr;

        //CHANGES MADE FOR CUSTOM FILE EXPORT
        private int outputOption;
        private DescriptiveStats parent;
        /// <summary>
        /// Rows are expected to carry a ContractID column; matchDataPoints loops over every row.
        /// </summary>
        private DataTable contractsAdded;
        /// <summary>
        /// Rows are expected to carry a ProjectID column; each is crossed with every contract row
        /// in matchDataPoints.
        /// </summary>
        private DataTable projectsAdded;
        /// <summary>
        /// Long date text per plotted point, or "No date"; same index as the chart series, and null
        /// if no rows were found.
        /// </summary>
        private string[] dates;
        private string name1, name2;
        /// <summary>
        /// Lot number per plotted point, indexed like the chart series so the tooltip can look it
        /// up by point index.
        /// </summary>
        private string[] lotNo;
        /// <summary>
        /// Sample number per plotted point, indexed like the chart series.
        /// </summary>
        private string[] sampleNo;
        /// <summary>
        /// Filled only when outputOption is 4; for other options its entries stay null.
        /// </summary>
        private string[] splitSampleNo;
        /// <summary>
        /// Bound to the ItemID placeholder(s) of every query in matchDataPoints.
        /// </summary>
        private object itemID;
        private int lastFilterIndex = 1;

		/// <summary>
		/// Builds only the child controls; no query runs and the per-point arrays stay null.
		/// </summary>
		public DescriptiveStats_Correlation()
		{
			InitializeComponent();
		}

        /// <summary>
        /// char1 and char2 are characteristic IDs bound into the queries; outputOption 0 to 4 picks
        /// the query set; an empty _name2 switches the titles to single-characteristic wording.
        /// Everything (query, statistics, chart setup) completes before the constructor returns.
        /// </summary>
        public DescriptiveStats_Correlation(object char1, object char2, string _name1, string _name2, object _itemID, int _outputOption, DescriptiveStats _parent, DataTable _contractsAdded, DataTable _projectsAdded)
        {
            InitializeComponent();
            //CHANGES MADE FOR CUSTOM FILE EXPORT
            parent = _parent;
            outputOption = _outputOption;
            name1 = _name1;
            name2 = _name2;
            contractsAdded = _contractsAdded;
            projectsAdded = _projectsAdded;

            //Title Change based on 1 characteristics or 2
            this.chart1.Header.Text = "Correlation between: " + name1 + " & " + name2;
            this.chart1.ChartArea.AxisX.Text = "Correlation between: " + name1 + " & " + name2;
            // These X-axis titles only remain on the no-data path; when rows exist they are
            // overwritten with the test-result axis titles below.
            if (name2 == "")
            {
                this.chart1.Header.Text = "Correlation for: " + name1;
                this.chart1.ChartArea.AxisX.Text = "Correlation for: " + name1;
            }

            // itemID must be set before matchDataPoints, which binds it into every query.
            itemID = _itemID;
            //Grab all the values and add to an array
            DataTable source = this.matchDataPoints(char1, char2, outputOption);

            // Row count after all contract/project fills have been appended; it sizes every
            // per-point array.
            int numRows = source.Rows.Count;

            //Return user to NoData Message if no lot/sample combinations in common
            if (numRows == 0)
            {
                // On the no-data path a read-only multiline text box is laid over the chart as the
                // warning, and the chart is disabled.
                TextBox noDataLabel = new TextBox();
                noDataLabel.ReadOnly = true;
                noDataLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point,	((Byte)(0)));
                noDataLabel.ForeColor = Color.FromArgb(192, 0, 0);
                noDataLabel.Location = new Point(100, 124);
                noDataLabel.Name = "warning_label";
                noDataLabel.Size = new Size(590, 130);
                noDataLabel.TabIndex = 101;

                noDataLabel.Multiline = true;
                noDataLabel.AcceptsTab = true;
                noDataLabel.AcceptsReturn = true;
                noDataLabel.BackColor = Color.FromKnownColor(KnownColor.Control);
                noDataLabel.BorderStyle = BorderStyle.Fixed3D;
                this.Controls.Add(noDataLabel);
                // The message covers both causes because either one produces an empty table: no
                // matching lot/sample pairs, or a characteristic with no samples.
                noDataLabel.Text = "One of the following errors has occured:\r\n\r\n\t-There were not any [Lot Number]-[Sample Number] combinations\r\n" + 
                                   "\t  simular between the characteristics\r\n" + "\t-One or both of the characteristics has no samples associated with it";
                noDataLabel.BringToFront();
                this.chart1.Enabled = false;
                // Collapsing the selection to the start keeps the warning text from appearing
                // highlighted when the box gets focus.
                noDataLabel.Select(0,0);
                // Returning here leaves dates, lotNo, sampleNo and splitSampleNo null and corr at
                // 0.
                return;
            }
            else
            {
                // Each index i ties together row i of the table, point i of the chart series, and
                // entry i of every per-point array; the tooltip relies on that alignment.
                double[] test1 = new double[numRows];
                double[] test2 = new double[numRows];
                dates = new string[numRows];
                sampleNo = new string[numRows];
                splitSampleNo = new string[numRows];
                lotNo = new string[numRows];

                // Accumulates the sum of products of deviations from the means (Sxy) in the second
                // pass.
                double prodTogether = 0;
                double meanTest1 = 0, meanTest2 = 0;

                for (int i = 0; i < numRows; i++)
                {

                    // Values are parsed from their string form using the current culture; a DBNull
                    // result becomes an empty string, which Double.Parse rejects with a
                    // FormatException.
                    double d1 = Double.Parse(source.Rows[i]["TestResult1"].ToString());
                    double d2 = Double.Parse(source.Rows[i]["TestResult2"].ToString());

                    test1[i] = d1;
                    test2[i] = d2;

                    meanTest1 += d1;
                    meanTest2 += d2;

                    string dateTemp = source.Rows[i]["SampleDate"].ToString();

                    // Only the option 4 query returns a "Split Sample Number" column; reading it
                    // for other options would throw because the column does not exist.
                    if (outputOption == 4)
                    {
                        splitSampleNo[i] = source.Rows[i]["Split Sample Number"].ToString();
                    }
                    sampleNo[i] = source.Rows[i]["Sample Number"].ToString();
                    lotNo[i] = source.Rows[i]["Lot Number"].ToString();

                    // A blank SampleDate becomes "No date"; any other value must convert to a
                    // DateTime or Convert.ToDateTime throws.
                    if (dateTemp.Trim().Length > 0)
                    {
                        dates[i] = Convert.ToDateTime(dateTemp).ToLongDateString();
                    }
                    else
                    {
                        dates[i] = "No date";
                    }
                }

                // numRows is at least 1 in this branch, so the division is defined; the first loop
                // only summed the values.
                meanTest1 = meanTest1 / numRows;
                meanTest2 = meanTest2 / numRows;

                // Sums of squared deviations (Sxx, Syy) for the denominator of r.
                double test1SquareSum = 0, test2SquareSum = 0;

                for (int j = 0; j < numRows; j++)
                {
                    prodTogether += (test1[j] - meanTest1) * (test2[j] - meanTest2);
                    test1SquareSum += Math.Pow((test1[j] - meanTest1), 2);
                    test2SquareSum += Math.Pow((test2[j] - meanTest2), 2);
                }

                // r = Sxy / sqrt(Sxx·Syy). Example: x = 1, 2, 3 and y = 2, 4, 5 give means 2 and
                // 3.667, Sxy = 3.0, Sxx = 2, Syy = 4.667, so r = 3.0 / sqrt(9.333) ≈ 0.982. If
                // either series is constant, Sxy and the denominator are both 0 and r is NaN.
                this.corr = (prodTogether) / (Math.Sqrt(test1SquareSum * test2SquareSum));

                // Rounded to two decimals for display, so 0.982 shows as 0.98; the CSV export
                // writes the unrounded value.
                this.chart1.Footer.Text = "Correlation Coeff (r): " + Math.Round(corr, 2).ToString();

                //Titles based on characteristics
                this.chart1.ChartArea.AxisX.Text = name1 + " Test Result";
                // With an empty name2 (option 4 style single characteristic) the Y title starts
                // with a space before "Test Result".
                this.chart1.ChartArea.AxisY.Text = name2 + " Test Result";
                //Chart Coloring and appearance
                C1.Win.C1Chart.ChartData chartData1 = this.chart1.ChartGroups[0].ChartData;
                // The first series of the first chart group (from the chart's stored property bag)
                // is the only series this control fills or reads.
                C1.Win.C1Chart.ChartDataSeries chartSeries1 = chartData1.SeriesList[0];
                // Removing the connecting line makes the series a scatter plot of symbols only.
                chartSeries1.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.None;
                chartSeries1.SymbolStyle.Color = Color.LightBlue;
                chartSeries1.SymbolStyle.OutlineColor = Color.DarkBlue;
                chartSeries1.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
                // Enlarges the symbol by 2 relative to the size defined in the stored chart
                // settings.
                chartSeries1.SymbolStyle.Size = chartSeries1.SymbolStyle.Size+2;
                // X holds the char1 results (the sample's own result for option 4) and Y the char2
                // results (the split result for option 4), in table row order.
                chartSeries1.X.CopyDataIn(test1);
                chartSeries1.Y.CopyDataIn(test2);
                //Trendline Creation and Placement
                C1.Win.C1Chart.TrendLine trendLine;

                // A trend line is added only if the stored chart settings did not already define
                // one, so only one is ever created by this code.
                if (chartData1.TrendsList.Count == 0)
                {
                    trendLine = chartData1.TrendsList.AddNewTrendLine();
                    trendLine.SeriesIndex = 0;
                    trendLine.LineStyle.Color = Color.RoyalBlue;
                    trendLine.LineStyle.Thickness = 3;
                    // Extends the drawn trend line one unit beyond the data range in each
                    // direction along X.
                    trendLine.ForecastBackward = 1;
                    trendLine.ForecastForward = 1;
                }

                if (test1.Length > 0)
                {
                    if (chartData1.TrendsList.Count > 0)
                    {
                        C1.Win.C1Chart.TrendLine trend = chartData1.TrendsList[0];
                        this.chart1.ChartGroups[0].ChartData.TrendsList[0].Visible = true;

                        // A polynomial with two terms is a straight line, intercept plus slope
                        // times x.
                        trend.TrendLineType = C1.Win.C1Chart.TrendLineTypeEnum.Polynomial;
                        trend.NumTerms = 2;
                        // When the chart offers no regression statistics, label3 stays empty and
                        // "Copy Equation" copies nothing.
                        if (trend.RegressionStatistics != null)
                        {
                            double[] regArr = trend.RegressionStatistics.Coeffs;
                            if (regArr.Length == 2)
                            {
                                // The code takes Coeffs[1] as the slope and Coeffs[0] as the
                                // intercept, matching the parameter order of
                                // fitPolynomialEquation.
                                label3.Text = this.fitPolynomialEquation(regArr[1], regArr[0], "x", "y");
                            }
                        }
                    }
                }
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

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DescriptiveStats_Correlation));
            this.label3 = new System.Windows.Forms.Label();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem26 = new System.Windows.Forms.MenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label4 = new System.Windows.Forms.Label();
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
            this.menuItem24 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.ContextMenu = this.contextMenu1;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(452, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(336, 24);
            this.label3.TabIndex = 94;
            this.toolTip1.SetToolTip(this.label3, "Right click this equation for more options.");
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem26});
            // 
            // menuItem26
            // 
            this.menuItem26.Index = 0;
            this.menuItem26.Text = "Copy Equation";
            this.menuItem26.Click += new System.EventHandler(this.menuItem26_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 5000;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Data Point";
            // 
            // label4
            // 
            this.label4.ContextMenu = this.contextMenu1;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(298, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(152, 24);
            this.label4.TabIndex = 95;
            this.label4.Text = "Trendline Equation:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.toolTip1.SetToolTip(this.label4, "Right click this equation for more options.");
            // 
            // chart1
            // 
            this.chart1.ContextMenu = this.chartProperties;
            this.chart1.Location = new System.Drawing.Point(3, 0);
            this.chart1.Name = "chart1";
            this.chart1.PropBag = resources.GetString("chart1.PropBag");
            this.chart1.Size = new System.Drawing.Size(820, 448);
            this.chart1.TabIndex = 91;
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
            this.menuItem24,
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
            // menuItem24
            // 
            this.menuItem24.Index = 5;
            this.menuItem24.Text = "Show Data";
            this.menuItem24.Click += new System.EventHandler(this.menuItem24_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 6;
            this.menuItem5.Text = "Properties";
            this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // DescriptiveStats_Correlation
            // 
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chart1);
            this.Name = "DescriptiveStats_Correlation";
            this.Size = new System.Drawing.Size(826, 448);
            this.Load += new System.EventHandler(this.DescriptiveStats_Correlation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);

		}

        private void DescriptiveStats_Correlation_Load(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Gives callers the scatter series itself, for example to read the plotted X and Y values.
        /// </summary>
        public ChartDataSeries getChartSeries()
        {
            return this.chart1.ChartGroups[0].ChartData.SeriesList[0];
        }

        /// <summary>
        /// Returns one table of paired results accumulated across every contract/project pair that
        /// has a relationship. Columns come from the first fill (TestResult1, TestResult2,
        /// SampleDate, Sample Number, Lot Number, plus Split Sample Number for option 4). If the
        /// characteristic check fails, it returns an empty table.
        /// </summary>
        private DataTable matchDataPoints(object char1, object char2, int outputOption)
        {
            DataTable dataTemp = new DataTable();

            // Runs when both characteristics are given, or when only char1 is given and option 4
            // compares a sample with its own split result; otherwise the empty table leads to the
            // no-data warning.
            if (char1 != null && char2 != null || (char1 != null && outputOption == 4))
            {
                // The nested loops query once per contract × project combination, so the row count
                // is the sum over all related pairs.
                for (int k = 0; k < contractsAdded.Rows.Count; k++)
                {
                    object contractID = contractsAdded.Rows[k]["ContractID"];

                    for (int a = 0; a < projectsAdded.Rows.Count; a++)
                    {
                        object projectID = projectsAdded.Rows[a]["ProjectID"];
                        // Only the contract's own projects, as the statistics count them.
                        if (new ContractProjectClass().RelationshipExists(contractID, projectID) == false) continue;

                        // OleDb ignores the parameter names and binds by position to each "?" in
                        // the final command text. The AddWithValue order must match the
                        // placeholder order: project, item, project, item, char1, char1, char2,
                        // char2 for options 0–3 (A is char1, B is char2), and project, item, char
                        // for option 4. For options 0 to 4, the initial command text is replaced
                        // below before any fill.
                        OleDbDataAdapter adapter = new OleDbDataAdapter(
                            "SELECT * FROM Contract", Form1.connection);

                        // Parameters are added before the command text is replaced; OleDb keeps
                        // them on the command, and their order must line up with the placeholders
                        // in whichever text is finally set.
                        if (outputOption >= 0 && outputOption <= 3)
                        {
                            adapter.SelectCommand.Parameters.AddWithValue("@ProjectA", projectID);
                            adapter.SelectCommand.Parameters.AddWithValue("@ItemA", itemID);
                            adapter.SelectCommand.Parameters.AddWithValue("@ProjectB", projectID);
                            adapter.SelectCommand.Parameters.AddWithValue("@ItemB", itemID);
                            adapter.SelectCommand.Parameters.AddWithValue("@CharA1", char1);
                            adapter.SelectCommand.Parameters.AddWithValue("@CharA2", char1);
                            adapter.SelectCommand.Parameters.AddWithValue("@CharB1", char2);
                            adapter.SelectCommand.Parameters.AddWithValue("@CharB2", char2);
                        }
                        else if (outputOption == 4)
                        {
                            adapter.SelectCommand.Parameters.AddWithValue("@Project", projectID);
                            adapter.SelectCommand.Parameters.AddWithValue("@Item", itemID);
                            adapter.SelectCommand.Parameters.AddWithValue("@Char", char1);
                        }

                        if (outputOption == 0)
                        {
                            // This self-join pairs two samples with the same lot number and sample
                            // number. A is always the char1 sample and B the char2 sample, so
                            // TestResult1 comes from char1 and TestResult2 from char2, whichever
                            // has the lower SampleID.
                            adapter.SelectCommand.CommandText = "SELECT A.TestResult AS TestResult1, B.TestResult AS TestResult2, A.SampleDate, A.[Sample Number], LotA.[Lot Number]" +
                                                                "FROM (Sample AS A " +
                                                                "INNER JOIN Lot AS LotA ON A.LotID = LotA.LotID) " +
                                                                "INNER JOIN (Sample AS B " +
                                                                "INNER JOIN Lot AS LotB ON B.LotID=LotB.LotID)" +
                                                                "ON (A.SampleID<>B.SampleID) " +
                                                                "AND (LotA.[Lot Number]=LotB.[Lot Number])" +
                                                                "WHERE A.ContrStateID=0 " +
                                                                "AND B.ContrStateID=0 " +
                                                                "AND A.[Sample Number]=B.[Sample Number] " +
                                                                "AND A.SampleID<>B.SampleID " +
                                                                "AND LotA.ProjectID=? " +
                                                                "AND LotA.ItemID=? " +
                                                                "AND LotB.ProjectID=? " +
                                                                "AND LotB.ItemID=? " +
                                                                "AND ((LotA.CharacteristicID=? OR LotA.CharacteristicID=?) " +
                                                                "AND (LotB.CharacteristicID=? OR LotB.CharacteristicID=?)) " +
                                                                "ORDER BY LotA.[Lot Number], A.[Sample Number]";
                        }
                        else if (outputOption == 1)
                        {
                            // Option 1 runs two queries into the same table: first pairs with
                            // ContrStateID=1 matched on Sample Number, then pairs with
                            // ContrStateID=0 matched on Split Sample Number. Both use the same
                            // eight parameters.
                            adapter.SelectCommand.CommandText = "SELECT A.TestResult AS TestResult1, B.TestResult AS TestResult2, A.SampleDate, A.[Sample Number], LotA.[Lot Number]" +
                                                                "FROM (Sample AS A " +
                                                                "INNER JOIN Lot AS LotA ON A.LotID = LotA.LotID) " +
                                                                "INNER JOIN (Sample AS B " +
                                                                "INNER JOIN Lot AS LotB ON B.LotID=LotB.LotID)" +
                                                                "ON (A.SampleID<>B.SampleID) " +
                                                                "AND (LotA.[Lot Number]=LotB.[Lot Number])" +
                                                                "WHERE A.ContrStateID=1 " +
                                                                "AND B.ContrStateID=1 " +
                                                                "AND A.[Sample Number]=B.[Sample Number] " +
                                                                "AND A.SampleID<>B.SampleID " +
                                                                "AND LotA.ProjectID=? " +
                                                                "AND LotA.ItemID=? " +
                                                                "AND LotB.ProjectID=? " +
                                                                "AND LotB.ItemID=? " +
                                                                "AND ((LotA.CharacteristicID=? OR LotA.CharacteristicID=?) " +
                                                                "AND (LotB.CharacteristicID=? OR LotB.CharacteristicID=?)) " +
                                                                "ORDER BY LotA.[Lot Number], A.[Sample Number]";
                            // The first fill happens here; the command text is then swapped, and
                            // the shared Fill after the if-chain runs the split-number query,
                            // appending its rows after these.
                            adapter.Fill(dataTemp);
                            adapter.SelectCommand.CommandText = "SELECT A.TestResult AS TestResult1, B.TestResult AS TestResult2, A.SampleDate, A.[Sample Number], LotA.[Lot Number]" +
                                                                "FROM (Sample AS A " +
                                                                "INNER JOIN Lot AS LotA ON A.LotID = LotA.LotID) " +
                                                                "INNER JOIN (Sample AS B " +
                                                                "INNER JOIN Lot AS LotB ON B.LotID=LotB.LotID)" +
                                                                "ON (A.SampleID<>B.SampleID) " +
                                                                "AND (LotA.[Lot Number]=LotB.[Lot Number])" +
                                                                "WHERE A.ContrStateID=0 " +
                                                                "AND B.ContrStateID=0 " +
                                                                "AND A.[Split Sample Number]=B.[Split Sample Number] " +
                                                                "AND A.SampleID<>B.SampleID " +
                                                                "AND LotA.ProjectID=? " +
                                                                "AND LotA.ItemID=? " +
                                                                "AND LotB.ProjectID=? " +
                                                                "AND LotB.ItemID=? " +
                                                                "AND ((LotA.CharacteristicID=? OR LotA.CharacteristicID=?) " +
                                                                "AND (LotB.CharacteristicID=? OR LotB.CharacteristicID=?)) " +
                                                                "ORDER BY LotA.[Lot Number], A.[Sample Number]";
                        }
                        else if (outputOption == 2)
                        {
                            // Option 2 keeps only ContrStateID=0 pairs where neither sample has a
                            // Split Sample Number.
                            adapter.SelectCommand.CommandText = "SELECT A.TestResult AS TestResult1, B.TestResult AS TestResult2, A.SampleDate, A.[Sample Number], LotA.[Lot Number]" +
                                                                "FROM (Sample AS A " +
                                                                "INNER JOIN Lot AS LotA ON A.LotID = LotA.LotID) " +
                                                                "INNER JOIN (Sample AS B " +
                                                                "INNER JOIN Lot AS LotB ON B.LotID=LotB.LotID)" +
                                                                "ON (A.SampleID<>B.SampleID) " +
                                                                "AND (LotA.[Lot Number]=LotB.[Lot Number])" +
                                                                "WHERE A.ContrStateID=0 " +
                                                                "AND B.ContrStateID=0 " +
                                                                "AND A.[Split Sample Number] IS NULL " +
                                                                "AND B.[Split Sample Number] IS NULL " +
                                                                "AND A.[Sample Number]=B.[Sample Number]" +
                                                                "AND A.SampleID<>B.SampleID " +
                                                                "AND LotA.ProjectID=? " +
                                                                "AND LotA.ItemID=? " +
                                                                "AND LotB.ProjectID=? " +
                                                                "AND LotB.ItemID=? " +
                                                                "AND ((LotA.CharacteristicID=? OR LotA.CharacteristicID=?) " +
                                                                "AND (LotB.CharacteristicID=? OR LotB.CharacteristicID=?)) " +
                                                                "ORDER BY LotA.[Lot Number], A.[Sample Number]";
                        }
                        else if (outputOption == 3)
                        {
                            // Option 3 keeps only ContrStateID=1 pairs where neither sample has a
                            // Split Result.
                            adapter.SelectCommand.CommandText = "SELECT A.TestResult AS TestResult1, B.TestResult AS TestResult2, A.SampleDate, A.[Sample Number], LotA.[Lot Number]" +
                                                                "FROM (Sample AS A " +
                                                                "INNER JOIN Lot AS LotA ON A.LotID = LotA.LotID) " +
                                                                "INNER JOIN (Sample AS B " +
                                                                "INNER JOIN Lot AS LotB ON B.LotID=LotB.LotID)" +
                                                                "ON (A.SampleID<>B.SampleID) " +
                                                                "AND (LotA.[Lot Number]=LotB.[Lot Number])" +
                                                                "WHERE A.[Split Result] is NULL " +
                                                                "AND B.[Split Result] IS NULL " +
                                                                "AND A.ContrStateID=1 " +
                                                                "AND B.ContrStateID=1 " +
                                                                "AND A.[Sample Number]=B.[Sample Number] " +
                                                                "AND A.SampleID<>B.SampleID " +
                                                                "AND LotA.ProjectID=? " +
                                                                "AND LotA.ItemID=? " +
                                                                "AND LotB.ProjectID=? " +
                                                                "AND LotB.ItemID=? " +
                                                                "AND ((LotA.CharacteristicID=? OR LotA.CharacteristicID=?) " +
                                                                "AND (LotB.CharacteristicID=? OR LotB.CharacteristicID=?)) " +
                                                                "ORDER BY LotA.[Lot Number], A.[Sample Number]";
                        }
                        else if (outputOption == 4)
                        {
                            // Each row is one sample rather than a pair: x is the sample's own
                            // TestResult and y its Split Result, limited to samples that carry a
                            // Split Sample Number and a Split Result. Only this query returns the
                            // Split Sample Number column read in the constructor.
                            adapter.SelectCommand.CommandText = "SELECT Sample.TestResult AS TestResult1, Sample.[Split Result] AS TestResult2, Sample.SampleDate, Sample.[Sample Number], Sample.[Split Sample Number], Lot.[Lot Number] " +
                                                                                            "FROM (Sample " +
                                                                                            "INNER JOIN Lot ON Sample.LotID = Lot.LotID) " +
                                                                                            "WHERE Sample.ContrStateID=0 " +
                                                                                            "AND Lot.ProjectID=? " +
                                                                                            "AND Lot.ItemID=? " +
                                                                                            "AND Sample.[Split Sample Number] IS NOT NULL " +
                                                                                            "AND Sample.[Split Result] IS NOT NULL " +
                                                                                            "AND Lot.CharacteristicID=? " +
                                                                                            "ORDER BY Lot.[Lot Number], Sample.[Sample Number]";
                        }
                        // Appends to the same dataTemp on every pass, so the constructor computes
                        // a single correlation over all projects' rows together.
                        adapter.Fill(dataTemp);
                    }
                }
            }
            return dataTemp;
        }

        /// <summary>
        /// Builds display text of the form "y = slope x ± intercept", rounding to 6 decimals.
        /// Example: first = 2.5, coeff = -1.2345678 gives "y =2.5 x - 1.234568". first = -1 gives
        /// "y = -x". first = 0 and coeff = 3 gives "y =3". Both zero give just "y =".
        /// </summary>
        private string fitPolynomialEquation(double first, double coeff, string x, string y)
        {
                string polynomial = y + @" =";
                if (first != 0.00)
                {
                    // A slope of exactly ±1 is written as the bare variable without the number.
                    if (Math.Abs(first) == 1)
                    {
                        if (first < 0)
                        {
                            polynomial += " -" + x;
                        }
                        else
                        {
                            polynomial += x;
                        }
                    }
                    else
                    {
                        if (first < 0)
                        {
                            polynomial += " -" + Math.Round(Math.Abs(first), 6) + " " + x;
                        }
                        else
                        {
                            polynomial += Math.Round(Math.Abs(first), 6) + " " + x;
                        }
                    }
                }

                if (coeff != 0)
                {
                    // With a non-zero slope, the intercept is written with an explicit " + " or "
                    // - " sign; otherwise its own signed value is written directly.
                    if (first != 0)
                    {
                        if (coeff < 0)
                        {
                            polynomial += " - " + Math.Round(Math.Abs(coeff), 6);
                        }
                        else
                        {
                            polynomial += " + " + Math.Round(Math.Abs(coeff), 6);
                        }
                    }
                    else
                    {
                        polynomial += Math.Round(coeff, 6);
                    }
                }
            
            return polynomial;
        }

        /// <summary>
        /// Shows a tooltip for the data point under the cursor, describing lot, sample and date
        /// from the per-point arrays at the same index as the chart point.
        /// </summary>
        private void chart1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (showTip == true)
            {
                int series = 0, point = 0, nearDistance = 0;
                // Finds the nearest data point in both X and Y; nearDistance comes back in pixels,
                // and series/point identify it.
                bool foundPoint = chart1.ChartGroups[0].CoordToDataIndex(e.X, e.Y, 
                    C1.Win.C1Chart.CoordinateFocusEnum.XandYCoord, ref series, ref point, ref nearDistance);

                // Only points within 5 pixels of the cursor trigger a tooltip.
                if (foundPoint && nearDistance < 5)
                {
                    string pointInfo = chart1.ChartGroups[0].ChartData[series].PointData[point].ToString(); 
                    // The parsing expects text of the form braces around "X=value, Y=value". Trim
                    // strips the braces and letters from the ends only, Split on the comma
                    // separates the two values, and the Substring(3) below drops the leading " Y="
                    // from the second part.
                    pointInfo = pointInfo.Trim(new char[] {'{', '}', '=', 'X', 'Y'});
                    string[] array = pointInfo.Split(new char[] { ',' });
                    string valueX = array[0];
                    string valueY = array[1].Substring(3, array[1].Length - 3);

                    // The point index is used directly in the per-point arrays, which holds
                    // because series 0 was filled in the same order as those arrays.
                    if (dates.Length > 0 && series == 0 && outputOption != 4)
                    {
                        toolTip1.SetToolTip(this.chart1, "Test Result [x] = " + valueX + " (" + name1 + ")\nTest Result [y] = " + valueY + " (" + name2 + ")" +
                            "\n\nLot Number: " + lotNo[point] + "\nSample Number: " + sampleNo[point] + "\nDate: " + dates[point]);
                    }
                    else if (dates.Length > 0 && series == 0 && outputOption == 4)
                    {
                        // For option 4, x is labelled as the contractor split and y as the state
                        // split, and the split sample number is added.
                        toolTip1.SetToolTip(this.chart1, "Test Result [x] = " + valueX + " [Contractor Split]" + "\nTest Result [y] = " + valueY + " [State Split]" +
                            "\n\nLot Number: " + lotNo[point] + "\nSample Number: " + sampleNo[point] + "\nSplit Sample Number: " + splitSampleNo[point] + "\nDate: " + dates[point]);
                    }
                    // The timer starts even when neither branch changed the tooltip, so showTip is
                    // always re-armed on the next tick.
                    timer1.Start();

                    showTip = false;
                }
            }
        }

        /// <summary>
        /// Returns r rounded to two decimals as text, or "No Correlation" when the scatter series
        /// holds no X values.
        /// </summary>
        public string getCorr()
        {
            if (this.chart1.ChartGroups[0].ChartData.SeriesList[0].X.Length != 0)
            {
                return Math.Round(corr, 2).ToString();
            }
            else
            {
                return "No Correlation";
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        // chart1 Property Menus
        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            // Opens the chart's print setup dialog ("Print Setup" menu item).
            this.chart1.PrintSetup();
        }

        private void menuItem11_Click(object sender, System.EventArgs e)
        {
            this.chart1.PrintChart();
        }

        private void menuItem7_Click(object sender, System.EventArgs e)
        {
            chart1.PrintChart(C1.Win.C1Chart.PrintScaleEnum.ScreenStretch);
        }

        private void menuItem8_Click(object sender, System.EventArgs e)
        {
            chart1.PrintChart(C1.Win.C1Chart.PrintScaleEnum.ScreenAspect);
        }

        private void menuItem10_Click(object sender, System.EventArgs e)
        {
            chart1.PrintChart(PrintScaleEnum.PageSize);
        }

        private void menuItem9_Click(object sender, System.EventArgs e)
        {
            chart1.PrintChart(C1.Win.C1Chart.PrintScaleEnum.PrintResolution);
        }

        /// <summary>
        /// Saves the chart as an image. The file extension chosen, not the filter, decides the
        /// format; FilterIndex 2 (1-based) preselects the BMP filter.
        /// </summary>
        private void menuItem6_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = 
                "Metafiles (*.emf)|*.emf|Bmp files (*.bmp)|*.bmp|Gif files (*.gif)|*.gif|Jpeg files (*.jpg;*.jpeg)|*.jpg;*.jpeg|Png files (*.png)|*.png|All graphic files (*.emf;*.bmp;*.gif;*.jpg;*.jpeg;*.png)|*.emf;*.bmp;*.gif;*.jpg;*.jpeg;*.png";
            // The suggested name has no extension; if none is present when the dialog closes,
            // ".emf" is appended below.
            dlg.FileName = "Correlation between " + name1 + " and " + name2;
            dlg.OverwritePrompt = true;
            dlg.CheckPathExists = true;
            dlg.RestoreDirectory = false;
            dlg.ValidateNames = true;
            dlg.FilterIndex = 2;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string fileName = dlg.FileName;
                // Example: "C:\a\chart.png" puts index on the last dot, and ++index points just
                // past it, so ext is "png". With no dot, "chart" (length 5) gives index 6, the
                // name becomes "chart.emf", and Substring(6) is "emf".
                int index = fileName.LastIndexOf('.');
                if (index < 0) 
                {
                    index = fileName.Length + 1;
                    fileName += @".emf";
                }
                else
                {
                    ++index;
                }
                string ext = fileName.Substring(index);
                System.Drawing.Imaging.ImageFormat imf = null;
                // The comparison is case-sensitive, so an extension such as "PNG" or any unlisted
                // extension reaches default and returns without saving anything.
                switch (ext)
                {
                    default:
                        return;
                    case "emf":
                        imf = System.Drawing.Imaging.ImageFormat.Emf;
                        // EMF is written by the chart itself; every other format is rendered to a
                        // bitmap image and saved through Image.Save below.
                        chart1.SaveImage(fileName, imf);
                        break;
                    case "bmp":
                        imf = System.Drawing.Imaging.ImageFormat.Bmp;
                        break;
                    case "gif":
                        imf = System.Drawing.Imaging.ImageFormat.Gif;
                        break;
                    case "jpg":
                    case "jpeg":
                        imf = System.Drawing.Imaging.ImageFormat.Jpeg;
                        break;
                    case "png":
                        imf = System.Drawing.Imaging.ImageFormat.Png;
                        break;
                }
                lastFilterIndex = dlg.FilterIndex;

                // imf is set here because the default case already returned.
                if (!imf.Equals(System.Drawing.Imaging.ImageFormat.Emf))
                {
                    Image img = chart1.GetImage();
                    img.Save(fileName, imf);
                    img.Dispose();
                }
            }
            dlg.Dispose();
        }
        // Save table to a CSV file
        private void menuItem22_Click(object sender, System.EventArgs e)
        {
            // Writes the plotted series to a CSV: the chart header, the unrounded r, a blank line,
            // column titles, then one "x,y" line per point.
            SaveFileDialog fileDialog1 = new SaveFileDialog();
            fileDialog1.DefaultExt = "csv";
            fileDialog1.FileName = "Data";
            fileDialog1.Filter = "CSV(*.csv)|*.csv|All files (*.*)|*.*";
            DialogResult result = fileDialog1.ShowDialog();

            if (result == DialogResult.OK)
            {
                StreamWriter file = new StreamWriter(fileDialog1.FileName);

                file.WriteLine(chart1.Header.Text);
                // Written unrounded, unlike the footer and getCorr, which round to two decimals.
                file.WriteLine("Correlation Coeff:," + corr);
                file.WriteLine();
                file.WriteLine(name1 + " Test Result," + name2 + " Test Result");
                // Reads the values back from the chart series rather than from the source table,
                // so the file matches what is plotted.
                for (int i = 0; i < this.chart1.ChartGroups[0].ChartData.SeriesList[0].X.Length; i++)
                {
                    file.WriteLine(chart1.ChartGroups[0].ChartData.SeriesList[0].X[i].ToString() + "," + chart1.ChartGroups[0].ChartData.SeriesList[0].Y[i].ToString());
                }
                file.Close();
            }
        }
        private void menuItem13_Click(object sender, System.EventArgs e)
        {
            // Handlers of the "Copy to Clipboard" submenu; each passes only an image format to the
            // chart, with no file name.
            chart1.SaveImage(System.Drawing.Imaging.ImageFormat.Bmp); 
        }
        private void menuItem14_Click(object sender, System.EventArgs e)
        {
            chart1.SaveImage(System.Drawing.Imaging.ImageFormat.Emf); 
        }
        private void menuItem4_Click(object sender, System.EventArgs e)
        {
            chart1.SaveImage(System.Drawing.Imaging.ImageFormat.Exif); 
        }
        private void menuItem15_Click(object sender, System.EventArgs e)
        {
            chart1.SaveImage(System.Drawing.Imaging.ImageFormat.Gif); 
        }
        private void menuItem16_Click(object sender, System.EventArgs e)
        {
            chart1.SaveImage(System.Drawing.Imaging.ImageFormat.Icon); 
        }
        private void menuItem17_Click(object sender, System.EventArgs e)
        {
            chart1.SaveImage(System.Drawing.Imaging.ImageFormat.Jpeg); 
        }
        private void menuItem18_Click(object sender, System.EventArgs e)
        {
            chart1.SaveImage(System.Drawing.Imaging.ImageFormat.Png); 
        }
        private void menuItem19_Click(object sender, System.EventArgs e)
        {
            chart1.SaveImage(System.Drawing.Imaging.ImageFormat.Tiff); 
        }
        private void menuItem20_Click(object sender, System.EventArgs e)
        {
            chart1.SaveImage(System.Drawing.Imaging.ImageFormat.Wmf); 
        }
        private void menuItem24_Click(object sender, System.EventArgs e)
        {
            // Copies the plotted pairs into an n × 2 grid, column 0 X and column 1 Y, and shows it
            // in a modal ShowData dialog.
            ChartDataSeries cdsData = this.chart1.ChartGroups[0].ChartData.SeriesList[0];
            object[,] aData = new object[cdsData.Length, 2];
            for (int i = 0; i < cdsData.Length; ++i)
            {
                aData[i, 0] = cdsData.X[i];
                aData[i, 1] = cdsData.Y[i];
            }
            ShowData dlg = new ShowData(aData);
            dlg.ShowDialog();
        }
        private void menuItem5_Click(object sender, System.EventArgs e)
        {
            // Any exception from the chart's property dialog is discarded, so the control stays
            // open.
            try
            {
                this.chart1.ShowProperties();
            }
            catch (Exception) {}
        }

        private void menuItem26_Click(object sender, System.EventArgs e)
        {
            // Copies the trend line equation as text, and only when label3 holds a non-blank
            // equation.
            if (label3.Text.Trim().Length > 0)
            {
                Clipboard.SetDataObject(label3.Text);
            }
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Stops after one tick so that each tooltip update re-arms showTip exactly once.
            timer1.Stop();
            showTip = true;
        }

        private void menuItem3_Click(object sender, System.EventArgs e)
        {
            // Prints the chart with its default settings ("Print Chart" menu item).
            this.chart1.PrintChart();
        }

        private void chart1_Load(object sender, System.EventArgs e)
        {

        }
    }
}
