/*
 * Builds a chart tab that plots one characteristic's values as a data line and draws flat
 * reference lines across it, such as the overall mean, control or spec limits and a target. Each
 * of the three constructors runs InitializeComponent first, clears the series list and adds the
 * data line through addLine, so the data is always series 0. The hover tooltip, Show Data and Save
 * Data all read series 0. The first constructor takes limits from the first row of a spec table
 * through type0 to type4, the second takes fixed UCL, LCL and Target values through userInput, and
 * the third plots limit arrays that hold one value per point. With no data, each constructor
 * covers the chart with a read-only warning box and disables the chart; the right-click menu
 * prints, saves, copies or lists the chart and its data.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;
using System.Data;
using Bluebit.MatrixLibrary;

namespace PRIBELIO
{
	/// <summary>
	/// Summary description for ProcessControlTab.
	/// </summary>
	public class ProcessControlTab : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Starts false. chart1_DrawDataSeries sets it true after widening the Y axis, so the
		/// widening happens only once.
		/// </summary>
		private bool doneSettingAxis;

		/// <summary>
		/// In the first two constructors these hold the smallest and largest parsed data values;
		/// type3 overwrites them with its computed lower and upper bounds.
		/// </summary>
		private double min_value;
		private double max_value;
		private C1.Win.C1Chart.C1Chart chart1;
		private System.Data.DataSet dataSet1;
		private System.Data.DataTable dataTable1;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Windows.Forms.ContextMenu chartProperties;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem21;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem22;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem menuItem17;
		private System.Windows.Forms.MenuItem menuItem18;
		private System.Windows.Forms.MenuItem menuItem19;
		private System.Windows.Forms.MenuItem menuItem20;
		private System.Windows.Forms.MenuItem menuItem23;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.MenuItem menuItem3;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Gates the hover tooltip. chart1_MouseMove clears it after showing a tip, and timer1_Tick
		/// sets it back, which limits how often the tip is rebuilt.
		/// </summary>
		private bool showTip= true;
		/// <summary>
		/// Replaced by each constructor's lot list. The X-axis labels index into it by data
		/// position.
		/// </summary>
		private ArrayList lots = new ArrayList();

		/// <summary>
		/// The 1-based filter index the image save dialog opens with. It starts on the first entry
		/// (.emf) and is updated only after an image is saved with a recognised extension.
		/// </summary>
		private int lastFilterIndex = 1;

		/// <summary>
		/// Plots data against its position and then draws the limits for spec type 0 to 4, read
		/// from the first row of pic. The run-chart flag adds a mean line and changes the title.
		/// Any other type value draws no limits and leaves label4 blank.
		/// </summary>
		public ProcessControlTab(ProcessControl _parent, string name, double total_mean, ArrayList data, ArrayList _lots, ArrayList sampleNos, bool isRunChart, int type, DataTable pic)
		{
			InitializeComponent();
			
			// Must hold at least data.Count entries, like sampleNos, because each point's axis
			// label reads lots[i] and sampleNos[i].
			lots = _lots;//carries the lot numbers

			chart1.ChartArea.AxisY.Text = name; 

			// An empty list skips the chart and goes to the warning box in the else branch.
			if(data.Count > 0)
			{	
				double[] x = new double[data.Count];
				double[] y = new double[data.Count];
				// Each item is turned back into text and parsed with double.Parse, so an item
				// whose text is not a number in the current culture throws here. The first value
				// seeds both min_value and max_value.
				double temp = double.Parse(data[0].ToString());
				min_value = temp;
				max_value = temp;


				for(int i=0; i<data.Count;i++)
				{
					temp = double.Parse(data[i].ToString());
					if(min_value>temp)
					{	
						min_value = temp;
					}
					if(max_value<temp)
					{
						max_value = temp;
					}

					y[i] = temp;
					x[i] = i;
					// Point i sits at X = i, and its axis label joins the lot and sample number,
					// for example "L7 - 3".
					chart1.ChartArea.AxisX.ValueLabels.Add(i, lots[i] + " - " + sampleNos[i]);
				}

				// Clearing first makes the data line series 0, which the tooltip, Show Data and
				// Save Data handlers rely on.
				chart1.ChartGroups[0].ChartData.SeriesList.Clear(); 

				addLine(x,y,0, name);
				// Only the run chart gets the dashed overall-mean line, spanning X from 0 to the
				// last index.
				if(isRunChart )
				{
					addDataAverageLine(total_mean, 0, data.Count-1);
					label2.Text = "Run Chart for: " + name;
				}
				else
				{
					label2.Text = "Process Control Chart for: " + name;
				}

				// The limit lines span lowerIndex to upperIndex. With a single point, 0..0 would
				// give dX = 0 and 100 identical X values, so the span is widened to -1..1, giving
				// dX = 2/99.
				int upperIndex = data.Count - 1;
				int lowerIndex = 0;
				if(upperIndex == 0)
				{
					upperIndex = 1;
					lowerIndex = -1;
				}

			
			// Each typeN method checks that its spec columns in pic.Rows[0] are non-blank. If one
			// is blank, it disables the chart and shows the ERROR link instead of drawing limits.
			// pic must have at least one row.
			switch(type)
			{
				case 0:
				{
					type0(pic, lowerIndex, upperIndex);
					break;
				}
				case 1:
				{
					type1(pic, lowerIndex, upperIndex);
					break;
				}
				case 2:
				{
					type2(pic, lowerIndex, upperIndex);
					break;
				}
				case 3:
				{
					type3(pic, lowerIndex, upperIndex);
					break;
				}
				case 4:
				{
					type4(pic, lowerIndex, upperIndex);
					break;
				}
				default:
					break;
			}

			}
			else
			{
				// The warning box is read-only and sits over the chart at (100, 124), 590 by 130
				// pixels. BringToFront keeps it above chart1, which was added by
				// InitializeComponent.
				TextBox tb = new TextBox();
				tb.ReadOnly = true;
				tb.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				tb.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
				tb.Location = new System.Drawing.Point(100, 150-26);
				tb.Name = "warning_label";
				tb.Size = new System.Drawing.Size(590, 130);
				tb.TabIndex = 101;
				tb.Multiline = true;
				tb.AcceptsTab = true;
				tb.AcceptsReturn = true;
				tb.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Control);
				tb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.Controls.Add(tb);
				tb.Text = "There were no data associated with this characteristic: " + name;
				tb.BringToFront();
				// Disabling the chart stops the mouse events that drive the tooltip.
				chart1.Enabled = false;
			}


		}//end chart constructor


		


		/// <summary>
		/// Variant with fixed limit values. It always adds the overall-mean line and draws UCL, LCL
		/// and Target through userInput with the dark red and dark green styles, because isRm is
		/// passed as false.
		/// </summary>
		public ProcessControlTab(ProcessControl _parent, string name, double total_mean, ArrayList data, ArrayList _lots, ArrayList sampleNos, int type, double UCL, double LCL, double Target, bool _individuals, string name_type, bool showR)
		{			
			InitializeComponent();
			
			chart1.ChartArea.AxisY.Text = name; 

			// Lot-level charts get an X-axis title. Individual-value charts keep whatever title
			// the designer set.
			if(_individuals == false)
				chart1.ChartArea.AxisX.Text= "Lot Number";

			lots = _lots;

			if(data.Count > 0)
			{	
				double[] x = new double[data.Count];
				double[] y = new double[data.Count];
				double temp = double.Parse(data[0].ToString());
				min_value = temp;
				max_value = temp;
				for(int i=0; i<data.Count;i++)
				{
					temp = double.Parse(data[i].ToString());
					if(min_value>temp)
					{	
						min_value = temp;
					}
					if(max_value<temp)
					{
						max_value = temp;
					}

					y[i] = temp;
					x[i] = i;

					// When showR is set and the chart shows individual values, label i reads entry
					// i + 1 of lots and sampleNos, so both lists need data.Count + 1 entries.
					// Lot-level charts label point i with lots[i] alone.
					if(showR)
					{
						if(_individuals == true)
						{
							chart1.ChartArea.AxisX.ValueLabels.Add(i, lots[i + 1] + " - " + sampleNos[i+1]);
						}
						else
						{
							chart1.ChartArea.AxisX.ValueLabels.Add(i, lots[i].ToString());
						}
					}
					else
					{
						if(_individuals == true)
						{
							chart1.ChartArea.AxisX.ValueLabels.Add(i, lots[i] + " - " + sampleNos[i]);
						}
						else
						{
							chart1.ChartArea.AxisX.ValueLabels.Add(i, lots[i].ToString());
						}
					}
				}

				chart1.ChartGroups[0].ChartData.SeriesList.Clear(); 

				addLine(x, y,0, name);
				// The mean line spans X from 0 to data.Count - 1. With one point that span is 0 to
				// 0, so all 100 X values are 0.
				addDataAverageLine(total_mean, 0, data.Count - 1);
				label2.Text = "Process Control Chart for: " + name;

				// The limit lines run from 0 to data.Count - 1. For one point that span would be 0,
				// so it is widened to -1..1 as in the chart constructor above.
				userInput(name_type,  data.Count == 1 ? -1 : 0, Math.Max(data.Count - 1, 1), UCL, LCL, Target, false);
			}
			else
			{
				TextBox tb = new TextBox();
				tb.ReadOnly = true;
				tb.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				tb.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
				tb.Location = new System.Drawing.Point(100, 150-26);
				tb.Name = "warning_label";
				tb.Size = new System.Drawing.Size(590, 130);
				tb.TabIndex = 101;
				tb.Multiline = true;
				tb.AcceptsTab = true;
				tb.AcceptsReturn = true;
				tb.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Control);
				tb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.Controls.Add(tb);
				tb.Text = "There were no data associated with this characteristic: " + name;
				tb.BringToFront();
				chart1.Enabled = false;
			}

		}//end chart constructor

		/// <summary>
		/// Variant where the limits and the lot means come as arrays with one value per point. UCL,
		/// LCL and Bar are plotted at the same X positions 0..n-1, so each must have at least
		/// data.Count entries. This variant does not set min_value or max_value.
		/// </summary>
		public ProcessControlTab(ProcessControl _parent, int specType, string name, string type, ArrayList data, ArrayList _lots, ArrayList sample_numbers, double[] UCL, double[] LCL, double[] Bar, bool _individuals, bool showR)
		{			
			InitializeComponent();
			
			chart1.ChartArea.AxisY.Text = name; 
		
			// Only the spec-type caption depends on specType; values outside 0 to 4 leave label4
			// blank. No limit lines are drawn from it.
			if(specType == 0)
			{
				label4.Text = "Target Value ± Tolerance";	
			}
			else if(specType == 1)
			{
				label4.Text = "Minimum Limit Only";	
			}
			else if(specType == 2)
			{
				label4.Text = "Maximum Limit Only";	
			}
			else if(specType == 3)
			{
				label4.Text = "Bounded Mean ± Tolerance";	
			}
			else if(specType == 4)
			{
				label4.Text = "Maximum and Minimum Limit";
			}


			lots = _lots;
			int dataCount = data.Count;

			if(dataCount > 0)
			{	


				double[] x = new double[dataCount];
				double[] y = new double[dataCount];


				// Unlike the other constructors, no min or max is tracked here. Each value is only
				// parsed, with the same culture-dependent double.Parse.
				for(int i=0; i<dataCount;i++)
				{
					x[i] = i;
					y[i] = double.Parse(data[i].ToString());

					// The same labelling rule as the second constructor: with showR and individual
					// values, label i reads lots[i + 1] and sample_numbers[i + 1].
					if(showR)
					{
						if(_individuals == true)
						{
							chart1.ChartArea.AxisX.ValueLabels.Add(i, lots[i + 1] + " - " + sample_numbers[i+1]);
						}
						else
						{
							chart1.ChartArea.AxisX.ValueLabels.Add(i, lots[i].ToString());
						}
					}
					else
					{
						if(_individuals == true)
						{
							chart1.ChartArea.AxisX.ValueLabels.Add(i, lots[i] + " - " + sample_numbers[i]);
						}
						else
						{
							chart1.ChartArea.AxisX.ValueLabels.Add(i, lots[i].ToString());
						}
					}

				}

				if(_individuals == false)
					chart1.ChartArea.AxisX.Text = "Lot Number";

				chart1.ChartGroups[0].ChartData.SeriesList.Clear(); 

				string typeTemp = "Individuals";
				if(_individuals == false)
				{
					typeTemp = "Lot";
				}
				// Added first after the clear, so it is series 0. The series name starts with
				// "Individuals" or "Lot", and the tooltip shows it.
				addLine(x,y,0, typeTemp + " Data for :" + name);
				
				// The lot means use the dash-dot-dot style (type 2). The two limit lines that
				// follow use the dark red limit style (type 1), and their names carry the type
				// string.
				addLine(x,Bar,2, typeTemp + " Means for: " + name);
				
				addLine(x,UCL,1, "Upper Control Limit for " + type);
				addLine(x,LCL,1, "Lower Control Limit for " + type);

				label2.Text = "Process Control Chart for: " + name;
			}
			else
			{
				TextBox tb = new TextBox();
				tb.ReadOnly = true;
				tb.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				tb.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
				tb.Location = new System.Drawing.Point(100, 150-26);
				tb.Name = "warning_label";
				tb.Size = new System.Drawing.Size(590, 130);
				tb.TabIndex = 101;
				tb.Multiline = true;
				tb.AcceptsTab = true;
				tb.AcceptsReturn = true;
				tb.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Control);
				tb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				this.Controls.Add(tb);
				tb.Text = "There were no data associated with this characteristic: " + name;
				tb.BringToFront();
				chart1.Enabled = false;
			}

		}//end chart constructor






		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessControlTab));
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
			this.dataSet1 = new System.Data.DataSet();
			this.dataTable1 = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			this.SuspendLayout();
			// 
			// chart1
			// 
			this.chart1.ContextMenu = this.chartProperties;
			this.chart1.DataSource = null;
			this.chart1.Location = new System.Drawing.Point(0, 30);
			this.chart1.Name = "chart1";
			this.chart1.PropBag = resources.GetString("chart1.PropBag");
			this.chart1.Size = new System.Drawing.Size(840, 428);
			this.chart1.TabIndex = 88;
			this.chart1.DrawDataSeries += new C1.Win.C1Chart.DrawDataSeriesEventHandler(this.chart1_DrawDataSeries);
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
			// dataSet1
			// 
			this.dataSet1.DataSetName = "NewDataSet";
			this.dataSet1.Locale = new System.Globalization.CultureInfo("en-US");
			this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
																		  this.dataTable1});
			// 
			// dataTable1
			// 
			this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
																			  this.dataColumn1,
																			  this.dataColumn2});
			this.dataTable1.TableName = "Table1";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "X";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "Y";
			this.dataColumn2.DataType = typeof(double);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(40, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(792, 23);
			this.label2.TabIndex = 90;
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.label2.Click += new System.EventHandler(this.label2_Click);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(88, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(400, 32);
			this.label4.TabIndex = 92;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(0, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(96, 24);
			this.label3.TabIndex = 91;
			this.label3.Text = "Spec Type:";
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.linkLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.linkLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkLabel1.Location = new System.Drawing.Point(370, 192);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(101, 31);
			this.linkLabel1.TabIndex = 93;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "ERROR";
			this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.linkLabel1.Visible = false;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked_1);
			// 
			// timer1
			// 
			this.timer1.Interval = 10;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 0;
			this.toolTip1.AutoPopDelay = 5000;
			this.toolTip1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(64)));
			// 
			// ProcessControlTab
			// 
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.chart1);
			this.Name = "ProcessControlTab";
			this.Size = new System.Drawing.Size(840, 510);
			this.Load += new System.EventHandler(this.ProcessControlTab_Load);
			((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		#region helper functions
		/// <summary>
		/// Runs on Load, after a constructor has added the value labels. It turns off minor tick
		/// marks on the X axis so only the labelled positions are marked.
		/// </summary>
		private void ProcessControlTab_Load(object sender, System.EventArgs e)
		{
			chart1.ChartArea.AxisX.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
		}

		//adding a few lines
		private void addDataAverageLine(double mean, double minX_value, double maxX_value)
		{

			// 100 evenly spaced X values from minX_value to maxX_value.
			double dX = (maxX_value - minX_value)/99;
			
			// Builds a flat line of 100 points at height mean. For the span 0..4, dX = 4/99 ≈
			// 0.0404, so X runs 0, 0.0404, …, 4.0.
			double[] X = new double[100];
			double[] Y = new double[X.Length];

			for (int i = 0; i < 100; i++)
			{
				Y[i] = mean;
				X[i] = minX_value+i*dX;
			}

			addLine(X, Y, 4, "Data Mean");
		}//end addDataAverageLine

		/// <summary>
		/// Adds a line to the grpah
		/// </summary>
		/// <param name="X">list of x coordinates</param>
		/// <param name="Y">list of y coordinates</param>
		/// <param name="type">type of line: 0 - data line, 1 - limit line, 2 - data mean line, 3 - target line, 4 - overall mean line, 5 - bound line, 6 - bound target line </param>
		private void addLine(double[] X, double[] Y, int type, string line_name)
		{
			// Every line is added as a new series in the first chart group, so the order of
			// addLine calls sets the series indices. Series 0 is treated as the data line by the
			// hover and data handlers.
			C1.Win.C1Chart.ChartData chartData = chart1.ChartGroups[0].ChartData;
			
			C1.Win.C1Chart.ChartDataSeries series = chartData.SeriesList.AddNewSeries();

			// The tag keeps the line name and its first Y value. The tooltip reads info[0].
			// Reading Y[0] throws if Y is empty.
			object[] info = new object[2];
			info[0] = line_name;
			info[1] = Y[0];

			series.Tag = info;

			// Each style adds 1 to the series' current line thickness instead of setting a fixed
			// width. A type outside 0 to 6 keeps the chart's default style.
			switch(type)
			{

				case 0:  //data line
				{
					series.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
					series.LineStyle.Color = Color.Black;
					series.SymbolStyle.Color = Color.Black;
					series.LineStyle.Thickness += 1;
					series.SymbolStyle.OutlineColor = Color.Black;
					series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
					series.SymbolStyle.Size += 1;
					break;
				}
				case 1: //limit line
				{
					series.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
					series.LineStyle.Thickness += 1;
					series.LineStyle.Color = Color.DarkRed;
					series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
					break;
				}
				case 2: //data mean
				{
					series.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.DashDotDot;
					series.LineStyle.Thickness += 1;
					series.LineStyle.Color = Color.Black;
					series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
					break;
				}
				case 3: //target
				{
					series.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
					series.LineStyle.Thickness += 1;
					series.LineStyle.Color = Color.DarkGreen;
					series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
					break;
				}
				case 4: //overall mean
				{
					series.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Dash;
					series.LineStyle.Thickness += 1;
					series.LineStyle.Color = Color.Black;
					series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
					break;
				}
				case 5: //bound line
				{
					series.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
					series.LineStyle.Thickness += 1;
					series.LineStyle.Color = Color.Red;
					series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
					break;
				}
				case 6: //bound line target
				{
					series.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
					series.LineStyle.Thickness += 1;
					series.LineStyle.Color = Color.LightGreen;
					series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
					break;
				}
				default:
					break;
			}

			//part where you actually add the x and y arrays to the series

			series.X.CopyDataIn(X);
			// X and Y are copied in as given. Their lengths are not compared here.
			series.Y.CopyDataIn(Y);

		}//end addLine

		/// <summary>
		/// Adds the upper bound, lower bound and target lines.
		/// </summary>
		/// <param name="UCL">upper bound value</param>
		/// <param name="LCL">lower bound value</param>
		/// <param name="Target">target value</param>
		private void userInput(string type, double minX_value, double maxX_value, double UCL, double LCL, double Target, bool isRm)
		{
			// Spreads 100 points over minX_value..maxX_value, the same way addDataAverageLine
			// does. For the span 0..9, dX = 9/99 ≈ 0.0909.
			double dX = (maxX_value - minX_value)/99;
			double[] X = new double[100];
			// The caption is always "Target Value ± Tolerance", whatever the type text is.
			label4.Text = "Target Value ± Tolerance";

			double[] UCLArray = new double[X.Length];
			double[] LCLArray = new double[X.Length];
			double[] TARArray = new double[X.Length];
			for (int i = 0; i < X.Length; i++)
			{
				UCLArray[i] = UCL;
				LCLArray[i] = LCL;
				TARArray[i] = Target;
				X[i] = minX_value+i*dX;
			}
			
			// isRm picks red bounds with a light green target (styles 5 and 6). Otherwise it uses
			// dark red limits with a dark green target (styles 1 and 3). The bounds and target are
			// always drawn in that order.
			if(isRm)
			{
				addLine(X, UCLArray, 5, type + " Uppper Bound");
				addLine(X, LCLArray, 5, type + " Lower Bound");
				addLine(X, TARArray, 6, type + " Target Line");
			}
			else
			{
				addLine(X, UCLArray, 1, type + " Uppper Bound");
				addLine(X, LCLArray, 1, type + " Lower Bound");
				addLine(X, TARArray, 3, type + " Target Line");
			}
		}// end userInput


		/// <summary>
		/// Draws the target and target ± deviation from PICMean and PICDeviation. For example,
		/// PICMean = 10 and PICDeviation = 0.5 give an upper line at 10.5, a lower line at 9.5 and
		/// a target at 10.
		/// </summary>
		private void type0(DataTable pic, double minX_value, double maxX_value)
		{
			double dX = (maxX_value - minX_value)/99;

			// A null column value turns into an empty string through ToString, so null and blank
			// both fail this check. Text that is not blank but is not a number still throws in
			// double.Parse below.
			if(pic.Rows[0]["PICDeviation"].ToString().Trim().Length > 0 && pic.Rows[0]["PICMean"].ToString().Trim().Length > 0)
			{
				double[] X = new double[100];
				label4.Text = "Target Value ± Tolerance";

				double UCL = double.Parse(pic.Rows[0]["PICDeviation"].ToString());
				double target = double.Parse(pic.Rows[0]["PICMean"].ToString());

                double[] UCLArray = new double[X.Length];
				double[] LCLArray = new double[X.Length];
				double[] TARArray = new double[X.Length];
				for (int i = 0; i < X.Length; i++)
				{
					UCLArray[i] = UCL + target;
					LCLArray[i] = target - UCL;
					TARArray[i] = target;
					X[i] = minX_value+i*dX;
				}
			
					addLine(X, UCLArray, 1, "Uppper Bound");
					addLine(X, LCLArray, 1, "Lower Bound");
					addLine(X, TARArray, 3, "Target Line");
			}
			else
			{
				// The missing-spec state: the chart is disabled, the plot area's second background
				// color turns red, and the hidden ERROR link appears. Clicking the link shows the
				// setup message in linkLabel1_LinkClicked_1.
				chart1.Enabled = false;
				this.chart1.ChartArea.PlotArea.BackColor2 = System.Drawing.Color.Red;
				linkLabel1.Visible = true;
			}
		}

		/// <summary>
		/// Draws a single horizontal line at PICMin. The variable is named UCL, but it holds the
		/// minimum limit.
		/// </summary>
		private void type1(DataTable pic, double minX_value, double maxX_value)
		{
			double dX = (maxX_value - minX_value)/99;

			if(pic.Rows[0]["PICMin"].ToString().Trim().Length > 0)
			{
				double[] X = new double[100];
				label4.Text = "Minimum Limit Only";

				double UCL = double.Parse(pic.Rows[0]["PICMin"].ToString());

                double[] UCLArray = new double[X.Length];

				for (int i = 0; i < X.Length; i++)
				{
					UCLArray[i] = UCL;
					X[i] = minX_value+i*dX;
				}
			
					addLine(X, UCLArray, 1, "Minimum Limit");			
			}
			else
			{
				chart1.Enabled = false;
				this.chart1.ChartArea.PlotArea.BackColor2 = System.Drawing.Color.Red;
				linkLabel1.Visible = true;
			}
		
		}

		/// <summary>
		/// Draws a single horizontal line at PICMax when that column is non-blank. Otherwise it
		/// falls back to the same missing-spec state.
		/// </summary>
		private void type2(DataTable pic, double minX_value, double maxX_value)
		{
			double dX = (maxX_value - minX_value)/99;

			if(pic.Rows[0]["PICMax"].ToString().Trim().Length > 0)
			{
				double[] X = new double[100];
				label4.Text = "Maximum Limit Only";

				double UCL = double.Parse(pic.Rows[0]["PICMax"].ToString());

				double[] UCLArray = new double[X.Length];

				for (int i = 0; i < X.Length; i++)
				{
					UCLArray[i] = UCL;
					X[i] = minX_value+i*dX;
				}
			
				addLine(X, UCLArray, 1, "Maximum Limit");			
			}
			else
			{
				chart1.Enabled = false;
				this.chart1.ChartArea.PlotArea.BackColor2 = System.Drawing.Color.Red;
				linkLabel1.Visible = true;
			}
		
		}


		/// <summary>
		/// Needs all four columns. PICMin is the centre and is drawn as the target, PICDeviation is
		/// the tolerance, and PICTarget and PICMax cap the lower and upper lines.
		/// </summary>
		private void type3(DataTable pic, double minX_value, double maxX_value)
		{
			double dX = (maxX_value - minX_value)/99;

			if(pic.Rows[0]["PICDeviation"].ToString().Trim().Length > 0 && pic.Rows[0]["PICMin"].ToString().Trim().Length > 0 && pic.Rows[0]["PICMax"].ToString().Trim().Length > 0  && pic.Rows[0]["PICTarget"].ToString().Trim().Length > 0 )
			{
				double[] X = new double[100];
				label4.Text = "Bounded Mean ± Tolerance";

				double UCL = double.Parse(pic.Rows[0]["PICDeviation"].ToString());
				double LCL = double.Parse(pic.Rows[0]["PICMin"].ToString());
				double MaxAvg = double.Parse(pic.Rows[0]["PICMax"].ToString());
				double Avg = double.Parse(pic.Rows[0]["PICTarget"].ToString());

				double[] UCLArray = new double[X.Length];
				double[] LCLArray = new double[X.Length];
				double[] TARArray = new double[X.Length];
				// The lower line is the larger of PICTarget and centre - tolerance, and the upper
				// line is the smaller of PICMax and centre + tolerance. For example, centre 10,
				// tolerance 2, PICTarget 9 and PICMax 13 give a lower line at max(9, 8) = 9, an
				// upper line at min(13, 12) = 12 and a target at 10.
				if(Avg < (LCL-UCL))
					min_value = (LCL-UCL);
				else 
					min_value = Avg;
				
				if(MaxAvg > (LCL+UCL))
					max_value = (LCL+UCL);
				else
					max_value = MaxAvg;

				for (int i = 0; i < X.Length; i++)
				{
					UCLArray[i] = max_value;
					LCLArray[i] = min_value;
					TARArray[i] = LCL;
					X[i] = minX_value+i*dX;
				}
			
				addLine(X, UCLArray, 1, "Upper Bound");
				addLine(X, LCLArray, 1, "Lower Bound");
				// The target uses the dash-dot-dot style (type 2), not the solid green target
				// style.
				addLine(X, TARArray, 2, "Target Value");
			}
			else
			{
				chart1.Enabled = false;
				this.chart1.ChartArea.PlotArea.BackColor2 = System.Drawing.Color.Red;
				linkLabel1.Visible = true;
			}


		}

		/// <summary>
		/// Draws both limits, PICMax as the upper line and PICMin as the lower line. A blank value
		/// in either column gives the missing-spec state.
		/// </summary>
		private void type4(DataTable pic, double minX_value, double maxX_value)
		{
			double dX = (maxX_value - minX_value)/99;

			if(pic.Rows[0]["PICMin"].ToString().Trim().Length > 0 && pic.Rows[0]["PICMax"].ToString().Trim().Length > 0)
			{
				double[] X = new double[100];
				label4.Text = "Maximum and Minimum Limit";

				double UCL = double.Parse(pic.Rows[0]["PICMax"].ToString());
				double LCL = double.Parse(pic.Rows[0]["PICMin"].ToString());

				double[] UCLArray = new double[X.Length];
				double[] LCLArray = new double[X.Length];

				for (int i = 0; i < X.Length; i++)
				{
					UCLArray[i] = UCL;
					LCLArray[i] = LCL;
					X[i] = minX_value+i*dX;
				}
			
				addLine(X, UCLArray, 1, "Maximum Limit");	
				addLine(X, LCLArray, 1, "Minimum Limit");	
			}
			else
			{
				chart1.Enabled = false;
				this.chart1.ChartArea.PlotArea.BackColor2 = System.Drawing.Color.Red;
				linkLabel1.Visible = true;
			}
		}


		#endregion


		#region event handlers for the Right Click menu
		/// <summary>
		/// While showTip is set, finds the point nearest the cursor. Data points (series 0) get a
		/// detailed tip within 100 distance units. Reference lines (series above 0) get a short tip
		/// only within 5 units. Any exception is swallowed, so a failed lookup or parse just shows
		/// no tip.
		/// </summary>
		private void chart1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(showTip)
			{
				try
				{
					int seriesIndex=0, dataIndex=0, distance=0;
					// YCoord focus picks the point by vertical closeness and returns its series,
					// its index within the series and its distance.
					if(chart1.ChartGroups[0].CoordToDataIndex(e.X, e.Y, C1.Win.C1Chart.CoordinateFocusEnum.YCoord, ref seriesIndex, ref dataIndex, ref distance))
					{
						if(distance < 100 && seriesIndex==0)
						{
							string pt = chart1.ChartGroups[0].ChartData[seriesIndex].PointData[dataIndex].ToString();
							char[] delims = {'{', '}', '=', 'X', 'Y'};
							// The code expects the point's text, once these characters are trimmed
							// from both ends, to hold x before a comma and y after a
							// three-character prefix in the second part.
							pt = pt.Trim(delims);
							string[] axes = pt.Split(',');
							string x = axes[0];
							string y = axes[1].Substring(3, axes[1].Length - 3);
							object[] info = (object[]) chart1.ChartGroups[0].ChartData[seriesIndex].Tag;

							// The point number is shown 1-based, out of the series length. The
							// label is looked up by dataIndex, which matches because label i was
							// added for data point i.
							toolTip1.SetToolTip(this.chart1, "Data Line for \"" + info[0] + "\"" + "\nData Point #" + (dataIndex+1).ToString() + " of " + chart1.ChartGroups[0].ChartData[seriesIndex].X.Length.ToString() + "\n[x] = " + x + " \n[y] = " + y + "\nLot Number - Sample Number: " + chart1.ChartArea.AxisX.ValueLabels[dataIndex].Text);
							// Showing a tip clears showTip and starts the 10 ms timer, so no new
							// tip is built until timer1_Tick sets showTip again.
							timer1.Start();
							showTip = false;
						}
						else if(distance < 5 && seriesIndex>0)
						{
							string pt = chart1.ChartGroups[0].ChartData[seriesIndex].PointData[dataIndex].ToString();
							char[] delims = {'{', '}', '=', 'X', 'Y'};
							pt = pt.Trim(delims);
							string[] axes = pt.Split(',');
							string y = axes[1].Substring(3, axes[1].Length - 3);
							object[] info = (object[]) chart1.ChartGroups[0].ChartData[seriesIndex].Tag;
							
							toolTip1.SetToolTip(this.chart1, info[0] + " Line\n Y=" + y);
							timer1.Start();
							showTip = false;
						}
					}
				}
				catch(Exception)
				{
				}

			}
		}

		/// <summary>
		/// Opens the chart's print setup dialog.
		/// </summary>
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			chart1.PrintSetup();
		}

		private void menuItem11_Click(object sender, System.EventArgs e)
		{
			chart1.PrintChart();
		}

		/// <summary>
		/// The print variants below pass a scaling mode to PrintChart: width only, height only,
		/// stretch or fit.
		/// </summary>
		private void menuItem7_Click(object sender, System.EventArgs e)
		{
			chart1.PrintChart(C1.Win.C1Chart.PrintScaleEnum.WidthOnly);
		}

		private void menuItem8_Click(object sender, System.EventArgs e)
		{
			chart1.PrintChart(C1.Win.C1Chart.PrintScaleEnum.HeightOnly);
		}



		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			chart1.PrintChart(C1.Win.C1Chart.PrintScaleEnum.Stretch);
		}

		private void menuItem9_Click(object sender, System.EventArgs e)
		{
			chart1.PrintChart(C1.Win.C1Chart.PrintScaleEnum.Fit);
		}
		/// <summary>
		/// Asks for a file name and saves the chart in the format its extension names. EMF is
		/// written by the chart itself; the other formats are saved from a bitmap taken with
		/// GetImage.
		/// </summary>
		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();

			saveFileDialog.Filter = "Metafiles (*.emf)|*.emf|Bmp files (*.bmp)|*.bmp|Gif files (*.gif)|*.gif|Jpeg files (*.jpg;*.jpeg)|*.jpg;*.jpeg|Png files (*.png)|*.png|All graphic files (*.emf;*.bmp;*.gif;*.jpg;*.jpeg;*.png)|*.emf;*.bmp;*.gif;*.jpg;*.jpeg;*.png";
			saveFileDialog.FilterIndex = lastFilterIndex;
			saveFileDialog.OverwritePrompt = true;
			saveFileDialog.CheckPathExists = true;
			saveFileDialog.RestoreDirectory = false;
			saveFileDialog.ValidateNames = true;

			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				string fileName = saveFileDialog.FileName;
				int idxPoint = fileName.LastIndexOf('.');

				// With no dot, ".emf" is appended and idxPoint is moved just past the new dot. For
				// example, "chart" becomes "chart.emf", idxPoint = 5 + 1 = 6, and the extension is
				// "emf". With a dot, as in "report.png", the index 6 becomes 7 and the extension
				// is "png".
				if (idxPoint < 0)
				{
					idxPoint = fileName.Length + 1;
					fileName = fileName + ".emf";
				}
				else
				{
					idxPoint++;
				}

				string extension = fileName.Substring(idxPoint);
				

				System.Drawing.Imaging.ImageFormat format = null;

				// The match ignores case. Any other extension returns without saving and without
				// storing the filter index.
				switch (extension.ToLower())
				{
					case "emf":
						format = ImageFormat.Emf;
						chart1.SaveImage(fileName, format);
						break;
					case "bmp":
						format = ImageFormat.Bmp;
						break;
					case "gif":
						format = ImageFormat.Gif;
						break;
					case "jpeg":
					case "jpg":
						format = ImageFormat.Jpeg;
						break;
					case "png":
						format = ImageFormat.Png;
						break;
					default :
						saveFileDialog.Dispose();
						return;
				}

				// The filter index is stored only after a recognised extension, so the next dialog
				// opens on the same filter.
				lastFilterIndex = saveFileDialog.FilterIndex;

				// EMF was already saved inside the switch. Every other format goes through a
				// bitmap from the chart, which is disposed after saving.
				if (!format.Equals(ImageFormat.Emf))
				{
					System.Drawing.Image img = chart1.GetImage();
					img.Save(fileName, format);
					img.Dispose();
				}
			} // File-Save

			saveFileDialog.Dispose();
		}

		/// <summary>
		/// Exports series 0, the data line, as one "x,y" line per point with no header row. The
		/// dialog suggests the name "Data" with a .csv extension.
		/// </summary>
		private void menuItem22_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog f= new SaveFileDialog();
			f.DefaultExt = "csv";
			f.FileName = "Data";
			f.Filter = "CSV(*.csv)|*.csv|All files (*.*)|*.*";
			DialogResult result = f.ShowDialog();

			if(result == DialogResult.OK)
			{
				//for loop to write data to text file
				StreamWriter sw = new StreamWriter(f.FileName);
				for(int i=0; i<chart1.ChartGroups[0].ChartData.SeriesList[0].X.Length; i++)
				{
					sw.WriteLine(chart1.ChartGroups[0].ChartData.SeriesList[0].X[i].ToString()+ "," + chart1.ChartGroups[0].ChartData.SeriesList[0].Y[i].ToString());

				}

				sw.Close();
			}
		}

		/// <summary>
		/// Each "Copy to Clipboard" entry passes only an image format to the chart's SaveImage,
		/// with no file name.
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
		/// Copies series 0 into a row-per-point array, with X in column 0 and Y in column 1. It
		/// then opens a ShowData form on that array as a modal dialog and disposes the form once
		/// the dialog closes.
		/// </summary>
		private void menuItem23_Click(object sender, System.EventArgs e)
		{
			C1.Win.C1Chart.ChartDataSeries data = chart1.ChartGroups[0].ChartData.SeriesList[0];

			object[,] dataArray = new object[data.Length,2];

			for(int i = 0; i<data.Length; i++)
			{

				dataArray[i,0] = data.X[i];
				dataArray[i,1] = data.Y[i];
				
			}

			ShowData dataForm = new ShowData(dataArray);
			dataForm.ShowDialog();
			dataForm.Dispose();
			
		}
		/// <summary>
		/// Opens the chart's own property editor. Any exception it throws is ignored.
		/// </summary>
		private void menuItem5_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.chart1.ShowProperties();
			}
			catch(Exception)
			{
			}
		}

		#endregion
		
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
		}

		/// <summary>
		/// Runs on each series draw. The first call widens the Y axis by one minor unit at each
		/// end, for example 0..10 with a unit of 0.5 becomes -0.5..10.5. The flag stops later draws
		/// from widening it again on every repaint.
		/// </summary>
		private void chart1_DrawDataSeries(object sender, C1.Win.C1Chart.DrawDataSeriesEventArgs e)
		{
			if(!doneSettingAxis)
			{
				this.chart1.ChartArea.AxisY.SetMinMax(this.chart1.ChartArea.AxisY.Min - this.chart1.ChartArea.AxisY.UnitMinor, this.chart1.ChartArea.AxisY.Max + this.chart1.ChartArea.AxisY.UnitMinor);
				doneSettingAxis = true;
			}
		}

		/// <summary>
		/// Handles the ERROR link that the type methods show when spec columns are blank. It
		/// explains which setup step is missing.
		/// </summary>
		private void linkLabel1_LinkClicked_1(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MessageBox.Show("MISSING SPEC DATA! Either you changed the Spec Type for this Characteristic without changing the Specs in Setup Project or you have not gone into Setup Project and set up the Specs for the Project. Please do this before running this analysis. Please add the missing Spec Data in Setup Project for this Project, close this analysis, and start over again.", "Missing Data", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Fires 10 ms after a tooltip is shown. It stops the timer and allows the next tooltip.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			timer1.Stop();
			showTip = true;
		
		}

		private void toolTip1_Popup(object sender, System.Windows.Forms.PopupEventArgs e)
		{
		
		}

		private void label2_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// "Print Chart" prints with the chart's default scaling.
		/// </summary>
		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			this.chart1.PrintChart();
		}

	}
}
