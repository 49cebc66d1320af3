/*
 * Lets the user pick one kind of data with three radio buttons. It hands that choice, as a number,
 * to frmData's savevalue or loadvalue, together with the hsn extension and a filter for .hsn, .xml
 * and all files. The caller must set frmdata before showing the box, because Load reads its
 * cLanguage and both buttons call into it. An import is followed at once by savedata, so values
 * read from a file are kept. The box stays open after either action until Close or Escape.
 */
using System;
using System.Windows.Forms;

namespace Meter
{
    /// <summary>
    /// Export and import of the controller's parameter values, sensor values or raw sensor values
    /// through frmData.savevalue and loadvalue.
    /// </summary>
    public class frmDataIO : System.Windows.Forms.Form
    {
        public frmData frmdata;
        private System.Windows.Forms.RadioButton rbnAdr;
        private System.Windows.Forms.RadioButton rbnSensor;
        private System.Windows.Forms.RadioButton rbnRaw;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnClose;

        public frmDataIO()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.rbnAdr = new System.Windows.Forms.RadioButton();
            this.rbnSensor = new System.Windows.Forms.RadioButton();
            this.rbnRaw = new System.Windows.Forms.RadioButton();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.rbnAdr.Checked = true;
            this.rbnAdr.Location = new System.Drawing.Point(24, 16);
            this.rbnAdr.Name = "rbnAdr";
            this.rbnAdr.Size = new System.Drawing.Size(240, 24);
            this.rbnAdr.Text = "参数";
            this.rbnSensor.Location = new System.Drawing.Point(24, 44);
            this.rbnSensor.Name = "rbnSensor";
            this.rbnSensor.Size = new System.Drawing.Size(240, 24);
            this.rbnSensor.Text = "传感器";
            this.rbnRaw.Location = new System.Drawing.Point(24, 72);
            this.rbnRaw.Name = "rbnRaw";
            this.rbnRaw.Size = new System.Drawing.Size(240, 24);
            this.rbnRaw.Text = "传感器原始值";
            this.btnExport.Location = new System.Drawing.Point(24, 112);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 26);
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            this.btnImport.Location = new System.Drawing.Point(107, 112);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 26);
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(190, 112);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 26);
            this.btnClose.Text = "关闭";
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(290, 154);
            this.Controls.Add(this.rbnAdr);
            this.Controls.Add(this.rbnSensor);
            this.Controls.Add(this.rbnRaw);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDataIO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数据导入导出";
            this.Load += new System.EventHandler(this.frmDataIO_Load);
            this.ResumeLayout(false);
        }

        private void frmDataIO_Load(object sender, System.EventArgs e)
        {
            // Any value other than the exact string English keeps the designer texts.
            if (this.frmdata.cLanguage.Equals("English"))
            {
                this.Text = "Data import/export";
                this.rbnAdr.Text = "Parameters";
                this.rbnSensor.Text = "Sensors";
                this.rbnRaw.Text = "Sensor raw values";
                this.btnExport.Text = "Export";
                this.btnImport.Text = "Import";
                this.btnClose.Text = "Close";
            }
        }

        // isave of savevalue/loadvalue: 1 parameters, 2 sensors, 3 raw sensor values.
        private int getisave()
        {
            if (this.rbnSensor.Checked) return 2;
            if (this.rbnRaw.Checked) return 3;
            // Also reached when rbnAdr is checked, which it is when the box opens.
            return 1;
        }

        private void btnExport_Click(object sender, System.EventArgs e)
        {
            this.frmdata.savevalue("hsn", "hsn file (*.hsn)|*.hsn|xml file (*.xml)|*.xml|All files (*.*)|*.*", getisave());
        }

        // The imported values are saved, since Form1 reloads setupdata.xml when the box closes.
        private void btnImport_Click(object sender, System.EventArgs e)
        {
            this.frmdata.loadvalue("hsn", "hsn file (*.hsn)|*.hsn|xml file (*.xml)|*.xml|All files (*.*)|*.*", getisave());
            this.frmdata.savedata();
        }
    }
}
