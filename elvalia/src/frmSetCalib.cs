/*
 * A window that hosts an itemTabSensor page set above a bottom bar of Read, Write and Close
 * buttons. The caller sets frmdata, controller_type and cLanguage, then calls initfrmSetCalib,
 * which hands them to the tab control and has it build its pages. readdata forwards to that
 * control. Read and Write have no handlers here, and Close cancels the dialog.
 */
using System;
using System.Windows.Forms;

namespace elvalia
{
	/// <summary>
	/// Calibration window: the sensors' calibration tables, read and written through the main
	/// window, which wires btnRead, btnSetup and itemTabSensor1 in setfrmadjust.
	/// </summary>
	public class frmSetCalib : System.Windows.Forms.Form
	{
		public Meter.frmData frmdata;
		public string controller_type;
		public string cLanguage;
		public Meter.itemTabSensor itemTabSensor1;
		public System.Windows.Forms.Button btnRead;
		public System.Windows.Forms.Button btnSetup;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel panel1;

		public frmSetCalib()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.itemTabSensor1 = new Meter.itemTabSensor();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnRead = new System.Windows.Forms.Button();
			this.btnSetup = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.itemTabSensor1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.itemTabSensor1.Name = "itemTabSensor1";
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Size = new System.Drawing.Size(800, 40);
			this.btnRead.Location = new System.Drawing.Point(8, 6);
			this.btnRead.Size = new System.Drawing.Size(100, 28);
			this.btnRead.Text = "读取";
			this.btnSetup.Location = new System.Drawing.Point(116, 6);
			this.btnSetup.Size = new System.Drawing.Size(100, 28);
			this.btnSetup.Text = "写入";
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(224, 6);
			this.btnClose.Size = new System.Drawing.Size(100, 28);
			this.btnClose.Text = "关闭";
			this.panel1.Controls.Add(this.btnRead);
			this.panel1.Controls.Add(this.btnSetup);
			this.panel1.Controls.Add(this.btnClose);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(800, 560);
			this.Controls.Add(this.itemTabSensor1);
			this.Controls.Add(this.panel1);
			this.Name = "frmSetCalib";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "校准";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Builds the sensor pages; frmdata, controller_type and cLanguage are set first.
		/// </summary>
		public void initfrmSetCalib()
		{
			// The designer captions are Chinese, and only "English" replaces them.
			if (cLanguage.Equals("English"))
			{
				this.Text = "Calibration";
				btnRead.Text = "Read";
				btnSetup.Text = "Write";
				btnClose.Text = "Close";
			}
			itemTabSensor1.controller_type = controller_type;
			itemTabSensor1.cLanguage = cLanguage;
			itemTabSensor1.frmdata = frmdata;
			// Every field is assigned before definetab, so the pages are built from frmdata's data
			// set and the chosen language.
			itemTabSensor1.dsSys1 = frmdata.dssys;
			itemTabSensor1.definetab();
		}

		public void readdata()
		{
			itemTabSensor1.readdata();
		}
	}
}
