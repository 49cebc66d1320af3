/*
 * A collapsible-group header row. label1 shows the group text in the chosen language, and button1
 * switches between image 1 and image 0 on each click. cCode is only stored here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Meter
{
	/// <summary>
	/// A group header row: button1 shows the group open (image 1) or closed (image 0) and flips
	/// on its own click before itemTabControl shows or hides the group's sub-items.
	/// </summary>
	public class itemGroup : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Button button1;
		public System.Windows.Forms.Label label1;
		private System.Windows.Forms.ImageList imageList1;
		private string lcCode,ctc2,cte2,ctb2;

		public itemGroup()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList();
			this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.panel1.Controls.Add(this.button1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(40, 26);
			this.button1.ImageList = this.imageList1;
			this.button1.ImageIndex = 1;
			this.button1.Location = new System.Drawing.Point(0, 0);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(34, 24);
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Name = "label1";
			this.Controls.Add(this.label1);
			this.Controls.Add(this.panel1);
			this.Name = "itemGroup";
			this.Size = new System.Drawing.Size(800, 26);
		}

		public string cCode
		{
			get { return lcCode; }
			set { lcCode = value; }
		}
		public string TC2
		{
			get { return ctc2; }
			set { ctc2 = value; }
		}
		public string TE2
		{
			get { return cte2; }
			set { cte2 = value; }
		}
		public string TB2
		{
			get { return ctb2; }
			set { ctb2 = value; }
		}
		public string cLanguage
		{
			set
			{
				// Any language other than English or Big5 shows TC2.
				if (value.Equals("English"))
				{
					label1.Text = cte2;
				}
				else if (value.Equals("Big5"))
				{
					label1.Text = ctb2;
				}
				else
				{
					label1.Text = ctc2;
				}
			}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// Subtracting from 1 flips 1 to 0 and 0 to 1.
			button1.ImageIndex = 1 - button1.ImageIndex;
		}
	}
}
