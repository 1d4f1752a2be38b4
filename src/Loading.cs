using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PRIBELIO
{
	/// <summary>
	/// A small "please wait" window shown while a form reads or writes.
	/// </summary>
	public class Loading : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.ComponentModel.Container components = null;

		public Loading()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows the message instead of the wait text; done hides the progress bar.
		/// </summary>
		public Loading(string message, bool done)
		{
			InitializeComponent();
			label1.Text = message;
			progressBar1.Visible = !done;
		}

		/// <summary>
		/// Advances the progress bar one step, starting over when it is full, and lets it paint.
		/// </summary>
		public void updateProgress()
		{
			progressBar1.Value = (progressBar1.Value + 1) % progressBar1.Maximum;
			Application.DoEvents();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(240, 23);
			this.label1.Text = "Loading, please wait...";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(16, 48);
			this.progressBar1.Maximum = 100;
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(240, 16);
			// 
			// Loading
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(272, 88);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Loading";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Please wait";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
