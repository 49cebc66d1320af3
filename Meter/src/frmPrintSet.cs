/*
 * Collects print choices into the shared frmData fields bPrintFormPage, bPrintToPage and
 * intPrintOrView, which the caller reads after the modal box closes. Load first resets
 * intPrintOrView to 0. Print and Preview then go through setprint with 1 or 2, which copies both
 * check boxes and sets DialogResult to OK to close the box. frmdata must be assigned before the
 * box is shown.
 */
using System;
using System.Windows.Forms;

namespace Meter
{
    /// <summary>
    /// Print settings: which pages to print (readings, curves) and whether to print or preview.
    /// </summary>
    public class frmPrintSet : System.Windows.Forms.Form
    {
        public frmData frmdata;
        private System.Windows.Forms.CheckBox chkFormPage;
        private System.Windows.Forms.CheckBox chkToPage;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Button btnCancel;

        public frmPrintSet()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.chkFormPage = new System.Windows.Forms.CheckBox();
            this.chkToPage = new System.Windows.Forms.CheckBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnView = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.chkFormPage.Location = new System.Drawing.Point(24, 16);
            this.chkFormPage.Size = new System.Drawing.Size(240, 24);
            this.chkFormPage.Text = "读数报表";
            this.chkFormPage.Checked = true;
            this.chkToPage.Location = new System.Drawing.Point(24, 44);
            this.chkToPage.Size = new System.Drawing.Size(240, 24);
            this.chkToPage.Text = "曲线";
            this.btnPrint.Location = new System.Drawing.Point(24, 84);
            this.btnPrint.Size = new System.Drawing.Size(75, 26);
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnView.Location = new System.Drawing.Point(107, 84);
            this.btnView.Size = new System.Drawing.Size(75, 26);
            this.btnView.Text = "预览";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(190, 84);
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnView;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(290, 126);
            this.Controls.Add(this.chkFormPage);
            this.Controls.Add(this.chkToPage);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrintSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "打印设置";
            this.Load += new System.EventHandler(this.frmPrintSet_Load);
            this.ResumeLayout(false);
        }

        private void frmPrintSet_Load(object sender, System.EventArgs e)
        {
            if (this.frmdata.cLanguage.Equals("English"))
            {
                this.Text = "Print settings";
                this.chkFormPage.Text = "Readings";
                this.chkToPage.Text = "Curves";
                this.btnPrint.Text = "Print";
                this.btnView.Text = "Preview";
                this.btnCancel.Text = "Cancel";
            }
            // Cancel or closing the box leaves nothing to print, since printclick ignores the result.
            this.frmdata.intPrintOrView = 0;
        }

        // Sets the pages and the action; with no page chosen the box stays open.
        private void setprint(short intPrintOrView)
        {
            if (!this.chkFormPage.Checked && !this.chkToPage.Checked)
            {
                // Nothing in frmdata is touched here, so the values set in Load stay as they were.
                return;
            }
            this.frmdata.bPrintFormPage = this.chkFormPage.Checked;
            this.frmdata.bPrintToPage = this.chkToPage.Checked;
            this.frmdata.intPrintOrView = intPrintOrView;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // 1 marks print; only Preview below passes 2.
            setprint(1);
        }

        /// <summary>
        /// Preview is also the accept button, so Enter in the box previews rather than prints.
        /// </summary>
        private void btnView_Click(object sender, System.EventArgs e)
        {
            setprint(2);
        }
    }
}
