/*
 * An input row for a number from 0 to 65535 with a button beside it. It only holds values:
 * cAddress gives iAddress as hex text, cLen pads the length to two digits, and cValue returns the
 * entered number as text. button1 gets no Click handler in this class.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Meter
{
	/// <summary>
	/// The password row: the number in numericUpDown1 is written to the register at cAddress
	/// when button1 (in panel1) is clicked.
	/// </summary>
	public class itemSetPsw : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label label2;
		public System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.NumericUpDown numericUpDown1;
		public System.Windows.Forms.Button button1;
		private string lcCode,lcLen,ctc2,cte2,ctb2;
		private int iaddress;

		public itemSetPsw()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.numericUpDown1 = new itemNumeric();
			this.button1 = new System.Windows.Forms.Button();
			this.label1.Dock = System.Windows.Forms.DockStyle.Left;
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 26);
			this.label2.Dock = System.Windows.Forms.DockStyle.Left;
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(158, 26);
			this.panel1.Controls.Add(this.numericUpDown1);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(108, 26);
			this.numericUpDown1.Location = new System.Drawing.Point(0, 2);
			this.numericUpDown1.Maximum = new decimal(65535);
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(70, 20);
			this.button1.Location = new System.Drawing.Point(72, 0);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(34, 24);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "itemSetPsw";
			this.Size = new System.Drawing.Size(800, 26);
		}

		/// <summary>
		/// Enables or disables the number box and the button together; the getter reads only the
		/// button.
		/// </summary>
		public bool bSET
		{
			get { return button1.Enabled; }
			set
			{
				button1.Enabled = value;
				numericUpDown1.Enabled = value;
			}
		}
		public string Text1
		{
			get { return label1.Text; }
			set { label1.Text = value; }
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
				// Any language other than English or Big5 shows TC2 in label2, while label1 keeps
				// Text1.
				if (value.Equals("English"))
				{
					label2.Text = cte2;
				}
				else if (value.Equals("Big5"))
				{
					label2.Text = ctb2;
				}
				else
				{
					label2.Text = ctc2;
				}
			}
		}
		public string cCode
		{
			get { return lcCode; }
			set { lcCode = value; }
		}
		public int iAddress
		{
			get { return iaddress; }
			set { iaddress = value; }
		}
		/// <summary>
		/// The register address as the readdata key and Form1's writers take it: lower-case hex.
		/// </summary>
		public string cAddress
		{
			// Base 16 without padding, so 4096 gives "1000" and 255 gives "ff".
			get { return Convert.ToString(iaddress, 16); }
		}
		public string cLen
		{
			get { return lcLen; }
			// A single digit is padded, so "1" becomes "01"; text of two or more characters is
			// kept unchanged.
			set { lcLen = value.PadLeft(2, '0'); }
		}
		/// <summary>
		/// The password to write, as decimal text.
		/// </summary>
		public string cValue
		{
			get { return numericUpDown1.Value.ToString(); }
		}
	}
}
