/*
 * Shows correlated test results in tabs, with one tab page for each compared pair of data groups
 * or for each histogram. The two-array addTab overload does the work: it wraps the samples and
 * statistics in a CorrelatedTestResults control and puts that on a new page. The three- and
 * four-group overloads call it once for every pair of groups. Pages are appended to the one tab
 * control in call order, so tab order follows the order of calls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PRIBELIO
{
	/// <summary>
	/// Tabbed container for correlated test result pages.
	/// </summary>
	public class CorrelatedTestTab : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Holds every page added by the addTab methods and fills the whole 744 by 512 control.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public CorrelatedTestTab()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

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
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(744, 512);
			this.tabControl1.TabIndex = 74;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// CorrelatedTestTab
			// 
			this.Controls.Add(this.tabControl1);
			this.Name = "CorrelatedTestTab";
			this.Size = new System.Drawing.Size(744, 512);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Each call adds exactly one page, captioned tab_name. x goes with average1, stdev1 and
		/// skew1, y goes with the second set, and corr is the one value for that pair.
		/// </summary>
		public void addTab(CorrelatedTest CT, CorrelatedTestTab tab, double[]x, double[]y,double average1,double average2,double stdev1,double stdev2,double skew1,double skew2,double corr,string group1,string group2,string title,string tab_name) {
			CorrelatedTestResults test_results = new CorrelatedTestResults(CT,tab,x,y,average1,average2,stdev1,stdev2,skew1,skew2,corr,group1,group2,title);
			TabPage page = new TabPage(tab_name);
			tabControl1.TabPages.Add(page);
			page.Controls.Add(test_results);
		}

		/// <summary>
		/// Three groups give three pairs, so three pages, in the order 1&amp;2, 1&amp;3, 2&amp;3.
		/// W, X and Y are groups 1 to 3; for the 1&amp;3 page, W and Y go with average1, average3
		/// and corr13.
		/// </summary>
		public void addTab(CorrelatedTest CT, CorrelatedTestTab tab, double[] W, double[]X, double[]Y, double average1,double average2,double average3, double stdevW, double stdevX, double stdevY, double skewW, double skewX, double skewY, double corr12, double corr13, double corr23) {
			addTab(CT,tab,W,X,average1,average2,stdevW,stdevX,skewW,skewX,corr12,"Group 1","Group 2","Comparison between 1 & 2","Results for 1 & 2");
			addTab(CT,tab,W,Y,average1,average3,stdevW,stdevY,skewW,skewY,corr13,"Group 1","Group 3","Comparison between 1 & 3","Results for 1 & 3");
			addTab(CT,tab,X,Y,average2,average3,stdevX,stdevY,skewX,skewY,corr23,"Group 2","Group 3","Comparison between 2 & 3","Results for 2 & 3");
		}

		/// <summary>
		/// Four groups give six pairs, added as 1&amp;2, 1&amp;3, 1&amp;4, 2&amp;3, 2&amp;4,
		/// 3&amp;4. Each corrNM must hold the correlation of groups N and M, or that page shows the
		/// wrong value.
		/// </summary>
		public void addTab(CorrelatedTest CT, CorrelatedTestTab tab, double[] W, double[] X, double[] Y, double[] Z, double average1,double average2,double average3,double average4, double stdevW, double stdevX, double stdevY, double stdevZ, double skewW, double skewX, double skewY, double skewZ, double corr12, double corr13, double corr14, double corr23,double corr24,double corr34) {
			addTab(CT,tab,W,X,average1,average2,stdevW,stdevX,skewW,skewX,corr12,"Group 1","Group 2","Comparison between 1 & 2","Results for 1 & 2");
			addTab(CT,tab,W,Y,average1,average3,stdevW,stdevY,skewW,skewY,corr13,"Group 1","Group 3","Comparison between 1 & 3","Results for 1 & 3");
			addTab(CT,tab,W,Z,average1,average4,stdevW,stdevZ,skewW,skewZ,corr14,"Group 1","Group 4","Comparison between 1 & 4","Results for 1 & 4");
			addTab(CT,tab,X,Y,average2,average3,stdevX,stdevY,skewX,skewY,corr23,"Group 2","Group 3","Comparison between 2 & 3","Results for 2 & 3");
			addTab(CT,tab,X,Z,average2,average4,stdevX,stdevZ,skewX,skewZ,corr24,"Group 2","Group 4","Comparison between 2 & 4","Results for 2 & 4");
			addTab(CT,tab,Y,Z,average3,average4,stdevY,stdevZ,skewY,skewZ,corr34,"Group 3","Group 4","Comparison between 3 & 4","Results for 3 & 4");
		}
		/// <summary>
		/// Adds a page for a single data series, using title as both the page caption and the
		/// results control's title, with no paired statistics.
		/// </summary>
		public void addHistogramTab(CorrelatedTest CT, CorrelatedTestTab tab, double[] data, string title) {
			CorrelatedTestResults test_results = new CorrelatedTestResults(CT,tab,data,title);
			TabPage page = new TabPage(title);
			tabControl1.TabPages.Add(page);
			page.Controls.Add(test_results);
		}

		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

	}
}
