/*
 * A user control for one item row. It has a caption button and a small icon button docked on the
 * left. It keeps a Chinese, a Big5 and an English caption, and bEN or cLanguage copies one of them
 * into the caption button. bSET switches the caption button on or off.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Meter
{
	public class itemButton : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The caption button starts disabled, so it stays unclickable until bSET is set to true.
		/// It is public, so callers can reach it directly.
		/// </summary>
		public System.Windows.Forms.Button button1;
        private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// The icon button shows image 1 of imageList1, which is loaded from the control's resource
		/// stream.
		/// </summary>
		public System.Windows.Forms.Button button2;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private bool ben;//中英文按钮的字符选择
		private String lcLanguage;
		private String textcn;
		private String textbn;
		private String texten;
        private String lcCode;//别名
        private bool bset;

		public itemButton()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only owned components are released, and only on an explicit Dispose call. During
			// finalization other managed objects may already be gone.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(itemButton));
            this.components = new System.ComponentModel.Container();
            this.button1 = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.Enabled = false;
            this.button1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
            this.button1.Location = new System.Drawing.Point(298, 11);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(205, 27);
            this.button1.TabIndex = 0;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // button2
            // 
            this.button2.Dock = System.Windows.Forms.DockStyle.Left;
            this.button2.ImageIndex = 1;
            this.button2.ImageList = this.imageList1;
            this.button2.Location = new System.Drawing.Point(10, 5);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(34, 36);
            this.button2.TabIndex = 2;
            // 
            // itemButton
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.DockPadding.Bottom = 5;
            this.DockPadding.Left = 10;
            this.DockPadding.Top = 5;
            this.Name = "itemButton";
            this.Size = new System.Drawing.Size(800, 46);
            this.Load += new System.EventHandler(this.itemButton_Load);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// This property is write-only, so the current language choice cannot be read back through
        /// it.
        /// </summary>
        public bool bEN
        {
            set
            {
                ben = value;
                // The caption is copied from the stored text when this is set. Set cTextEn and
                // cTextCn first, because changing them later does not update button1. As in
                // parameter.bEN, true is Chinese and false English.
                if (!value)
                {
                    button1.Text = texten;
                }
                else
                {
                    button1.Text = textcn;
                }
            }
        }
        /// <summary>
        /// The match is exact and case-sensitive. "English" picks texten and "Big5" picks textbn;
        /// any other string, such as "english" or "", falls back to textcn. The value must not be
        /// null, because Equals is called on it.
        /// </summary>
        public String cLanguage
        {
            set
            {
                lcLanguage = value;
                if (value.Equals("English")) 
                {
                    button1.Text = texten;
                }
                else if (value.Equals("Big5"))
                {
                    button1.Text = textbn;
                }
                else 
                {
                    button1.Text = textcn;
                }
            }
        }
        /// <summary>
        /// These setters only store the text and leave button1 as it is. The caption changes only
        /// when bEN or cLanguage is set afterwards.
        /// </summary>
        public String cTextCn
        {
            get
            {
                return textcn;
            }
            set
            {
                textcn = value;
            }
        }
        public String cTextBn
        {
            get
            {
                return textbn;
            }
            set
            {
                textbn = value;
            }
        }
        public String cTextEn
        {
            get
            {
                return texten;
            }
            set
            {
                texten = value;
            }
        }
        /// <summary>
        /// Writing here replaces the caption that bEN or cLanguage copied in. A later bEN or
        /// cLanguage set overwrites it again.
        /// </summary>
        public String cBtnText
        {
            get
            {
                return button1.Text;
            }
            set
            {
                button1.Text = value;
            }
        }
        public String cCode
        {
            get
            {
                return lcCode;
            }
            set
            {
                lcCode = value;
            }
        }
        /// <summary>
        /// This property maps straight to button1.Enabled.
        /// </summary>
        public bool bSET
        {
            get
            {
                return this.button1.Enabled;
            }
            set
            {
                this.button1.Enabled = value;
            }
        }

        private void itemButton_Load(object sender, System.EventArgs e)
        {

        }

        private void button1_Click(object sender, System.EventArgs e)
        {

        }
	}
}
