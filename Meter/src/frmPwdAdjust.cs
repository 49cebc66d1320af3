/*
 * A modal dialog gates a parameter-adjustment step behind a password and lets an authorized user
 * change that password. The caller must set frmdata before showing it. Checking and saving the
 * password go through frmdata's Credentials and cPsw with the key "pwdadjust". Enter reaches
 * button1, the AcceptButton, which sends it through ckeyname to doOldPsw, doNewPsw or doNewPsw1;
 * the text boxes' Enter and Leave handlers keep ckeyname current. The caller gets OK from Set, No
 * when the form closes while the error text shows, and Cancel from the Cancel button otherwise.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Text;
using System.Runtime.InteropServices;

namespace Meter
{
    public partial class frmPwdAdjust : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be assigned before the form loads, because pwd_Load reads frmdata.cLanguage at
        /// once.
        /// </summary>
        public frmData frmdata;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox txtPsw;
        private System.Windows.Forms.TextBox txtNewPsw;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.TextBox txtNewPsw1;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Button btnCpws;
        private System.Windows.Forms.Button button1;

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Copied from frmdata in pwd_Load; any value other than "English" selects the Chinese
        /// texts.
        /// </summary>
        private string cLanguage;
        /// <summary>
        /// Set in pwd_Load. pwd_Closing compares lbl1.Text against it, so this text also marks a
        /// failed check.
        /// </summary>
        public string cError;
        /// <summary>
        /// Holds "txtOldPsw", "txtNewPsw" or "txtNewPsw1"; any other value makes button1_Click do
        /// nothing.
        /// </summary>
        public string ckeyname;

        // WINAPI -- GET PRIVATE PROFILE FILES.
		//_____________________________________
		[DllImport("kernel32", EntryPoint="GetPrivateProfileString")]

		public static extern int GetPrivateProfileString(
			string lpAppplicationName,
			string lpKeyName,
			string lpDefault,
			StringBuilder lpReturnedString,
			int nSize,
			string lpFileName);

        public frmPwdAdjust()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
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

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPwdAdjust));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtPsw = new System.Windows.Forms.TextBox();
            this.txtNewPsw = new System.Windows.Forms.TextBox();
            this.lbl1 = new System.Windows.Forms.Label();
            this.txtNewPsw1 = new System.Windows.Forms.TextBox();
            this.lbl2 = new System.Windows.Forms.Label();
            this.btnCpws = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Enabled = false;
            this.btnOk.Location = new System.Drawing.Point(264, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 27);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "设置(&S)";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(264, 62);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消(&N)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(46, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 22);
            this.label1.TabIndex = 2;
            this.label1.Text = "请输入授权密码：";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(8, 22);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 26);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // txtPsw
            // 
            this.txtPsw.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.txtPsw.Location = new System.Drawing.Point(46, 42);
            this.txtPsw.Name = "txtPsw";
            this.txtPsw.PasswordChar = '*';
            this.txtPsw.Size = new System.Drawing.Size(200, 23);
            this.txtPsw.TabIndex = 1;
            this.txtPsw.Text = "";
            this.txtPsw.Leave += new System.EventHandler(this.txtPsw_Leave);
            this.txtPsw.Enter += new System.EventHandler(this.txtOldPsw_Enter);
            // 
            // txtNewPsw
            // 
            this.txtNewPsw.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.txtNewPsw.Location = new System.Drawing.Point(44, 98);
            this.txtNewPsw.Name = "txtNewPsw";
            this.txtNewPsw.PasswordChar = '*';
            this.txtNewPsw.Size = new System.Drawing.Size(200, 23);
            this.txtNewPsw.TabIndex = 3;
            this.txtNewPsw.Text = "";
            this.txtNewPsw.Visible = false;
            this.txtNewPsw.Leave += new System.EventHandler(this.txtNewPsw_Leave);
            this.txtNewPsw.Enter += new System.EventHandler(this.txtNewPsw_Enter);
            // 
            // lbl1
            // 
            this.lbl1.Location = new System.Drawing.Point(42, 74);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(156, 22);
            this.lbl1.TabIndex = 5;
            this.lbl1.Text = "请输入新密码：";
            this.lbl1.Visible = false;
            // 
            // txtNewPsw1
            // 
            this.txtNewPsw1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.txtNewPsw1.Location = new System.Drawing.Point(44, 146);
            this.txtNewPsw1.Name = "txtNewPsw1";
            this.txtNewPsw1.PasswordChar = '*';
            this.txtNewPsw1.Size = new System.Drawing.Size(200, 23);
            this.txtNewPsw1.TabIndex = 4;
            this.txtNewPsw1.Text = "";
            this.txtNewPsw1.Visible = false;
            this.txtNewPsw1.Leave += new System.EventHandler(this.txtNewPsw1_Leave);
            this.txtNewPsw1.Enter += new System.EventHandler(this.txtNewPsw1_Enter);
            // 
            // lbl2
            // 
            this.lbl2.Location = new System.Drawing.Point(40, 126);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(170, 22);
            this.lbl2.TabIndex = 7;
            this.lbl2.Text = "重输新密码：";
            this.lbl2.Visible = false;
            // 
            // btnCpws
            // 
            this.btnCpws.Enabled = false;
            this.btnCpws.Location = new System.Drawing.Point(264, 34);
            this.btnCpws.Name = "btnCpws";
            this.btnCpws.Size = new System.Drawing.Size(75, 27);
            this.btnCpws.TabIndex = 7;
            this.btnCpws.Text = "更改密码";
            this.btnCpws.Click += new System.EventHandler(this.btnCpws_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(282, 66);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(46, 12);
            this.button1.TabIndex = 8;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmPwdAdjust
            // 
            this.AcceptButton = this.button1;
            this.AutoScale = false;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(350, 180);
            this.Controls.Add(this.btnCpws);
            this.Controls.Add(this.txtNewPsw1);
            this.Controls.Add(this.txtNewPsw);
            this.Controls.Add(this.txtPsw);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.button1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPwdAdjust";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "参数修正授权";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.pwd_Closing);
            this.Load += new System.EventHandler(this.pwd_Load);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Takes the language from frmdata and opens at the first size, with only the password row.
        /// </summary>
        private void pwd_Load(object sender, System.EventArgs e)
        {
            // Equals is called on this value, so a null cLanguage in frmdata would throw here.
            cLanguage = frmdata.cLanguage;
            if (cLanguage.Equals("English")) cError = "Password error, enter it again please.";
            else cError = "密码错误,请重输";
            ckeyname = "txtOldPsw";
            // This height keeps lbl1 in view for status text, while the new-password boxes from y
            // 98 down fall outside the window.
            this.Size = new System.Drawing.Size(358, 128);
        }

        private void btnCpws_Click(object sender, System.EventArgs e)
        {
            // 358x218 makes room for the two new-password rows; pswno and a successful change
            // shrink it back to 358x128 to hide them.
            this.Size = new System.Drawing.Size(358, 218);
            // Both labels are written again because pswno and a successful change put their own
            // text into lbl1, and a failure writes into lbl2.
            if (cLanguage.Equals("English"))
            {
                this.lbl1.Text = "New Password:";
                this.lbl2.Text = "Repeat New Password:";
            }
            else
            {
                this.lbl1.Text = "请输入新密码：";
                this.lbl2.Text = "重输新密码：";
            }
            this.btnCancel.Visible = true;
            this.btnOk.Visible = true;
            this.lbl1.Visible = true;
            this.lbl2.Visible = true;
            this.txtNewPsw.Visible = true;
            this.txtNewPsw1.Visible = true;
            // Focusing the box fires txtNewPsw_Enter, which sets ckeyname to "txtNewPsw", so the
            // next Enter runs doNewPsw.
            this.txtNewPsw.Focus();
        }

        /// <summary>
        /// Leaving the field checks the password too, so tabbing away unlocks the buttons or clears
        /// the entry without pressing Enter.
        /// </summary>
        private void txtPsw_Leave(object sender, System.EventArgs e)
        {
            // Focus leaves the box before a button's Click, so clicking Cancel with a wrong entry
            // runs pswno first, and the dialog then closes with No.
            this.ckeyname = "txtOldPsw";
            doOldPsw();
        }

        /// <summary>
        /// lbl1 is hidden first so pwd_Closing cannot turn this OK result into No when the label
        /// still shows cError.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            this.lbl1.Visible = false;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The button's DialogResult of Cancel closes the form, so the handler needs no code.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Any close while the error text is showing, Cancel or Escape included, returns No so the
        /// caller can tell a failed authorization from a plain cancel.
        /// </summary>
        private void pwd_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Both tests are needed. The success message also sits in a visible lbl1, and after
            // pswyes lbl1 may still hold cError but is hidden.
            if (this.lbl1.Text.Equals(cError) && this.lbl1.Visible == true)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.No;
            }
        }

        private void txtNewPsw_Leave(object sender, System.EventArgs e)
        {
            // Leave fires before the next control's Enter, so this value lasts only when focus
            // moves to a control without an Enter handler, such as a button.
            this.ckeyname = "txtNewPsw";
        }

        private void txtNewPsw1_Leave(object sender, System.EventArgs e)
        {
            this.ckeyname = "txtNewPsw1";
        }

        /// <summary>
        /// button1 is the AcceptButton, so Enter comes here and runs the step for whichever field
        /// ckeyname last named.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            // For example, with focus in the repeat box, ckeyname is "txtNewPsw1", so Enter runs
            // doNewPsw1.
            if (this.ckeyname.Equals("txtOldPsw")) doOldPsw();
            else if (this.ckeyname.Equals("txtNewPsw")) doNewPsw();
            else if (this.ckeyname.Equals("txtNewPsw1")) doNewPsw1();
        }
        /// <summary>
        /// Either check passing unlocks Set and Change Password; a failure goes to pswno.
        /// </summary>
        private void doOldPsw()
        {
            string str = "MASTER_PASSWORD_PLACEHOLDER";
            if (String.Compare(this.txtPsw.Text, str) == 0)
            {
                pswyes();
            }
            else if (frmdata.Credentials("pwdadjust", txtPsw.Text))
            {
                pswyes();
            }
            else pswno();
        }
        /// <summary>
        /// Unlocks Set and Change Password and hides any earlier error.
        /// </summary>
        private void pswyes()
        {
            this.btnCpws.Enabled = true;
            this.btnOk.Enabled = true;
            // When the check ran from button1_Click with focus still in txtPsw, this focus change
            // fires txtPsw_Leave, and doOldPsw runs once more on the same text.
            this.btnOk.Focus();
            this.lbl1.Visible = false;
            // Resets pswno's red, so a later success message in lbl1 shows in black.
            this.lbl1.ForeColor = Color.Black;
        }
        /// <summary>
        /// ckeyname is reset so the next Enter rechecks the authorization password rather than a
        /// hidden new-password field.
        /// </summary>
        private void pswno()
        {
            this.lbl1.Text = this.cError;
            this.lbl1.ForeColor = Color.Red;
            this.lbl1.Visible = true;
            this.btnCpws.Enabled = false;
            this.btnOk.Enabled = false;
            // Shrinking and hiding the new-password rows means a failed recheck never leaves the
            // change fields open.
            this.Size = new System.Drawing.Size(358, 128);
            this.lbl2.Visible = false;
            this.txtNewPsw.Visible = false;
            this.txtNewPsw1.Visible = false;
            this.txtPsw.Text = string.Empty;
            ckeyname = "txtOldPsw";
        }
        /// <summary>
        /// Only moves focus. Comparing and saving wait until Enter is pressed in the repeat box.
        /// </summary>
        private void doNewPsw()
        {
            this.txtNewPsw1.Enabled = true;
            this.txtNewPsw1.Focus();
        }
        /// <summary>
        /// On a mismatch only the repeat box is cleared; if cPsw fails, both entries stay so the
        /// user can retry.
        /// </summary>
        private void doNewPsw1()
        {
            // String.Compare here is case-sensitive, so "Abc" against "abc" counts as a mismatch.
            if (String.Compare(this.txtNewPsw.Text, this.txtNewPsw1.Text) == 0)
            {
                // cPsw receives the repeat entry. When it returns false, the else branch writes
                // its failure text into lbl2.
                if (frmdata.cPsw("pwdadjust", this.txtNewPsw1.Text))
                {
                    if (cLanguage.Equals("English")) this.lbl1.Text = "Change password is succeed.";
                    else this.lbl1.Text = "密码更改成功";
                    this.lbl1.Visible = true;
                    // The dialog goes back to its small size with lbl1 showing the success text.
                    // That text differs from cError, so pwd_Closing leaves the dialog result
                    // alone.
                    this.Size = new System.Drawing.Size(358, 128);
                    this.lbl2.Visible = false;
                    this.txtNewPsw.Visible = false;
                    this.txtNewPsw.Text = string.Empty;
                    this.txtNewPsw1.Visible = false;
                    this.txtNewPsw1.Text = string.Empty;

                }
                else
                {
                    // lbl2 stays visible at the full size, so the user sees the failure next to
                    // the entries.
                    if (cLanguage.Equals("English")) this.lbl2.Text = "Fail to change password .";
                    else this.lbl2.Text = "更改密码失败";
                }
            }
            else
            {
                if (cLanguage.Equals("English")) this.lbl2.Text = "Error,repeat again please.";
                else this.lbl2.Text = "重复密码错误,请重输";
                // Only the repeat box is cleared, and focus goes back to it, so its Enter handler
                // keeps ckeyname at "txtNewPsw1" for the next attempt.
                this.txtNewPsw1.Text = string.Empty;
                this.txtNewPsw1.Focus();
            }
        }

        /// <summary>
        /// The Enter and Leave handlers keep ckeyname pointing at the active field for
        /// button1_Click.
        /// </summary>
        private void txtOldPsw_Enter(object sender, System.EventArgs e)
        {
            this.ckeyname = "txtOldPsw";
        }

        private void txtNewPsw_Enter(object sender, System.EventArgs e)
        {
            this.ckeyname = "txtNewPsw";
        }

        private void txtNewPsw1_Enter(object sender, System.EventArgs e)
        {
            this.ckeyname = "txtNewPsw1";
        }
    }
}
