/*
 * Shows up to ten small scatter charts laid out as the upper triangle of a correlation matrix for
 * as many as five characteristics, with a coefficient caption under each chart and a link that
 * exports the matrix as CSV. A caller fills it through the public setters: the header setters name
 * rows and columns, each setChartN hands a data series to setUpChart, which plots it with a fitted
 * trend line, and each setCorrN writes the caption and tints the chart red when the text is "No
 * Correlation". The caption text is shared state: the mouse-leave handlers read it to restore the
 * background, and the export reads it back to get the coefficients. Until setCorrN runs, a caption
 * still holds its designer text "No Correlation", so leaving that chart with the mouse paints it
 * red. Clicking a chart or its caption asks the owning DescriptiveStats to show a numbered tab,
 * with a different numbering in splits mode, and updatVals stores totals that only the CSV header
 * uses.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace PRIBELIO
{
	/// <summary>
	/// Column headers label1–label4 sit at x 176, 336, 496 and 656, and row headers label5–label8
	/// run down the left side. Row one holds chart1–chart4, row two chart5–chart7, row three
	/// chart8–chart9 and row four chart10, and label9–label18 caption chart1–chart10 in that order.
	/// </summary>
	public class DescriptiveStats_CorrGrid : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Set only through updatVals and written only into the two CSV header lines.
		/// </summary>
		private double total_mean, total_stdev, total_skew, total_kurt; 
		/// <summary>
		/// Fixed at construction; it selects which tab numbers the chart1–chart5 click handlers
		/// pass to the parent, while chart6–chart10 ignore it.
		/// </summary>
		private bool is_splits = false;
		/// <summary>
		/// Receives activateCorrTab calls from every click handler, so it must be set before a
		/// chart or caption can be clicked.
		/// </summary>
		private DescriptiveStats parent;
		/// <summary>
		/// Copied from the constructor into the first two CSV lines and written as given, without
		/// quoting.
		/// </summary>
		private string stateName = "", itemNumber = "", testType = "";
		/// <summary>
		/// Recomputed at every save from which column headers are visible; its value, 1 to 5, picks
		/// the CSV layout.
		/// </summary>
		private int degree = 1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private C1.Win.C1Chart.C1Chart chart1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private C1.Win.C1Chart.C1Chart chart2;
		private C1.Win.C1Chart.C1Chart chart3;
		private C1.Win.C1Chart.C1Chart chart4;
		private C1.Win.C1Chart.C1Chart chart5;
		private C1.Win.C1Chart.C1Chart chart6;
		private C1.Win.C1Chart.C1Chart chart7;
		private C1.Win.C1Chart.C1Chart chart8;
		private C1.Win.C1Chart.C1Chart chart9;
		private C1.Win.C1Chart.C1Chart chart10;
		/// <summary>
		/// The only control that starts the CSV export.
		/// </summary>
		private System.Windows.Forms.LinkLabel linkLabel1;
		/// <summary>
		/// Preset in the designer with a .csv filter and a default name; after OK, its FileName is
		/// the export target.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent runs first so the labels and charts exist; the arguments only feed
		/// click routing and the CSV header. Every chart, caption and header except label19 and
		/// label20 starts hidden, so nothing shows until the setters are called.
		/// </summary>
		public DescriptiveStats_CorrGrid(DescriptiveStats _parent, bool _is_splits, string _stateName, string _testType, string _itemNumber)
		{
			InitializeComponent();
			itemNumber = _itemNumber;
			stateName = _stateName;
			testType = _testType;
			parent = _parent;
			is_splits = _is_splits;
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DescriptiveStats_CorrGrid));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.chart1 = new C1.Win.C1Chart.C1Chart();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.chart2 = new C1.Win.C1Chart.C1Chart();
			this.label11 = new System.Windows.Forms.Label();
			this.chart3 = new C1.Win.C1Chart.C1Chart();
			this.label12 = new System.Windows.Forms.Label();
			this.chart4 = new C1.Win.C1Chart.C1Chart();
			this.label13 = new System.Windows.Forms.Label();
			this.chart5 = new C1.Win.C1Chart.C1Chart();
			this.label14 = new System.Windows.Forms.Label();
			this.chart6 = new C1.Win.C1Chart.C1Chart();
			this.label15 = new System.Windows.Forms.Label();
			this.chart7 = new C1.Win.C1Chart.C1Chart();
			this.label16 = new System.Windows.Forms.Label();
			this.chart8 = new C1.Win.C1Chart.C1Chart();
			this.label17 = new System.Windows.Forms.Label();
			this.chart9 = new C1.Win.C1Chart.C1Chart();
			this.label18 = new System.Windows.Forms.Label();
			this.chart10 = new C1.Win.C1Chart.C1Chart();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chart2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chart3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chart4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chart5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chart6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chart7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chart8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chart9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chart10)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoEllipsis = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(176, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(152, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Two";
			this.label1.Visible = false;
			// 
			// label2
			// 
			this.label2.AutoEllipsis = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(336, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(152, 23);
			this.label2.TabIndex = 1;
			this.label2.Text = "Three";
			this.label2.Visible = false;
			// 
			// label3
			// 
			this.label3.AutoEllipsis = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(496, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(152, 23);
			this.label3.TabIndex = 2;
			this.label3.Text = "Four";
			this.label3.Visible = false;
			// 
			// label4
			// 
			this.label4.AutoEllipsis = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(656, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(144, 23);
			this.label4.TabIndex = 3;
			this.label4.Text = "Five";
			this.label4.Visible = false;
			// 
			// label5
			// 
			this.label5.AutoEllipsis = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(16, 56);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(152, 48);
			this.label5.TabIndex = 4;
			this.label5.Text = "One";
			this.label5.Visible = false;
			// 
			// label6
			// 
			this.label6.AutoEllipsis = true;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(16, 156);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(152, 48);
			this.label6.TabIndex = 5;
			this.label6.Text = "Two";
			this.label6.Visible = false;
			// 
			// label7
			// 
			this.label7.AutoEllipsis = true;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(16, 265);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(152, 48);
			this.label7.TabIndex = 6;
			this.label7.Text = "Three";
			this.label7.Visible = false;
			// 
			// label8
			// 
			this.label8.AutoEllipsis = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(16, 371);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(152, 48);
			this.label8.TabIndex = 7;
			this.label8.Text = "Four";
			this.label8.Visible = false;
			// 
			// chart1
			// 
			this.chart1.DataSource = null;
			this.chart1.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chart1.Location = new System.Drawing.Point(176, 48);
			this.chart1.Name = "chart1";
			this.chart1.PropBag = resources.GetString("chart1.PropBag");
			this.chart1.Size = new System.Drawing.Size(96, 72);
			this.chart1.TabIndex = 92;
			this.chart1.Visible = false;
			this.chart1.Load += new System.EventHandler(this.chart1_Load_1);
			this.chart1.Click += new System.EventHandler(this.chart1_Click);
			this.chart1.MouseEnter += new System.EventHandler(this.chart1_MouseEnter);
			this.chart1.MouseLeave += new System.EventHandler(this.chart1_MouseLeave);
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label9.Location = new System.Drawing.Point(176, 120);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(136, 23);
			this.label9.TabIndex = 93;
			this.label9.Text = "No Correlation";
			this.label9.Visible = false;
			this.label9.MouseLeave += new System.EventHandler(this.label9_MouseLeave);
			this.label9.Click += new System.EventHandler(this.chart1_Click);
			this.label9.MouseEnter += new System.EventHandler(this.label9_MouseEnter);
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(336, 120);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(136, 23);
			this.label10.TabIndex = 95;
			this.label10.Text = "No Correlation";
			this.label10.Visible = false;
			this.label10.MouseLeave += new System.EventHandler(this.label10_MouseLeave);
			this.label10.Click += new System.EventHandler(this.chart2_Click);
			this.label10.MouseEnter += new System.EventHandler(this.label10_MouseEnter);
			// 
			// chart2
			// 
			this.chart2.DataSource = null;
			this.chart2.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chart2.Location = new System.Drawing.Point(336, 48);
			this.chart2.Name = "chart2";
			this.chart2.PropBag = resources.GetString("chart2.PropBag");
			this.chart2.Size = new System.Drawing.Size(96, 72);
			this.chart2.TabIndex = 94;
			this.chart2.Visible = false;
			this.chart2.Click += new System.EventHandler(this.chart2_Click);
			this.chart2.MouseEnter += new System.EventHandler(this.label10_MouseEnter);
			this.chart2.MouseLeave += new System.EventHandler(this.label10_MouseLeave);
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(496, 120);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(136, 23);
			this.label11.TabIndex = 97;
			this.label11.Text = "No Correlation";
			this.label11.Visible = false;
			this.label11.MouseLeave += new System.EventHandler(this.chart3_MouseLeave);
			this.label11.Click += new System.EventHandler(this.chart3_Click);
			this.label11.MouseEnter += new System.EventHandler(this.chart3_MouseEnter);
			// 
			// chart3
			// 
			this.chart3.DataSource = null;
			this.chart3.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chart3.Location = new System.Drawing.Point(496, 48);
			this.chart3.Name = "chart3";
			this.chart3.PropBag = resources.GetString("chart3.PropBag");
			this.chart3.Size = new System.Drawing.Size(96, 72);
			this.chart3.TabIndex = 96;
			this.chart3.Visible = false;
			this.chart3.Click += new System.EventHandler(this.chart3_Click);
			this.chart3.MouseEnter += new System.EventHandler(this.chart3_MouseEnter);
			this.chart3.MouseLeave += new System.EventHandler(this.chart3_MouseLeave);
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.Location = new System.Drawing.Point(656, 120);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(136, 23);
			this.label12.TabIndex = 99;
			this.label12.Text = "No Correlation";
			this.label12.Visible = false;
			this.label12.MouseLeave += new System.EventHandler(this.chart4_MouseLeave);
			this.label12.Click += new System.EventHandler(this.chart4_Click);
			this.label12.MouseEnter += new System.EventHandler(this.chart4_MouseEnter);
			// 
			// chart4
			// 
			this.chart4.DataSource = null;
			this.chart4.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chart4.Location = new System.Drawing.Point(656, 48);
			this.chart4.Name = "chart4";
			this.chart4.PropBag = resources.GetString("chart4.PropBag");
			this.chart4.Size = new System.Drawing.Size(96, 72);
			this.chart4.TabIndex = 98;
			this.chart4.Visible = false;
			this.chart4.Click += new System.EventHandler(this.chart4_Click);
			this.chart4.MouseEnter += new System.EventHandler(this.chart4_MouseEnter);
			this.chart4.MouseLeave += new System.EventHandler(this.chart4_MouseLeave);
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label13.Location = new System.Drawing.Point(336, 220);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(136, 23);
			this.label13.TabIndex = 101;
			this.label13.Text = "No Correlation";
			this.label13.Visible = false;
			this.label13.MouseLeave += new System.EventHandler(this.chart5_MouseLeave);
			this.label13.Click += new System.EventHandler(this.chart5_Click);
			this.label13.MouseEnter += new System.EventHandler(this.chart5_MouseEnter);
			// 
			// chart5
			// 
			this.chart5.DataSource = null;
			this.chart5.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chart5.Location = new System.Drawing.Point(336, 148);
			this.chart5.Name = "chart5";
			this.chart5.PropBag = resources.GetString("chart5.PropBag");
			this.chart5.Size = new System.Drawing.Size(96, 72);
			this.chart5.TabIndex = 100;
			this.chart5.Visible = false;
			this.chart5.Click += new System.EventHandler(this.chart5_Click);
			this.chart5.MouseEnter += new System.EventHandler(this.chart5_MouseEnter);
			this.chart5.MouseLeave += new System.EventHandler(this.chart5_MouseLeave);
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label14.Location = new System.Drawing.Point(496, 220);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(136, 23);
			this.label14.TabIndex = 103;
			this.label14.Text = "No Correlation";
			this.label14.Visible = false;
			this.label14.MouseLeave += new System.EventHandler(this.label14_MouseLeave);
			this.label14.Click += new System.EventHandler(this.chart6_Click);
			this.label14.MouseEnter += new System.EventHandler(this.label14_MouseEnter);
			// 
			// chart6
			// 
			this.chart6.DataSource = null;
			this.chart6.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chart6.Location = new System.Drawing.Point(496, 148);
			this.chart6.Name = "chart6";
			this.chart6.PropBag = resources.GetString("chart6.PropBag");
			this.chart6.Size = new System.Drawing.Size(96, 72);
			this.chart6.TabIndex = 102;
			this.chart6.Visible = false;
			this.chart6.Click += new System.EventHandler(this.chart6_Click);
			this.chart6.MouseEnter += new System.EventHandler(this.label14_MouseEnter);
			this.chart6.MouseLeave += new System.EventHandler(this.label14_MouseLeave);
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label15.Location = new System.Drawing.Point(656, 220);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(136, 23);
			this.label15.TabIndex = 105;
			this.label15.Text = "No Correlation";
			this.label15.Visible = false;
			this.label15.MouseLeave += new System.EventHandler(this.chart7_MouseLeave);
			this.label15.Click += new System.EventHandler(this.chart7_Click);
			this.label15.MouseEnter += new System.EventHandler(this.chart7_MouseEnter);
			// 
			// chart7
			// 
			this.chart7.DataSource = null;
			this.chart7.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chart7.Location = new System.Drawing.Point(656, 148);
			this.chart7.Name = "chart7";
			this.chart7.PropBag = resources.GetString("chart7.PropBag");
			this.chart7.Size = new System.Drawing.Size(96, 72);
			this.chart7.TabIndex = 104;
			this.chart7.Visible = false;
			this.chart7.Click += new System.EventHandler(this.chart7_Click);
			this.chart7.MouseEnter += new System.EventHandler(this.chart7_MouseEnter);
			this.chart7.MouseLeave += new System.EventHandler(this.chart7_MouseLeave);
			// 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label16.Location = new System.Drawing.Point(496, 329);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(136, 23);
			this.label16.TabIndex = 107;
			this.label16.Text = "No Correlation";
			this.label16.Visible = false;
			this.label16.MouseLeave += new System.EventHandler(this.label16_MouseLeave);
			this.label16.Click += new System.EventHandler(this.chart8_Click);
			this.label16.MouseEnter += new System.EventHandler(this.label16_MouseEnter);
			// 
			// chart8
			// 
			this.chart8.DataSource = null;
			this.chart8.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chart8.Location = new System.Drawing.Point(496, 257);
			this.chart8.Name = "chart8";
			this.chart8.PropBag = resources.GetString("chart8.PropBag");
			this.chart8.Size = new System.Drawing.Size(96, 72);
			this.chart8.TabIndex = 106;
			this.chart8.Visible = false;
			this.chart8.Click += new System.EventHandler(this.chart8_Click);
			this.chart8.MouseEnter += new System.EventHandler(this.label16_MouseEnter);
			this.chart8.MouseLeave += new System.EventHandler(this.label16_MouseLeave);
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label17.Location = new System.Drawing.Point(656, 329);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(136, 23);
			this.label17.TabIndex = 109;
			this.label17.Text = "No Correlation";
			this.label17.Visible = false;
			this.label17.MouseLeave += new System.EventHandler(this.chart9_MouseLeave);
			this.label17.Click += new System.EventHandler(this.chart9_Click);
			this.label17.MouseEnter += new System.EventHandler(this.chart9_MouseEnter);
			// 
			// chart9
			// 
			this.chart9.DataSource = null;
			this.chart9.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chart9.Location = new System.Drawing.Point(656, 257);
			this.chart9.Name = "chart9";
			this.chart9.PropBag = resources.GetString("chart9.PropBag");
			this.chart9.Size = new System.Drawing.Size(96, 72);
			this.chart9.TabIndex = 108;
			this.chart9.Visible = false;
			this.chart9.Click += new System.EventHandler(this.chart9_Click);
			this.chart9.MouseEnter += new System.EventHandler(this.chart9_MouseEnter);
			this.chart9.MouseLeave += new System.EventHandler(this.chart9_MouseLeave);
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label18.Location = new System.Drawing.Point(656, 435);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(136, 23);
			this.label18.TabIndex = 111;
			this.label18.Text = "No Correlation";
			this.label18.Visible = false;
			this.label18.MouseLeave += new System.EventHandler(this.label18_MouseLeave);
			this.label18.Click += new System.EventHandler(this.chart10_Click);
			this.label18.MouseEnter += new System.EventHandler(this.label18_MouseEnter);
			// 
			// chart10
			// 
			this.chart10.DataSource = null;
			this.chart10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chart10.Location = new System.Drawing.Point(656, 363);
			this.chart10.Name = "chart10";
			this.chart10.PropBag = resources.GetString("chart10.PropBag");
			this.chart10.Size = new System.Drawing.Size(96, 72);
			this.chart10.TabIndex = 110;
			this.chart10.Visible = false;
			this.chart10.Click += new System.EventHandler(this.chart10_Click);
			this.chart10.MouseEnter += new System.EventHandler(this.label18_MouseEnter);
			this.chart10.MouseLeave += new System.EventHandler(this.label18_MouseLeave);
			// 
			// label19
			// 
			this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label19.Location = new System.Drawing.Point(16, 24);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(152, 23);
			this.label19.TabIndex = 112;
			this.label19.Text = "Characteristic";
			// 
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label20.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.label20.Location = new System.Drawing.Point(257, 0);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(288, 23);
			this.label20.TabIndex = 113;
			this.label20.Text = "Characteristic Correlation Matrix";
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkLabel1.Location = new System.Drawing.Point(17, 427);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(154, 17);
			this.linkLabel1.TabIndex = 114;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Save Correlation Matrix";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "csv";
			this.saveFileDialog1.FileName = "Correlation Grid";
			this.saveFileDialog1.Filter = "CSV Files|*.csv";
			// 
			// DescriptiveStats_CorrGrid
			// 
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.chart1);
			this.Controls.Add(this.chart10);
			this.Controls.Add(this.chart9);
			this.Controls.Add(this.chart8);
			this.Controls.Add(this.chart7);
			this.Controls.Add(this.chart6);
			this.Controls.Add(this.chart5);
			this.Controls.Add(this.chart4);
			this.Controls.Add(this.chart3);
			this.Controls.Add(this.chart2);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "DescriptiveStats_CorrGrid";
			this.Size = new System.Drawing.Size(826, 448);
			this.Load += new System.EventHandler(this.DescriptiveStats_CorrGrid_Load);
			((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chart2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chart3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chart4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chart5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chart6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chart7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chart8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chart9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chart10)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void DescriptiveStats_CorrGrid_Load(object sender, System.EventArgs e) 
		{
		}

		private void chart1_Load(object sender, System.EventArgs e)
		{

		}
		
		/// <summary>
		/// Splits-mode layout with only a row title: label19 takes text1 and label1's 12-point
		/// font. chart5 and its caption label13 move from the second row into the left column at
		/// (16,56), so the single row then reads chart5, chart1, chart2, chart3, chart4.
		/// </summary>
		public void setSplitsLabelOne(string text1)
		{
			label19.Font = label1.Font;
			chart5.Location = new Point(16, 56);
			label13.Location = new Point(16, 144);
			label19.Text = text1;
		}
		/// <summary>
		/// Same as setSplitsLabelOne, plus it shows column header label1; each later variant
		/// reveals one more column header, up to label4 in setSplitsLabelFive.
		/// </summary>
		public void setSplitsLabelTwo(string text1, string text2)
		{
			label19.Font = label1.Font;
			chart5.Location = new Point(16, 56);
			label13.Location = new Point(16, 144);
			label19.Text = text1;
			label1.Text = text2;
			label1.Visible = true;
		}
		public void setSplitsLabelThree(String text1, string text2, string text3)
		{
			label19.Font = label1.Font;
			chart5.Location = new Point(16, 56);
			label13.Location = new Point(16, 144);
			label19.Text = text1;
			label1.Text = text2;
			label1.Visible = true;
			label2.Text = text3;
			label2.Visible = true;
		}
		public void setSplitsLabelFour(string text1, string text2, string text3, string text4)
		{
			label19.Font = label1.Font;
			chart5.Location = new Point(16, 56);
			label13.Location = new Point(16, 144);
			label19.Text = text1;
			label1.Text = text2;
			label1.Visible = true;
			label2.Text = text3;
			label2.Visible = true;
			label3.Text = text4;
			label3.Visible = true;
		}
		public void setSplitsLabelFive(String text1, string text2, string text3, string text4, string text5)
		{
			label19.Font = label1.Font;
			chart5.Location = new Point(16, 56);
			label13.Location = new Point(16, 144);
			label19.Text = text1;
			label1.Text = text2;
			label1.Visible = true;
			label2.Text = text3;
			label2.Visible = true;
			label3.Text = text4;
			label3.Visible = true;
			label4.Text = text5;
			label4.Visible = true;
		}
				
		/// <summary>
		/// Two-characteristic layout: text1 names the only row (label5) and text2 names the only
		/// column (label1).
		/// </summary>
		public void setLabelOne(string text1, string text2)
		{
			label5.Text = text1;
			label5.Visible = true;
			label1.Text = text2;
			label1.Visible = true;
		}

		/// <summary>
		/// A row header after the first repeats a column header: with A, B, C the columns are B, C
		/// and the rows are A, B, so label6 gets text2. The first characteristic has no column and
		/// the last has no row, since the upper triangle never needs them.
		/// </summary>
		public void setLabelTwo(string text1, string text2, string text3)
		{
			label5.Text = text1;
			label5.Visible = true;
			label1.Text = text2;
			label1.Visible = true;
			label2.Text = text3;
			label2.Visible = true;
			label6.Text = text2;
			label6.Visible = true;
			
		}
		/// <summary>
		/// Four characteristics: the columns show text2–text4 and the rows text1–text3.
		/// </summary>
		public void setLabelThree(String text1, string text2, string text3, string text4)
		{
			label5.Text = text1;
			label5.Visible = true;
			label1.Text = text2;
			label1.Visible = true;
			label2.Text = text3;
			label2.Visible = true;
			label6.Text = text2;
			label6.Visible = true;
			label3.Text = text4;
			label3.Visible = true;
			label7.Text = text3;
			label7.Visible = true;
				
		}
		/// <summary>
		/// Five characteristics fill all four column headers and all four row headers.
		/// </summary>
		public void setLabelFour(string text1, string text2, string text3, string text4, string text5)
		{
			label5.Text = text1;
			label5.Visible = true;
			label1.Text = text2;
			label1.Visible = true;
			label2.Text = text3;
			label2.Visible = true;
			label6.Text = text2;
			label6.Visible = true;
			label3.Text = text4;
			label3.Visible = true;
			label7.Text = text3;
			label7.Visible = true;
			label4.Text = text5;
			label4.Visible = true;
			label8.Text = text4;
			label8.Visible = true;

		}
		/// <summary>
		/// Sets only the fifth column header and leaves every other label as it is.
		/// </summary>
		public void setLabelFive(String text)
		{
			label4.Text = text;
			label4.Visible = true;
		}

		/// <summary>
		/// Shows chart1 and its caption, then plots the series; each setChartN pairs chartN with
		/// caption label(N+8) the same way.
		/// </summary>
		public void setChartOne(Object area)
		{
			chart1.Visible = true;
			label9.Visible = true;
			setUpChart(chart1, area);
		}
		public void setChartTwo(Object area)
		{
			chart2.Visible = true;
			label10.Visible = true;
			setUpChart(chart2, area);
		}
		public void setChartThree(Object area)
		{
			chart3.Visible = true;
			label11.Visible = true;
			setUpChart(chart3, area);
		}
		public void setChartFour(Object area)
		{
			chart4.Visible = true;
			label12.Visible = true;
			setUpChart(chart4, area);
		}
		public void setChartFive(Object area)
		{
			chart5.Visible = true;
			label13.Visible = true;
			setUpChart(chart5, area);
		}
		public void setChartSix(Object area)
		{
			chart6.Visible = true;
			label14.Visible = true;
			setUpChart(chart6, area);
		}
		public void setChartSeven(Object area)
		{
			chart7.Visible = true;
			label15.Visible = true;
			setUpChart(chart7, area);
		}
		public void setChartEight(Object area)
		{
			chart8.Visible = true;
			label16.Visible = true;
			setUpChart(chart8, area);
		}
		public void setChartNine(Object area)
		{
			chart9.Visible = true;
			label17.Visible = true;
			setUpChart(chart9, area);
		}
		public void setChartTen(Object area)
		{
			chart10.Visible = true;
			label18.Visible = true;
			setUpChart(chart10, area);
		}

		/// <summary>
		/// area must be a C1 ChartDataSeries, or the cast throws InvalidCastException. Any earlier
		/// series in the chart is cleared and one scatter series is built from the X and Y data, so
		/// calling this again for the same chart replaces the points instead of adding to them.
		/// </summary>
		public void setUpChart(C1.Win.C1Chart.C1Chart chart, Object area)
		{
			C1.Win.C1Chart.ChartDataSeries cdv = (C1.Win.C1Chart.ChartDataSeries) area;
			C1.Win.C1Chart.ChartData cd = chart.ChartGroups[0].ChartData;
			cd.SeriesList.Clear();
			
			C1.Win.C1Chart.ChartDataSeries cds = cd.SeriesList.AddNewSeries();
			cds.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.None;
			cds.SymbolStyle.Color = System.Drawing.Color.DarkBlue;
			cds.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
			// Shrinks the default symbol by three units so points fit the 96x72 charts.
			cds.SymbolStyle.Size -= 3; 
			cds.X.CopyDataIn(cdv.X.CopyDataOut());
			cds.Y.CopyDataIn(cdv.Y.CopyDataOut());

			// The trend line is created only on the first call for a chart; later calls reuse the
			// existing one.
			if (cd.TrendsList.Count == 0)
			{
				C1.Win.C1Chart.TrendLine tl = cd.TrendsList.AddNewTrendLine();
				//Plotting the Trend line associated with the first ChartDataSeries
				tl.SeriesIndex = 0;
				tl.LineStyle.Color = System.Drawing.Color.RoyalBlue;
				tl.LineStyle.Thickness = 1;
				tl.NumTerms = 1;
				tl.ForecastBackward = 1;
				tl.ForecastForward = 1;
			}

			// Always true after the block above; it switches the line to a two-term polynomial, a
			// straight-line fit, which overrides the NumTerms of 1 set at creation.
			if (cd.TrendsList.Count > 0)
			{
				C1.Win.C1Chart.TrendLine tl = cd.TrendsList[0];
				chart.ChartGroups[0].ChartData.TrendsList[0].Visible = true;
				tl.TrendLineType = C1.Win.C1Chart.TrendLineTypeEnum.Polynom;
				tl.NumTerms = 2;
			}
			// Axis fonts are reset to 5.5 point on every call, so chart10, which the designer
			// gives an 8.25-point font, gets the same axis text size as the others.
			chart.ChartArea.AxisX.Font = new Font("Microsoft Sans Serif", 5.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			chart.ChartArea.AxisY.Font = new Font("Microsoft Sans Serif", 5.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		}

		/// <summary>
		/// corr "0.83" gives "Correlation Coeff: 0.83", while the exact string "No Correlation" is
		/// shown bare and turns the chart IndianRed. The export strips this prefix to recover the
		/// value. A later call with a number does not clear the red until the mouse next leaves the
		/// chart. The other setCorrN methods follow this pattern for label(N+8) and chartN.
		/// </summary>
		public void setCorrOne(String corr)
		{
			label9.Text = "Correlation Coeff: " + corr;
			if (corr == "No Correlation")
			{
				label9.Text = corr;
				chart1.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.IndianRed);
			}
		}
		public void setCorrTwo(String corr)
		{
			label10.Text = "Correlation Coeff: " + corr;
			if (corr == "No Correlation") 
			{
				label10.Text = corr;
				chart2.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.IndianRed);
			}
		}
		public void setCorrThree(String corr)
		{
			label11.Text = "Correlation Coeff: " + corr;
			if (corr == "No Correlation") 
			{
				label11.Text = corr;		
				chart3.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.IndianRed);
			}
		}
		public void setCorrFour(String corr)
		{
			label12.Text = "Correlation Coeff: " + corr;
			if (corr == "No Correlation") 
			{
				label12.Text = corr;
				chart4.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.IndianRed);
			}
		}
		public void setCorrFive(String corr)
		{
			label13.Text = "Correlation Coeff: " + corr;
			if (corr == "No Correlation") 
			{
				label13.Text = corr;
				chart5.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.IndianRed);
			}
		}
		public void setCorrSix(String corr)
		{
			label14.Text = "Correlation Coeff: " + corr;
			if (corr == "No Correlation") 
			{
				label14.Text = corr;
				chart6.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.IndianRed);
			}
		}
		public void setCorrSeven(String corr)
		{
			label15.Text = "Correlation Coeff: " + corr;
			if (corr == "No Correlation") 
			{
				label15.Text = corr;
				chart7.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.IndianRed);
			}
		}
		public void setCorrEight(String corr)
		{
			label16.Text = "Correlation Coeff: " + corr;
			if (corr == "No Correlation") 
			{
				label16.Text = corr;
				chart8.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.IndianRed);
			}
		}
		public void setCorrNine(String corr)
		{
			label17.Text = "Correlation Coeff: " + corr;	
			if (corr == "No Correlation") 
			{
				label17.Text = corr;
				chart9.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.IndianRed);
			}
		}
		public void setCorrTen(String corr)
		{
			label18.Text = "Correlation Coeff: " + corr;
			if (corr == "No Correlation") 
			{
				label18.Text = corr;
				chart10.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.IndianRed);
			}
		}
		/// <summary>
		/// chart1 and label9 share chart1Enter and chart1Leave. For each other pair, the designer
		/// wires chart and caption to one handler named after either of them; chart2, for example,
		/// uses label10_MouseEnter.
		/// </summary>
		private void chart1_MouseEnter(object sender, System.EventArgs e)
		{
			chart1Enter();
		}
		private void chart1_MouseLeave(object sender, System.EventArgs e)
		{
			chart1Leave();
		}
		private void label9_MouseEnter(object sender, System.EventArgs e)
		{
			chart1Enter();
		}

		private void label9_MouseLeave(object sender, System.EventArgs e)
		{
			chart1Leave();
		}
		/// <summary>
		/// Hover look: a blue, underlined caption and a grey chart background; the matching leave
		/// handler undoes both.
		/// </summary>
		private void chart1Enter()
		{
			label9.ForeColor = System.Drawing.Color.Blue; 
			label9.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
			chart1.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.InactiveBorder);
		}
		private void label10_MouseEnter(object sender, System.EventArgs e) 
		{
			label10.ForeColor = System.Drawing.Color.Blue; 
			label10.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
			chart2.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.InactiveBorder);
		}
		private void chart3_MouseEnter(object sender, System.EventArgs e) 
		{
			label11.ForeColor = System.Drawing.Color.Blue; 
			label11.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
			chart3.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.InactiveBorder);
		}
		private void chart4_MouseEnter(object sender, System.EventArgs e)  
		{
			label12.ForeColor = System.Drawing.Color.Blue; 
			label12.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
			chart4.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.InactiveBorder);
		}
		private void chart5_MouseEnter(object sender, System.EventArgs e)  
		{
			label13.ForeColor = System.Drawing.Color.Blue; 
			label13.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
			chart5.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.InactiveBorder);
		}
		private void label14_MouseEnter(object sender, System.EventArgs e) 
		{
			label14.ForeColor = System.Drawing.Color.Blue; 
			label14.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
			chart6.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.InactiveBorder);
		}
		private void chart7_MouseEnter(object sender, System.EventArgs e) 
		{
			label15.ForeColor = System.Drawing.Color.Blue; 
			label15.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
			chart7.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.InactiveBorder);
		}
		private void label16_MouseEnter(object sender, System.EventArgs e) 
		{
			label16.ForeColor = System.Drawing.Color.Blue; 
			label16.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
			chart8.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.InactiveBorder);
		}
		private void chart9_MouseEnter(object sender, System.EventArgs e)
		{
			label17.ForeColor = System.Drawing.Color.Blue; 
			label17.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
			chart9.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.InactiveBorder);
		}
		private void label18_MouseEnter(object sender, System.EventArgs e)
		{
			label18.ForeColor = System.Drawing.Color.Blue; 
			label18.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
			chart10.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.InactiveBorder);
		}
		/// <summary>
		/// The background is chosen from the caption text, not from saved state, so a chart
		/// captioned "No Correlation" goes back to IndianRed and every other chart goes back to
		/// Control.
		/// </summary>
		private void chart1Leave()
		{
			label9.ForeColor = System.Drawing.Color.Black; 
			label9.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			if (label9.Text == "No Correlation")
			{
				chart1.BackColor = Color.FromKnownColor(KnownColor.IndianRed);
			}
			else
				chart1.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.Control);

		}
		private void label10_MouseLeave(object sender, System.EventArgs e)
		{
			label10.ForeColor = System.Drawing.Color.Black; 
			label10.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			if (label10.Text == "No Correlation")
			{
				chart2.BackColor = Color.FromKnownColor(KnownColor.IndianRed);
			}
			else
				chart2.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.Control);
		}
		private void chart3_MouseLeave(object sender, System.EventArgs e) 
		{
			label11.ForeColor = System.Drawing.Color.Black; 
			label11.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			if(label11.Text == "No Correlation")
			{
				chart3.BackColor = Color.FromKnownColor(KnownColor.IndianRed);
			}
			else
				chart3.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.Control);
		}
		private void chart4_MouseLeave(object sender, System.EventArgs e)
		{
			label12.ForeColor = System.Drawing.Color.Black; 
			label12.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			if(label12.Text == "No Correlation")
			{
				chart4.BackColor = Color.FromKnownColor(KnownColor.IndianRed);
			}
			else
				chart4.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.Control);
		}
		private void chart5_MouseLeave(object sender, System.EventArgs e)
		{
			label13.ForeColor = System.Drawing.Color.Black; 
			label13.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			if(label13.Text == "No Correlation")
			{
				chart5.BackColor = Color.FromKnownColor(KnownColor.IndianRed);
			}
			else
				chart5.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.Control);
		}
		private void label14_MouseLeave(object sender, System.EventArgs e)
		{
			label14.ForeColor = System.Drawing.Color.Black; 
			label14.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			if(label14.Text == "No Correlation")
			{
				chart6.BackColor = Color.FromKnownColor(KnownColor.IndianRed);
			}
			else
				chart6.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.Control);
		}
		private void chart7_MouseLeave(object sender, System.EventArgs e)
		{
			label15.ForeColor = System.Drawing.Color.Black; 
			label15.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			if(label15.Text == "No Correlation")
			{
				chart7.BackColor = Color.FromKnownColor(KnownColor.IndianRed);
			}
			else
				chart7.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.Control);
		}
		private void label16_MouseLeave(object sender, System.EventArgs e)
		{
			label16.ForeColor = System.Drawing.Color.Black; 
			label16.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			if(label16.Text == "No Correlation")
			{
				chart8.BackColor = Color.FromKnownColor(KnownColor.IndianRed);
			}
			else
				chart8.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.Control);
		}
		private void chart9_MouseLeave(object sender, System.EventArgs e)
		{
			label17.ForeColor = System.Drawing.Color.Black; 
			label17.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			if(label17.Text == "No Correlation")
			{
				chart9.BackColor = Color.FromKnownColor(KnownColor.IndianRed);
			}
			else
				chart9.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.Control);
		}
		private void label18_MouseLeave(object sender, System.EventArgs e)
		{
			label18.ForeColor = System.Drawing.Color.Black; 
			label18.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			if(label18.Text == "No Correlation")
			{
				chart10.BackColor = Color.FromKnownColor(KnownColor.IndianRed);
			}
			else
				chart10.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.Control);
		}

		/// <summary>
		/// Outside splits mode, tabs are numbered column by column, top to bottom: chart1=1,
		/// chart2=2, chart5=3, chart3=4, chart6=5, chart8=6, chart4=7, chart7=8, chart9=9,
		/// chart10=10. In splits mode, the row chart5, chart1, chart2, chart3, chart4 maps to 1–5
		/// from left to right.
		/// </summary>
		private void chart1_Click(object sender, System.EventArgs e)
		{
			if (!is_splits)
			{
				parent.activateCorrTab(1);
			}
			else
			{
				parent.activateCorrTab(2);
			}
		}

		private void chart2_Click(object sender, System.EventArgs e)
		{
			if (!is_splits)
			{
				parent.activateCorrTab(2);
			}
			else
			{
				parent.activateCorrTab(3);
			}
		}

		/// <summary>
		/// Both branches pass 4, because chart3 is fourth in either numbering.
		/// </summary>
		private void chart3_Click(object sender, System.EventArgs e)
		{
			if (!is_splits)
			{
				parent.activateCorrTab(4);
			}
			else
			{
				parent.activateCorrTab(4);
			}
		}

		private void chart4_Click(object sender, System.EventArgs e)
		{
			if (!is_splits)
			{
				parent.activateCorrTab(7);
			}
			else
			{
				parent.activateCorrTab(5);
			}
		}

		private void chart5_Click(object sender, System.EventArgs e)
		{
			if (!is_splits)
			{
				parent.activateCorrTab(3);
			}
			else
			{
				parent.activateCorrTab(1);
			}
		}

		/// <summary>
		/// chart6–chart10 pass their non-splits number whatever is_splits holds.
		/// </summary>
		private void chart6_Click(object sender, System.EventArgs e)
		{
			parent.activateCorrTab(5);
		}

		private void chart7_Click(object sender, System.EventArgs e)
		{
			parent.activateCorrTab(8);
		}

		private void chart8_Click(object sender, System.EventArgs e)
		{
			parent.activateCorrTab(6);
		}

		private void chart9_Click(object sender, System.EventArgs e)
		{
			parent.activateCorrTab(9);
		}

		private void chart10_Click(object sender, System.EventArgs e)
		{
			parent.activateCorrTab(10);
		}

		private void chart1_Load_1(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// The parameters come in the order mean, stdev, kurt, skew; the CSV puts mean and skewness
		/// on one line and stdev and kurtosis on the next.
		/// </summary>
		public void updatVals(double mean, double stdev, double kurt, double skew)
		{
			total_mean = mean;
			total_skew = skew;
			total_kurt = kurt;
			total_stdev = stdev;
		}

		/// <summary>
		/// Each later visible column header overrides the earlier ones, so the rightmost visible
		/// header sets the characteristic count. With label1 and label2 visible, degree is 3; with
		/// no column header visible, it stays 1.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			degree = 1;
			if (label1.Visible)
			{
				degree = 2;
			}
			if (label2.Visible)
			{
				degree = 3;
			}
			if (label3.Visible)
			{
				degree = 4;
			}
			if(label4.Visible)
			{
				degree = 5;
			}
			DialogResult result = saveFileDialog1.ShowDialog();
			if (result == DialogResult.OK) 
			{
				// The probe opens the chosen path with OpenOrCreate and closes it at once. If that
				// throws, for example because another program holds the file, an error box is
				// shown and nothing is written. When the path did not exist, OpenOrCreate leaves
				// an empty file there before the real write.
				bool fileOpened = false;
				try
				{
					System.IO.FileStream fs = new System.IO.FileStream(saveFileDialog1.FileName, System.IO.FileMode.OpenOrCreate);
					fs.Close();
				}
				catch(Exception)
				{
					MessageBox.Show("PWL Pay has detected that the file you are trying to write to is currently open. Please close the file: \"" + saveFileDialog1.FileName + "\" and try again.", "File Already Open", MessageBoxButtons.OK, MessageBoxIcon.Error);
					fileOpened = true;
				}	
				if(!fileOpened)
				{
					// This StreamWriter overwrites the file. It writes two lines of context and
					// totals, then two blank lines, then the matrix rows.
					System.IO.StreamWriter file = new System.IO.StreamWriter(saveFileDialog1.FileName);
					file.WriteLine("State/Agency:," + stateName + ",Test Type:," + testType + ",,Total Mean:," + total_mean + ",Total Skewness:," + total_skew);
					file.WriteLine("Item Number:," + itemNumber + ",CHARACTERISTIC CORRELATION,,,Total Stdev:," + total_stdev + ",Total Kurtosis:," + total_kurt);
					file.WriteLine();
					file.WriteLine();
					// With degree 1, label5 serves as both the column header and the row name next
					// to label9's value.
					if (degree == 1)
					{
						file.WriteLine("Characteristic," + label5.Text);
						file.WriteLine(label5.Text + "," + label9.Text.Replace("Correlation Coeff: ", ""));
					}
					else if(degree == 2)
					{
						file.WriteLine("Characteristic," + label1.Text);
						file.WriteLine(label5.Text + "," + label9.Text.Replace("Correlation Coeff: ", ""));
					}
					else if(degree == 3)
					{
						// Each matrix row starts with its row header and one more empty cell than
						// the row above, so values land under their column. For A, B, C this gives
						// "Characteristic,B,C", "A,r(A,B),r(A,C)" and "B,,r(B,C)"; a "No
						// Correlation" caption is written as that text.
						file.WriteLine("Characteristic," + label1.Text + "," + label2.Text);
						file.WriteLine(label5.Text + "," + label9.Text.Replace("Correlation Coeff: ", "") + "," + label10.Text.Replace("Correlation Coeff: ", ""));
						file.WriteLine(label6.Text + ",," + label13.Text.Replace("Correlation Coeff: ", ""));
					}
					else if(degree == 4)
					{
						file.WriteLine("Characteristic,"  + label1.Text + "," + label2.Text + "," + label3.Text);
						file.WriteLine(label5.Text + "," + label9.Text.Replace("Correlation Coeff: ", "") + "," + label10.Text.Replace("Correlation Coeff: ", "") + "," + label11.Text.Replace("Correlation Coeff: ", ""));
						file.WriteLine(label6.Text + ",," + label13.Text.Replace("Correlation Coeff: ", "") + "," + label14.Text.Replace("Correlation Coeff: ", ""));
						file.WriteLine(label7.Text + ",,," + label16.Text.Replace("Correlation Coeff: ", ""));
					}
					else if(degree == 5)
					{
						// Degree 5 uses every caption: row one reads label9–label12, row two
						// label13–label15, row three label16–label17, and row four label18.
						file.WriteLine("Characteristic,"  + label1.Text + "," + label2.Text + "," + label3.Text + "," + label4.Text );
						file.WriteLine(label5.Text + "," + label9.Text.Replace("Correlation Coeff: ", "") + "," + label10.Text.Replace("Correlation Coeff: ", "") + "," + label11.Text.Replace("Correlation Coeff: ", "") + "," + label12.Text.Replace("Correlation Coeff: ", ""));
						file.WriteLine(label6.Text + ",," + label13.Text.Replace("Correlation Coeff: ", "") + "," + label14.Text.Replace("Correlation Coeff: ", "") + "," + label15.Text.Replace("Correlation Coeff: ", ""));
						file.WriteLine(label7.Text + ",,," + label16.Text.Replace("Correlation Coeff: ", "") + "," + label17.Text.Replace("Correlation Coeff: ", ""));
						file.WriteLine(label8.Text + ",,,," + label18.Text.Replace("Correlation Coeff: ", ""));
					}
					file.Close();
				}
			}
		}
	}
}
