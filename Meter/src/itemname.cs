/*
 * A heading row with button1 docked at the left and label1 filling the rest. cLanguage picks the
 * English, Big5 or default text for the label. Nothing in this class handles the button's click or
 * changes its image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Meter
{
	/// <summary>
	/// A heading row: button1 (image 1 open, 0 closed) sits directly on the row.
	/// </summary>
	public class itemname : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.Button button1;
		public System.Windows.Forms.Label label1;
		private System.Windows.Forms.ImageList imageList1;
		private string ctc2,cte2,ctb2;

		public itemname()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.button1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList();
			this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.button1.Dock = System.Windows.Forms.DockStyle.Left;
			this.button1.ImageList = this.imageList1;
			this.button1.ImageIndex = 1;
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(34, 26);
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Name = "label1";
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.Name = "itemname";
			this.Size = new System.Drawing.Size(800, 26);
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
	}
}
