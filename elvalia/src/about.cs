/*
 * A fixed-size dialog showing the product name, the running application's version, the
 * controller's serial number and an optional logo. frmdata and cLanguage must be set before the
 * form loads, because about_Load reads both to fill the labels and choose the captions.
 */
using System;
using System.Windows.Forms;

namespace elvalia
{
	/// <summary>
	/// About box: the product, its version, the controller's serial number and the logo.
	/// </summary>
	public class about : System.Windows.Forms.Form
	{
		public string controller_type;
		public Meter.frmData frmdata;
		public string cLanguage;
		private System.Windows.Forms.PictureBox picLogo;
		private System.Windows.Forms.Label lblProduct;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblSn;
		private System.Windows.Forms.Button btnOk;

		public about()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.picLogo = new System.Windows.Forms.PictureBox();
			this.lblProduct = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblSn = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.picLogo.Location = new System.Drawing.Point(16, 16);
			this.picLogo.Size = new System.Drawing.Size(64, 64);
			this.lblProduct.Location = new System.Drawing.Point(96, 16);
			this.lblProduct.Size = new System.Drawing.Size(240, 20);
			this.lblVersion.Location = new System.Drawing.Point(96, 40);
			this.lblVersion.Size = new System.Drawing.Size(240, 20);
			this.lblSn.Location = new System.Drawing.Point(96, 64);
			this.lblSn.Size = new System.Drawing.Size(240, 20);
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(261, 96);
			this.btnOk.Size = new System.Drawing.Size(75, 26);
			this.btnOk.Text = "OK";
			this.AcceptButton = this.btnOk;
			this.ClientSize = new System.Drawing.Size(352, 136);
			this.Controls.Add(this.picLogo);
			this.Controls.Add(this.lblProduct);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblSn);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "about";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.about_Load);
			this.ResumeLayout(false);
		}

		private void about_Load(object sender, System.EventArgs e)
		{
			// Any language other than exactly "English" gets the Chinese captions.
			this.Text = cLanguage.Equals("English") ? "About" : "关于";
			lblProduct.Text = frmdata.gcProductName;
			lblVersion.Text = Application.ProductVersion;
			lblSn.Text = (cLanguage.Equals("English") ? "SN: " : "编号: ") + frmdata.cNo;
			picLogo.Visible = frmdata.bDispLogo;
		}
	}
}
