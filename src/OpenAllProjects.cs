/*
 * Lists the projects from ProjectClass.getLogin in four side-by-side list boxes, starting at row
 * start_from. All four boxes are bound to the same table on one form, so they share a single
 * position and a selection in any box selects the same row in all of them. That is why getID and
 * getName read only listBox1. Double-clicking any box stamps the selected project with
 * UpdateModified and closes the form with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
namespace PRIBELIO
{
	/// <summary>
	/// Summary description for OpenAllProjects.
	/// </summary>
	public class OpenAllProjects : System.Windows.Forms.Form
	{
		private System.Data.DataTable project;
		private int start_from;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.ListBox listBox2;
		private System.Windows.Forms.ListBox listBox3;
		private System.Windows.Forms.ListBox listBox4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		public OpenAllProjects(int _start_from)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			start_from=_start_from;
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
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenAllProjects));
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.listBox2 = new System.Windows.Forms.ListBox();
			this.listBox3 = new System.Windows.Forms.ListBox();
			this.listBox4 = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// listBox1
			// 
			this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listBox1.DisplayMember = "Project Name";
			this.listBox1.Location = new System.Drawing.Point(8, 48);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(136, 221);
			this.listBox1.TabIndex = 0;
			this.listBox1.DoubleClick += new System.EventHandler(this.listBox4_DoubleClick);
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// listBox2
			// 
			this.listBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listBox2.DisplayMember = "Project Number";
			this.listBox2.Location = new System.Drawing.Point(144, 48);
			this.listBox2.Name = "listBox2";
			this.listBox2.Size = new System.Drawing.Size(128, 221);
			this.listBox2.TabIndex = 1;
			this.listBox2.DoubleClick += new System.EventHandler(this.listBox4_DoubleClick);
			// 
			// listBox3
			// 
			this.listBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listBox3.DisplayMember = "Modified";
			this.listBox3.Location = new System.Drawing.Point(272, 48);
			this.listBox3.Name = "listBox3";
			this.listBox3.Size = new System.Drawing.Size(168, 221);
			this.listBox3.TabIndex = 2;
			this.listBox3.DoubleClick += new System.EventHandler(this.listBox4_DoubleClick);
			// 
			// listBox4
			// 
			this.listBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listBox4.DisplayMember = "Created";
			this.listBox4.Location = new System.Drawing.Point(440, 48);
			this.listBox4.Name = "listBox4";
			this.listBox4.Size = new System.Drawing.Size(168, 221);
			this.listBox4.TabIndex = 3;
			this.listBox4.DoubleClick += new System.EventHandler(this.listBox4_DoubleClick);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 4;
			this.label1.Text = "Project Name";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(144, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.TabIndex = 5;
			this.label2.Text = "Project Number";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(272, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 16);
			this.label3.TabIndex = 6;
			this.label3.Text = "Date Modified";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(440, 32);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 16);
			this.label4.TabIndex = 7;
			this.label4.Text = "Date Created";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(456, 272);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(144, 16);
			this.label5.TabIndex = 8;
			this.label5.Text = "Double Click an Item to Edit";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// OpenAllProjects
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(600, 286);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listBox4);
			this.Controls.Add(this.listBox3);
			this.Controls.Add(this.listBox2);
			this.Controls.Add(this.listBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "OpenAllProjects";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Open All Projects";
			this.Load += new System.EventHandler(this.OpenAllProjects_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void OpenAllProjects_Load(object sender, System.EventArgs e)
		{
			// The form is shown and disabled, and a Loading window appears before the query runs;
			// DoEvents lets both paint while loadLogin works.
			Show();
			Loading l= new Loading();
			l.Show();
			Enabled=false;
			Application.DoEvents();
			
			bool result =loadLogin();

			Enabled=true;
			l.Close();
			if (result)
			{
				// A true result from loadLogin means the user declined to show all projects, so
				// the form closes during Load without an OK result.
				Close();
			}
			

		}
		private bool loadLogin()
		{
			ProjectClass p = new ProjectClass();
			project=p.getLogin();

			// With, say, 5 rows and start_from at 5 or more, nothing is left to show, so the user
			// is asked whether to start over from the first row.
			if (start_from>= project.Rows.Count)
			{
				DialogResult result =
					MessageBox.Show("There are no additional project to show, do you want to show all of the projects?","Show all projects?",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk);
				if (result==DialogResult.Yes)
				{
					start_from=0;
				}
				else
				{
					return true;

				}
			}
			// Rows before start_from are marked deleted so the bound view hides them.
			for (int i=0;i<start_from;i++)
			{
				if (project.Rows.Count>0)
				{
					project.Rows[i].Delete();
				}
			}


			
			listBox1.DataSource=project;
			listBox2.DataSource=project;
			listBox3.DataSource=project;
			listBox4.DataSource=project;

			listBox1.DisplayMember="Project Name";
			listBox2.DisplayMember="Project Number";
			listBox3.DisplayMember="Modified";
			listBox4.DisplayMember="Created";

			listBox1.ValueMember="ProjectID";
			listBox2.ValueMember="ProjectID";
			listBox3.ValueMember="ProjectID";
			listBox4.ValueMember="ProjectID";
			return false;
		}
		private void updateLogin()
		{
			if (listBox1.SelectedIndex>=0)
			{
				ProjectClass p= new ProjectClass();
				p.UpdateModified(listBox1.SelectedValue);
			}
		}

		private void listBox4_DoubleClick(object sender, System.EventArgs e)
		{
			updateLogin();
			DialogResult=DialogResult.OK;
			Close();
		}
		public object getID()
		{
			if (listBox1.SelectedIndex>=0)
			{
				// Reads through DefaultView so the list index lines up with the rows still visible
				// after the skipped ones. Column 0 is returned as the ID, and getName returns
				// column 1 as text.
				return project.DefaultView[listBox1.SelectedIndex][0];
			}
			else
			{
				return null;
			}

		}
		public string getName()
		{
			if (listBox1.SelectedIndex>=0)
			{
				return project.DefaultView[listBox1.SelectedIndex][1].ToString();
			}
			else
			{
				return "";
			}

		}

		private void button1_Click(object sender, System.EventArgs e)
		{
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
		}

		private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
	
		}
	}
}
