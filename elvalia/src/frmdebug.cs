/*
 * Lays out a small dialog with two buttons, a label and a delay box preset to 100; it handles no
 * clicks itself and leaves them to its owner.
 */
using System;
using System.Windows.Forms;

namespace elvalia
{
	/// <summary>
	/// Serial line test window: one test read, or twenty with the delay in textBox4 (ms).
	/// </summary>
	public class frmdebug : System.Windows.Forms.Form
	{
		/// <summary>
		/// Public, like button2 and textBox4, so the owner can attach Click handlers and read the
		/// delay text.
		/// </summary>
		public System.Windows.Forms.Button button1;
		public System.Windows.Forms.Button button2;
		public System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.Label label1;

		public frmdebug()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.button1.Location = new System.Drawing.Point(16, 16);
			this.button1.Size = new System.Drawing.Size(96, 26);
			this.button1.Text = "Read once";
			this.button2.Location = new System.Drawing.Point(120, 16);
			this.button2.Size = new System.Drawing.Size(96, 26);
			this.button2.Text = "Read 20";
			this.label1.Location = new System.Drawing.Point(16, 56);
			this.label1.Size = new System.Drawing.Size(96, 20);
			this.label1.Text = "Delay (ms):";
			this.textBox4.Location = new System.Drawing.Point(120, 54);
			this.textBox4.Size = new System.Drawing.Size(96, 20);
			this.textBox4.Text = "100";
			this.ClientSize = new System.Drawing.Size(236, 92);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBox4);
			this.Name = "frmdebug";
			this.Text = "Debug";
			this.ResumeLayout(false);
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// The window is made once at start-up and shown again from Help, so closing hides it.
			e.Cancel = true;
			this.Hide();
		}
	}
}
