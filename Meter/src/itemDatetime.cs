/*
 * Shows one labelled date-time setting as six two-digit boxes and converts it to and from three
 * 16-bit register words. cType1 picks the packing: "DATETIME-HEX" puts each box in its own byte,
 * and any other value, "DATETIME-BCD" included, uses BCD, so cType1 must be set before cValue is
 * read or any iValue is written. cValue packs boxes 1-2, 3-4 and 5-6 into words and joins them as
 * comma-separated decimal text, while iValue1, iValue2 and iValue3 each unpack one word into its
 * pair of boxes and gray any box whose decoded value is out of range. bSET turns editing of the
 * boxes and button on or off together, and bEN or cLanguage picks the label2 caption from TC2, TE2
 * and TB2, which must be assigned first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Meter
{
	public partial class itemDatetime : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The boxes are public, so callers can read or write them directly. InitializeComponent
		/// gives each one a Maximum of 99, which is the range the iValue setters check against.
		/// </summary>
		public System.Windows.Forms.NumericUpDown nudDate6;
		private System.Windows.Forms.Label label492;
		public System.Windows.Forms.NumericUpDown nudDate5;
		private System.Windows.Forms.Label label540;
		public System.Windows.Forms.NumericUpDown nudDate4;
		private System.Windows.Forms.Label label367;
		public System.Windows.Forms.NumericUpDown nudDate3;
		private System.Windows.Forms.Label label516;
		public System.Windows.Forms.NumericUpDown nudDate2;
		private System.Windows.Forms.Label label522;
		public System.Windows.Forms.NumericUpDown nudDate1;
		/// <summary>
		/// lblYear shows a fixed "20" to the left of box 1. After it come "-" between boxes 1-2 and
		/// 2-3, a label with no text between 3 and 4, and ":" between 4-5 and 5-6.
		/// </summary>
		private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// button1 sits at the right end of panel1. Its Enabled state is the value that bSET reads
        /// back.
        /// </summary>
        public System.Windows.Forms.Button button1;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// These hold the Chinese, English and Big5 captions for label2. Storing them does not
        /// change the label until bEN or cLanguage is set again.
        /// </summary>
        private String ctc2;
        private String cte2;
        private String ctb2;

        /// <summary>
        /// The bEN getter returns this. It starts false until bEN is assigned.
        /// </summary>
        private bool ben;//中英文按钮的字符选择
        private String lcLanguage;

        private bool bset;
        /// <summary>
        /// iAddress stores and returns this unchanged. Nothing in this control uses it for packing
        /// or display.
        /// </summary>
        private int iaddress;
        private String lcCode;//别名
        /// <summary>
        /// The cLen setter pads this on the left to at least two characters. Longer strings are
        /// kept as they are.
        /// </summary>
        private String lcLen;//字节长度
        private String lcJk;//继电器数据
        /// <summary>
        /// This stays null until cType1 is set. cValue and every iValue setter call Equals on it,
        /// so it must be set first.
        /// </summary>
        private String lcType1;//数据类型 DATETIME-BCD,DATETIME-HEX,DATETIME-DEC
        private String lccontroller_type;//仪表类型 True,False

        private int ivalue;
        private decimal dvalue;
        private decimal ddisprate;

		/// <summary>
		/// The constructor only builds the child controls. cType1 and the caption texts still have
		/// to be assigned before cValue, the iValue setters, bEN or cLanguage are used.
		/// </summary>
		public itemDatetime()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
        /// Clean up any resources being used.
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
			// base.Dispose also disposes the child controls that InitializeComponent added to
			// Controls and panel1.Controls.
			base.Dispose( disposing );
		}
		///////////////自定義函数///////////////////////////////
        /// <summary>
        /// 控制器類型：True，一代；False，二代
        /// </summary>
        public String controller_type
        {
            get
            {
                // This is stored and returned as given. Nothing in this control reads it.
                return lccontroller_type;
            }
            set
            {
                lccontroller_type = value;
            }
        }
        /// <summary>
        /// 名字宽
        /// </summary>
        public int W1
        {
            get
            {
                // All four parts dock left, in the order label1, label2, panel1, label8, so
                // widening one pushes every part to its right.
                return label1.Width;
            }
            set
            {
                label1.Width = value;
            }
        }
        /// <summary>
        /// 英文宽
        /// </summary>
        public int W2
        {
            get
            {
                return label2.Width;
            }
            set
            {
                label2.Width = value;
            }
        }
        /// <summary>
        /// 中文宽
        /// </summary>
        public int W8
        {
            get
            {
                return label8.Width;
            }
            set
            {
                label8.Width = value;
            }
        }
        /// <summary>
        /// 数字宽
        /// </summary>
        public int W9
        {
            get
            {
                // The boxes and button have fixed positions inside panel1, and the button ends at
                // x = 310. A width below that clips the button.
                return panel1.Width;
            }
            set
            {
                panel1.Width = value;
            }
        }
        /// <summary>
        /// 名字
        /// </summary>
        public String Text1
        {
            get
            {
                return label1.Text;
            }
            set
            {
                // This writes label1 directly. No language setting affects it.
                label1.Text = value;
            }
        }
        /// <summary>
        /// 英文
        /// </summary>
        public String Text2
        {
            get
            {
                return label2.Text;
            }
            set
            {
                // Text2 writes label2 directly, but the next bEN or cLanguage assignment
                // overwrites it with a stored caption.
                label2.Text = value;
            }
        }
        public String TC2
        {
            get
            {
                return ctc2;
            }
            set
            {
                // Changing this does not refresh label2 on its own. Set bEN or cLanguage again
                // afterwards.
                ctc2 = value;
            }
        }
        public String TE2
        {
            get
            {
                return cte2;
            }
            set
            {
                cte2 = value;
            }
        }
        public String TB2
        {
            get
            {
                return ctb2;
            }
            set
            {
                ctb2 = value;
            }
        }
        public bool bEN
        {
            get
            {
                return this.ben;
            }
            // true shows ctc2 and false shows cte2. This is the reverse of cLanguage, where
            // "English" selects cte2.
            set
            {
                ben = value;
                if (value)
                {
                    label2.Text = ctc2;
                }
                else
                {
                    label2.Text = cte2;
                }
            }
        }
        public String cLanguage
        {
            // Any value other than "English" or "Big5" falls back to the ctc2 caption. A null
            // value throws on Equals.
            set
            {
                lcLanguage = value;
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
        //*****************************************************************
        // Function Name   :  bSET
        // Description     :  設定儀表參數是否可以被修改
        public bool bSET
        {
            get
            {
                // The getter reads only button1. It reflects the boxes too only while all changes
                // go through this setter.
                return button1.Enabled;
            }
            // Each box is both disabled and made read-only, so it cannot be edited by typing or by
            // the spin arrows. The button follows the same flag.
            set
            {
                button1.Enabled = value;

                nudDate1.Enabled = value;
                nudDate2.Enabled = value;
                nudDate3.Enabled = value;
                nudDate4.Enabled = value;
                nudDate5.Enabled = value;
                nudDate6.Enabled = value;
                nudDate1.ReadOnly = !value;
                nudDate2.ReadOnly = !value;
                nudDate3.ReadOnly = !value;
                nudDate4.ReadOnly = !value;
                nudDate5.ReadOnly = !value;
                nudDate6.ReadOnly = !value;
            }
        }
        /// <summary>
        /// 輸出內存地址
        /// </summary>
        public int iAddress { get { return iaddress; } set { iaddress = value; } }
        /// <summary>
        /// 輸出寫儀表資料格式字串
        /// </summary>
        public String cValue
        {
            get
            {
                string sValue;//控件上输出字符串
                // The whole string is rebuilt from the live box values on every read, and reading
                // changes no state.
                sValue = "";
                string sL1;
                string sL2;
                string sL3;
                string sL4;
                string sL5;
                string sL6;
                sL1 = null;
                sL2 = null;
                sL3 = null;
                sL4 = null;
                sL5 = null;
                sL6 = null;
                int iWord1;
                int iWord2;
                int iWord3;

                // lcType1 must be set before this getter runs, because a null type throws here.
                if (this.lcType1.Equals("DATETIME-BCD"))
                {
                    // The padding keeps each field at two digits. Without it, 24 and 5 would join
                    // as "245", which is read as 0x245 = 581 instead of 0x2405.
                    sL1 = nudDate1.Value.ToString().PadLeft(2, '0');
                    sL2 = nudDate2.Value.ToString().PadLeft(2, '0');
                    // BCD packing: the two decimal fields are joined as text and read as hex, so
                    // 24 and 5 become "2405", which gives 0x2405 = 9221. This only works while
                    // each box holds 0..99.
                    iWord1 = Convert.ToInt32((sL1 + sL2), 16);
                    sL3 = nudDate3.Value.ToString().PadLeft(2, '0');
                    sL4 = nudDate4.Value.ToString().PadLeft(2, '0');
                    iWord2 = Convert.ToInt32((sL3 + sL4), 16);
                    sL5 = nudDate5.Value.ToString().PadLeft(2, '0');
                    sL6 = nudDate6.Value.ToString().PadLeft(2, '0');
                    iWord3 = Convert.ToInt32((sL5 + sL6), 16);
                }
                else if (this.lcType1.Equals("DATETIME-HEX"))
                {
                    // Binary packing: the first box is the high byte and the second the low byte,
                    // so 24 and 5 give 24*256+5 = 6149. Values above 255 in the first box spill
                    // past 16 bits.
                    iWord1 = Convert.ToInt32(nudDate1.Value) * 256 + Convert.ToInt32(nudDate2.Value);
                    // The same packing applies to boxes 3 and 4. For example, 12 and 31 give
                    // 12*256+31 = 3103.
                    iWord2 = Convert.ToInt32(nudDate3.Value) * 256 + Convert.ToInt32(nudDate4.Value);
                    iWord3 = Convert.ToInt32(nudDate5.Value) * 256 + Convert.ToInt32(nudDate6.Value);
                }
                else
                {
                    // Any type other than DATETIME-HEX is packed as BCD, the same as DATETIME-BCD.
                    sL1 = nudDate1.Value.ToString().PadLeft(2, '0');
                    sL2 = nudDate2.Value.ToString().PadLeft(2, '0');
                    iWord1 = Convert.ToInt32((sL1 + sL2), 16);
                    sL3 = nudDate3.Value.ToString().PadLeft(2, '0');
                    sL4 = nudDate4.Value.ToString().PadLeft(2, '0');
                    iWord2 = Convert.ToInt32((sL3 + sL4), 16);
                    sL5 = nudDate5.Value.ToString().PadLeft(2, '0');
                    sL6 = nudDate6.Value.ToString().PadLeft(2, '0');
                    iWord3 = Convert.ToInt32((sL5 + sL6), 16);
                }
                // The output is three register words in box order (1-2, 3-4, 5-6), as decimal text
                // joined by commas, for example "9221,4865,12544".
                sValue = iWord1.ToString() + "," + iWord2.ToString() + "," + iWord3.ToString();
                // The result has exactly three fields and no trailing comma.
                return sValue;
            }
        }
        /// <summary>
        /// 儀表資料
        /// </summary>
        public int iValue1
        {
            // iValue1, iValue2 and iValue3 each fill one pair of boxes from one 16-bit word and
            // mirror the packing used by cValue. Setting them before cType1 throws.
            set
            {
                decimal dHigh;
                dHigh = 0;
                decimal dLow;
                dLow = 0;
                int iHigh;
                int iLow;
            //方案 DATETIME-BCD 二進制 BCD 碼時間 
                iHigh = (int)Math.Floor((double)(value / 256));
                // A negative word gives negative bytes here, which fail the range check below.
                iLow = value % 256;
                if (lcType1.Equals("DATETIME-BCD"))
                {
                    //16->10
                    dHigh = (decimal)(Math.Floor((double)(iHigh / 16)) * 10 + iHigh % 16);
                    dLow = (decimal)(Math.Floor((double)(iLow / 16)) * 10 + iLow % 16);
                }
                else if (lcType1.Equals("DATETIME-HEX"))
                {
                    //16->10
                    dHigh = iHigh;
                    dLow = iLow;
                }
                else
                {
                    //16->10
                    dHigh = (decimal)(Math.Floor((double)(iHigh / 16)) * 10 + iHigh % 16);
                    dLow = (decimal)(Math.Floor((double)(iLow / 16)) * 10 + iLow % 16);
                }
                // A decoded value outside the box range is not shown. The box falls back to its
                // Minimum and turns gray, so a bad register is visible instead of throwing on
                // Value.
                if ((dHigh >= nudDate1.Minimum) && (dHigh <= nudDate1.Maximum))
                {
                    nudDate1.Value = dHigh;
                    // White marks a field that was decoded in range. Each setter resets the color,
                    // so a later good value clears the gray.
                    nudDate1.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    // Falling back to Minimum keeps the Value assignment inside the box's range,
                    // because setting an out-of-range Value on a NumericUpDown throws.
                    nudDate1.Value = nudDate1.Minimum;
                    nudDate1.BackColor = System.Drawing.Color.Gray;
                }
                if ((dLow >= nudDate2.Minimum) && (dLow <= nudDate2.Maximum))
                {
                    nudDate2.Value = dLow;
                    nudDate2.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    nudDate2.Value = nudDate2.Minimum;
                    nudDate2.BackColor = System.Drawing.Color.Gray;
                }
            }
        }
        /// <summary>
        /// 儀表資料
        /// </summary>
        public int iValue2
        {
            // This unpacks the second word of cValue into boxes 3 and 4, with the same type rules
            // and gray marking as iValue1.
            set
            {
                decimal dHigh;
                dHigh = 0;
                decimal dLow;
                dLow = 0;
                int iHigh;
                int iLow;
                iHigh = (int)Math.Floor((double)(value / 256));
                // This is the same split as iValue1, applied to the second word, which goes to
                // boxes 3 and 4.
                iLow = value % 256;
                if (lcType1.Equals("DATETIME-BCD"))
                {
                    //16->10
                    dHigh = (decimal)(Math.Floor((double)(iHigh / 16)) * 10 + iHigh % 16);
                    dLow = (decimal)(Math.Floor((double)(iLow / 16)) * 10 + iLow % 16);
                }
                else if (lcType1.Equals("DATETIME-HEX"))
                {
                    //16->10
                    dHigh = iHigh;
                    dLow = iLow;
                }
                else
                {
                    //double=decimal -> decimal
                    dHigh = (decimal)(Math.Floor((double)(iHigh / 16)) * 10 + iHigh % 16);
                    dLow = (decimal)(Math.Floor((double)(iLow / 16)) * 10 + iLow % 16);
                }
                // The range check uses the limits of boxes 3 and 4 themselves, so a different
                // Maximum on those boxes would change which values turn gray.
                if ((dHigh >= nudDate3.Minimum) && (dHigh <= nudDate3.Maximum))
                {
                    nudDate3.Value = dHigh;
                    nudDate3.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    nudDate3.Value = nudDate3.Minimum;
                    nudDate3.BackColor = System.Drawing.Color.Gray;
                }
                if ((dLow >= nudDate4.Minimum) && (dLow <= nudDate4.Maximum))
                {
                    nudDate4.Value = dLow;
                    nudDate4.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    nudDate4.Value = nudDate4.Minimum;
                    nudDate4.BackColor = System.Drawing.Color.Gray;
                }
            }
        }
        /// <summary>
        /// 儀表資料
        /// </summary>
        public int iValue3
        {
            // This unpacks the third word into boxes 5 and 6. For example, 0x3100 = 12544 decodes
            // to 31 and 0 in BCD mode.
            set
            {
                decimal dHigh;
                dHigh = 0;
                decimal dLow;
                dLow = 0;
                int iHigh;
                int iLow;
                iHigh = (int)Math.Floor((double)(value / 256));
                // This is the same split as iValue1, applied to the third word, which goes to
                // boxes 5 and 6.
                iLow = value % 256;
                // A null cType1 throws here before any box is touched.
                if (lcType1.Equals("DATETIME-BCD"))
                {
                    //16->10
                    dHigh = (decimal)(Math.Floor((double)(iHigh / 16)) * 10 + iHigh % 16);
                    dLow = (decimal)(Math.Floor((double)(iLow / 16)) * 10 + iLow % 16);
                }
                else if (lcType1.Equals("DATETIME-HEX"))
                {
                    //16->10
                    dHigh = iHigh;
                    dLow = iLow;
                }
                else
                {
                    //double=decimal -> decimal
                    dHigh = (decimal)(Math.Floor((double)(iHigh / 16)) * 10 + iHigh % 16);
                    dLow = (decimal)(Math.Floor((double)(iLow / 16)) * 10 + iLow % 16);
                }
                if ((dHigh >= nudDate5.Minimum) && (dHigh <= nudDate5.Maximum))
                {
                    nudDate5.Value = dHigh;
                    nudDate5.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    nudDate5.Value = nudDate5.Minimum;
                    nudDate5.BackColor = System.Drawing.Color.Gray;
                }
                if ((dLow >= nudDate6.Minimum) && (dLow <= nudDate6.Maximum))
                {
                    nudDate6.Value = dLow;
                    nudDate6.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    nudDate6.Value = nudDate6.Minimum;
                    nudDate6.BackColor = System.Drawing.Color.Gray;
                }
            }
        }
        /// <summary>
        /// 別名
        /// </summary>
        public String cCode
        {
            get
            {
                // This is stored and returned as given and has no effect on what the control
                // shows.
                return lcCode;
            }
            set
            {
                lcCode = value;
            }
        }
        /// <summary>
        /// 2010-12-09 添加数据项，继电器的数据项
        /// </summary>
        public String cJk
        {
            get
            {
                // This is stored and returned only. The packing and display code in this control
                // never reads it.
                return lcJk;
            }
            set
            {
                lcJk = value;
            }
        }
        public String cType1
        {
            get
            {
                return lcType1;
            }
            set
            {
                // The value is stored as is, and the comparisons in cValue and the iValue setters
                // are exact and case-sensitive. For example, "datetime-hex" does not match
                // DATETIME-HEX and is packed as BCD.
                lcType1 = value;
            }
        }
        public String cLen
        {
            get
            {
                // The getter returns the padded form, so a "4" that was set comes back as "04".
                return lcLen;
            }
            set
            {
                // Values are padded on the left to two characters, so "4" is stored as "04". A
                // null value throws here.
                lcLen = value.PadLeft(2, '0');
            }
        }
		///////////////End 自定义函数///////////////////////////
		#region Component Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.lblYear = new System.Windows.Forms.Label();
            this.nudDate1 = new itemNumeric();
            this.label492 = new System.Windows.Forms.Label();
            this.nudDate2 = new itemNumeric();
            this.label540 = new System.Windows.Forms.Label();
            this.nudDate3 = new itemNumeric();
            this.label367 = new System.Windows.Forms.Label();
            this.nudDate4 = new itemNumeric();
            this.label516 = new System.Windows.Forms.Label();
            this.nudDate5 = new itemNumeric();
            this.label522 = new System.Windows.Forms.Label();
            this.nudDate6 = new itemNumeric();
            this.panel1.Controls.Add(this.lblYear);
            this.panel1.Controls.Add(this.nudDate1);
            this.panel1.Controls.Add(this.label492);
            this.panel1.Controls.Add(this.nudDate2);
            this.panel1.Controls.Add(this.label540);
            this.panel1.Controls.Add(this.nudDate3);
            this.panel1.Controls.Add(this.label367);
            this.panel1.Controls.Add(this.nudDate4);
            this.panel1.Controls.Add(this.label516);
            this.panel1.Controls.Add(this.nudDate5);
            this.panel1.Controls.Add(this.label522);
            this.panel1.Controls.Add(this.nudDate6);
            this.panel1.Controls.Add(this.button1);
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 26);
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(158, 26);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(320, 26);
            this.label8.Dock = System.Windows.Forms.DockStyle.Left;
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 26);
            this.lblYear.Location = new System.Drawing.Point(0, 4);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(16, 16);
            this.lblYear.Text = "20";
            this.nudDate1.Location = new System.Drawing.Point(16, 2);
            this.nudDate1.Maximum = new decimal(99);
            this.nudDate1.Name = "nudDate1";
            this.nudDate1.Size = new System.Drawing.Size(36, 20);
            this.label492.Location = new System.Drawing.Point(52, 4);
            this.label492.Name = "label492";
            this.label492.Size = new System.Drawing.Size(8, 16);
            this.label492.Text = "-";
            this.nudDate2.Location = new System.Drawing.Point(60, 2);
            this.nudDate2.Maximum = new decimal(99);
            this.nudDate2.Name = "nudDate2";
            this.nudDate2.Size = new System.Drawing.Size(36, 20);
            this.label540.Location = new System.Drawing.Point(96, 4);
            this.label540.Name = "label540";
            this.label540.Size = new System.Drawing.Size(8, 16);
            this.label540.Text = "-";
            this.nudDate3.Location = new System.Drawing.Point(104, 2);
            this.nudDate3.Maximum = new decimal(99);
            this.nudDate3.Name = "nudDate3";
            this.nudDate3.Size = new System.Drawing.Size(36, 20);
            this.label367.Location = new System.Drawing.Point(140, 4);
            this.label367.Name = "label367";
            this.label367.Size = new System.Drawing.Size(8, 16);
            this.nudDate4.Location = new System.Drawing.Point(148, 2);
            this.nudDate4.Maximum = new decimal(99);
            this.nudDate4.Name = "nudDate4";
            this.nudDate4.Size = new System.Drawing.Size(36, 20);
            this.label516.Location = new System.Drawing.Point(184, 4);
            this.label516.Name = "label516";
            this.label516.Size = new System.Drawing.Size(8, 16);
            this.label516.Text = ":";
            this.nudDate5.Location = new System.Drawing.Point(192, 2);
            this.nudDate5.Maximum = new decimal(99);
            this.nudDate5.Name = "nudDate5";
            this.nudDate5.Size = new System.Drawing.Size(36, 20);
            this.label522.Location = new System.Drawing.Point(228, 4);
            this.label522.Name = "label522";
            this.label522.Size = new System.Drawing.Size(8, 16);
            this.label522.Text = ":";
            this.nudDate6.Location = new System.Drawing.Point(236, 2);
            this.nudDate6.Maximum = new decimal(99);
            this.nudDate6.Name = "nudDate6";
            this.nudDate6.Size = new System.Drawing.Size(36, 20);
            this.button1.Location = new System.Drawing.Point(276, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(34, 24);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "itemDatetime";
            this.Size = new System.Drawing.Size(700, 26);
            this.Load += new System.EventHandler(this.itemDatetime_Load);
        }

        private void button1_Click(object sender, System.EventArgs e)
        {

        }

        private void itemDatetime_Load(object sender, System.EventArgs e)
        {

        }

        #endregion
	}
}
