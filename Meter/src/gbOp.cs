using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Meter
{
	public partial class gbOp : System.Windows.Forms.UserControl, gbBase
	{
		/// <summary>
		/// Frame that docks to fill the control; cLanguage puts the meter name from setpb into its
		/// caption.
		/// </summary>
		public System.Windows.Forms.GroupBox groupBox1;
		public dsSys dsSys1;
		public opMeter oMeter1;
		public System.Windows.Forms.TextBox textBox1;
		public System.Windows.Forms.NumericUpDown numericUpDown4;
		public System.Windows.Forms.NumericUpDown numericUpDown3;
		public System.Windows.Forms.Label label4;
		public System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label lblUnit;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Each of the four label groups holds one name in three languages (Gb, Big, En); cLanguage
		/// reads only groups 3 and 4, and setmeter fills them.
		/// </summary>
		string lcGbLabel1;
		string lcBigLabel1;
		string lcEnLabel1;

		string lcGbLabel2;
		string lcBigLabel2;
		string lcEnLabel2;

		string lcGbLabel3;
		string lcBigLabel3;
		string lcEnLabel3;

		string lcGbLabel4;
		string lcBigLabel4;
		string lcEnLabel4;

		/// <summary>
		/// Meter names in three languages, read by setpb from the dtMeter row and shown by
		/// cLanguage as the frame caption.
		/// </summary>
		string lcTextCn;
		string lcTextEn;
		string lcTextBig;

		/// <summary>
		/// Display limits for the main reading, set by setmeter case 0; readdata shows "---"
		/// outside ldMin..ldMax and "OPEN" when the reading equals ldInval.
		/// </summary>
		decimal ldMax;
		decimal ldMin;
		decimal ldInval;
		/// <summary>
		/// First half of every lookup key into dtMeter and dtAdr; it must be set before cMeterId,
		/// or setpb and readdata search with a null key part.
		/// </summary>
		string lccontroller_type;
		string lcLanguage;
		string lcMeterId;
		string lcMeterType;
		/// <summary>
		/// Address code of the main reading, and the row key readdata uses for the live value.
		/// </summary>
		string lcValue;
		/// <summary>
		/// lcAlarm3 and lcAlarm4 are the address codes of the two setpoints shown in numericUpDown3
		/// and numericUpDown4.
		/// </summary>
		string lcAlarm1;
		string lcAlarm2;
		string lcAlarm3;
		string lcAlarm4;

		/// <summary>
		/// Digits after the decimal point when readdata formats the reading; until setmeter finds
		/// an iPoint it stays 0, so "F0" gives whole numbers.
		/// </summary>
		int liDecimalPlaces;

		string cCompany;

		/// <summary>
		/// The default company string is stored before the child controls exist; gbOp_Load later
		/// copies it to the meter.
		/// </summary>
		public gbOp()
		{
			cCompany = "Torledor";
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
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.oMeter1 = new opMeter();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.lblUnit = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.numericUpDown3 = new itemNumeric();
			this.label4 = new System.Windows.Forms.Label();
			this.numericUpDown4 = new itemNumeric();
			this.groupBox1.Controls.Add(this.oMeter1);
			this.groupBox1.Controls.Add(this.textBox1);
			this.groupBox1.Controls.Add(this.lblUnit);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.numericUpDown3);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.numericUpDown4);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Name = "groupBox1";
			this.oMeter1.Location = new System.Drawing.Point(8, 20);
			this.oMeter1.Name = "oMeter1";
			this.textBox1.Location = new System.Drawing.Point(24, 143);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(54, 20);
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			this.lblUnit.Location = new System.Drawing.Point(80, 145);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(40, 16);
			this.label3.Location = new System.Drawing.Point(124, 20);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(70, 16);
			this.numericUpDown3.Location = new System.Drawing.Point(124, 38);
			this.numericUpDown3.Name = "numericUpDown3";
			this.numericUpDown3.Size = new System.Drawing.Size(70, 20);
			this.numericUpDown3.ValueChanged += new System.EventHandler(this.numericUpDown3_ValueChanged);
			this.label4.Location = new System.Drawing.Point(124, 70);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(70, 16);
			this.numericUpDown4.Location = new System.Drawing.Point(124, 88);
			this.numericUpDown4.Name = "numericUpDown4";
			this.numericUpDown4.Size = new System.Drawing.Size(70, 20);
			this.numericUpDown4.ValueChanged += new System.EventHandler(this.numericUpDown4_ValueChanged);
			this.Controls.Add(this.groupBox1);
			this.Name = "gbOp";
			this.Size = new System.Drawing.Size(200, 170);
			this.Load += new System.EventHandler(this.gbOp_Load);
			this.Resize += new System.EventHandler(this.gbOp_Resize);
		}

		public string Company
		{
			set
			{
				cCompany = value;
				// Unlike the Load handler, this setter pushes the value to the meter at once.
				oMeter1.Company = value;
			}

			get
			{
				return cCompany;
			}
		}

		public string controller_type
		{
			set
			{
				lccontroller_type = value;
			}
		}

		/// <summary>
		/// Setting this runs the whole configuration through setpb, so controller_type and dsSys1
		/// must already be assigned.
		/// </summary>
		public string cMeterId
		{ 
			set
			{
				lcMeterId = value;
				setpb(value);
			}

			get
			{
				return lcMeterId;
			}
		}

		public string cMeterType
		{
			get
			{
				return lcMeterType;
			}
		}
		/// <summary>
		/// The colours chosen here are the same ones readdata restores when a setpoint or the
		/// reading is back in range.
		/// </summary>
		public bool Highlight
		{ 
			set
			{
				oMeter1.Highlight = value;
				if(value)
				{
					textBox1.BackColor = Color.Blue;
					textBox1.ForeColor = Color.White;
					numericUpDown3.BackColor = Color.White;
					numericUpDown4.BackColor = Color.White;
					numericUpDown3.ForeColor = Color.FromArgb(192,192,0);
					numericUpDown4.ForeColor = Color.Magenta;
				}
				else
				{
					textBox1.BackColor = Color.Black;
					textBox1.ForeColor = Color.White;
					numericUpDown3.BackColor = Color.Black;
					numericUpDown4.BackColor = Color.Black;
					numericUpDown3.ForeColor = Color.White;
					numericUpDown4.ForeColor = Color.White;
				}

			}

			get
			{
				return oMeter1.Highlight;
			}

		}

		/// <summary>
		/// The label texts come from fields filled during cMeterId, so set this afterwards. Any
		/// value other than "English" or "Big5" selects the Gb texts, and a null value throws on
		/// Equals.
		/// </summary>
		public string cLanguage
		{
			set
			{
				lcLanguage = value;
				if(value.Equals("English"))
				{
					label3.Text = lcEnLabel3;
					label4.Text = lcEnLabel4;
					groupBox1.Text = lcTextEn;
				}
				else if(value.Equals("Big5"))
				{
					label3.Text = lcBigLabel3;
					label4.Text = lcBigLabel4;
					groupBox1.Text = lcTextBig;
				}
				else
				{
					label3.Text = lcGbLabel3;
					label4.Text = lcGbLabel4;
					groupBox1.Text = lcTextCn;
				}

			}
		}

		/// <summary>
		/// Enabled and ReadOnly are toggled together, so a disabled box is also read-only.
		/// </summary>
		public bool Edit
		{
			set
			{
				numericUpDown3.Enabled = value;
				numericUpDown3.ReadOnly = !value;
				numericUpDown4.Enabled = value;
				numericUpDown4.ReadOnly = !value;
			}
		}
		/// <summary>
		/// The meter starts with whatever the two setpoint boxes hold at load time; readdata
		/// overwrites these on each poll.
		/// </summary>
		private void gbOp_Load(object sender, System.EventArgs e)
		{
			oMeter1.pAlarmMin = numericUpDown3.Value;
			oMeter1.AlarmMin = numericUpDown4.Value;

			oMeter1.Company = cCompany;
		}
		/// <summary>
		/// Each change of the shown reading or of a setpoint redraws the meter, so readdata's
		/// writes cause refreshes without any explicit call.
		/// </summary>
		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
			oMeter1.Refresh();
		}

		private void numericUpDown3_ValueChanged(object sender, System.EventArgs e)
		{
			oMeter1.Refresh();
		}

		private void numericUpDown4_ValueChanged(object sender, System.EventArgs e)
		{
			oMeter1.Refresh();
		}

		/// <summary>
		/// Looks up the meter row by (controller_type, meter id). It takes its names and type,
		/// scale limits and address codes, then calls setmeter once per code to read that address's
		/// own settings. An unknown id leaves every field as it was.
		/// </summary>
		private void setpb(string cmeterid)
		{
			DataRow dr;
			object[] keyValues = null;
			dr = null;

			keyValues = new object[2];
			keyValues[0] = this.lccontroller_type;
			keyValues[1] = cmeterid;
			dr = this.dsSys1.dtMeter.Rows.Find(keyValues);
			if(dr != null)
			{
				if(dr["cNameCn"] != null)
				{
					lcTextCn =  Convert.ToString(dr["cNameCn"]);
				}
				else
				{
					lcTextCn = "";
				}

				if(dr["cNameEn"] != null)
				{
					lcTextEn =  Convert.ToString(dr["cNameEn"]);
				}
				else
				{
					lcTextEn = "";
				}

				if(dr["cNameBig"] != null)
				{
					lcTextBig =  Convert.ToString(dr["cNameBig"]);
				}
				else
				{
					lcTextBig = "";
				}

				if(dr["cMeterType"] != null)
				{
					lcMeterType =  Convert.ToString(dr["cMeterType"]);
				}
				else
				{
					lcMeterType = "";
				}

				if(dr["dMaxLc"] != (System.DBNull.Value))
				{
					decimal ldMaxLc;
					ldMaxLc = 0;
					// A stored zero is treated like no value: MaxLc is only passed on when the
					// column holds a non-zero number. dMinLc below follows the same rule.
					if(ldMaxLc != Convert.ToDecimal(dr["dMaxLc"]))
					{
						ldMaxLc = Convert.ToDecimal(dr["dMaxLc"]);
						oMeter1.MaxLc = ldMaxLc;
					}
				}

				if(dr["dMinLc"] != (System.DBNull.Value))
				{
					decimal ldMinLc;
					ldMinLc = 0;
					if(ldMinLc != Convert.ToDecimal(dr["dMinLc"]))
					{
						ldMinLc = Convert.ToDecimal(dr["dMinLc"]);
						oMeter1.MinLc = ldMinLc;
					}
				}

				if(dr["cValue"] != null)
				{
					lcValue =  Convert.ToString(dr["cValue"]);
					setmeter(lcValue,0);
				}

				// Cleared first so the cAlarm1 fallback below sees an empty code. Otherwise a code
				// from an earlier meter would block it.
				lcAlarm3 = "";
				if(dr["cAlarm3"] != null)
				{
					lcAlarm3 =  Convert.ToString(dr["cAlarm3"]);
					setmeter(lcAlarm3,3);
				}
				// When cAlarm3 is blank, cAlarm1 is used as the address of the first setpoint
				// instead.
				if(dr["cAlarm1"] != null && lcAlarm3.Trim().Length == 0)
				{
					lcAlarm3 =  Convert.ToString(dr["cAlarm1"]);
					setmeter(lcAlarm3,3);
				}

				if(dr["cAlarm4"] != null)
				{
					lcAlarm4 =  Convert.ToString(dr["cAlarm4"]);
					setmeter(lcAlarm4,4);
				}

			}

		}

		/// <summary>
		/// Reads the dtAdr row for one address code. Mode n picks what the row configures: 0 sets
		/// the main reading (unit, limits, invalid marker, decimals), while 3 and 4 set the names
		/// and input range of the matching setpoint box. Other values of n, or a missing row,
		/// change nothing.
		/// </summary>
		private void setmeter(string lcCode,int n)
		{
			DataRow dr;
			object[] keyValues = null;
			dr = null;

			keyValues = new object[2];
			keyValues[0] = this.lccontroller_type;
			keyValues[1] = lcCode;
			dr = this.dsSys1.dtAdr.Rows.Find(keyValues);
			if(dr != null)
			{
				switch(n)
				{
					case 0:
						if(dr["cUnit"] != null)
						{
							string lcUnit = Convert.ToString(dr["cUnit"]);
							oMeter1.Unit = lcUnit;
							lblUnit.Text = lcUnit;
						}

						if(dr["dMax"] != (System.DBNull.Value))
						{
							decimal dMax;
							dMax = 0;
							if(dMax != Convert.ToDecimal(dr["dMax"]))
							{
								dMax = Convert.ToDecimal(dr["dMax"]);
								this.ldMax = dMax;
							}
							else
							{
								ldMax = 99999;
							}
						}
						else
						{
							// With no (or a zero) dMax or dInvalidation in the table, 99999 is
							// used as the limit and as the open marker.
							ldMax = 99999;
						}

						// A missing minimum means readings below 0 show as "---".
						if(dr["dMin"] != (System.DBNull.Value))
						{
							ldMin = Convert.ToDecimal(dr["dMin"]);
						}
						else
						{
							ldMin = 0;
						}

						if(dr["dInvalidation"] != (System.DBNull.Value))
						{
							decimal dInval;
							dInval = 0;
							if(dInval != Convert.ToDecimal(dr["dInvalidation"]))
							{
								dInval = Convert.ToDecimal(dr["dInvalidation"]);
								this.ldInval = dInval;
							}
							else
							{
								ldInval = 99999;
							}
						}
						else
						{
							ldInval = 99999;
						}

						if(dr["iPoint"] != (System.DBNull.Value))
						{
							liDecimalPlaces = Convert.ToInt32(dr["iPoint"]);
						}

						break;
					case 3:
						if(dr["cNameCn"] != null)
						{
							lcGbLabel3 = Convert.ToString(dr["cNameCn"]);
						}
						else
						{
							lcGbLabel3 = "";
						}

						if(dr["cNameBig"] != null)
							{
								lcBigLabel3 = Convert.ToString(dr["cNameBig"]);
							}
						else
						{
							lcBigLabel3 = "";
						}

						if(dr["cNameEn"] != null)
						{
							lcEnLabel3 = Convert.ToString(dr["cNameEn"]);
						}
						else
						{
							lcEnLabel3 = "";
						}

						if(dr["dMax"] != (System.DBNull.Value))
						{
							decimal dMax;
							dMax = 0;
							if(dMax != Convert.ToDecimal(dr["dMax"]))
							{
								dMax = Convert.ToDecimal(dr["dMax"]);
								// A zero dMax keeps the box's current Maximum, while dMin is
								// applied even when zero.
								numericUpDown3.Maximum = dMax;
							}
						}

						if(dr["dMin"] != (System.DBNull.Value))
						{
							numericUpDown3.Minimum = Convert.ToDecimal(dr["dMin"]);
						}

						if(dr["iPoint"] != (System.DBNull.Value))
						{
							int iPoint;
							iPoint = Convert.ToInt32(dr["iPoint"]);
							numericUpDown3.DecimalPlaces = iPoint;
							// The step follows the decimal places. For example, iPoint 2 gives 1 /
							// 10^2, so the box steps by 0.01.
							numericUpDown3.Increment = (decimal)(1 / (Math.Pow(10,iPoint)));
						}

						break;
					case 4:
						if(dr["cNameCn"] != null)
						{
							lcGbLabel4 = Convert.ToString(dr["cNameCn"]);
						}
						else
						{
							lcGbLabel4 = "";
						}

						if(dr["cNameBig"] != null)
						{
							lcBigLabel4 = Convert.ToString(dr["cNameBig"]);
						}
						else
						{
							lcBigLabel4 = "";
						}

						if(dr["cNameEn"] != null)
						{
							lcEnLabel4 = Convert.ToString(dr["cNameEn"]);
						}
						else
						{
							lcEnLabel4 = "";
						}

						if(dr["dMax"] != (System.DBNull.Value))
						{
							decimal dMax;
							dMax = 0;
							if(dMax != Convert.ToDecimal(dr["dMax"]))
							{
								dMax = Convert.ToDecimal(dr["dMax"]);
								numericUpDown4.Maximum = dMax;
							}
						}

						if(dr["dMin"] != (System.DBNull.Value))
						{
							numericUpDown4.Minimum = Convert.ToDecimal(dr["dMin"]);
						}

						if(dr["iPoint"] != (System.DBNull.Value))
						{
							int iPoint;
							iPoint = Convert.ToInt32(dr["iPoint"]);
							numericUpDown4.DecimalPlaces = iPoint;
							numericUpDown4.Increment = (decimal)(1 / (Math.Pow(10,iPoint)));
						}

						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Polls the current values from dtAdr for the main reading and both setpoints, and shows
		/// them in the text box, the setpoint boxes and the meter. It assumes setpb has already
		/// stored the address codes and limits.
		/// </summary>
		public void readdata()
		{
			object[] keyValues = null;
			string sValue;
			DataRow dr3,dr4;
			DataRow dr = null;

			sValue = null;
			dr3 = null;
			dr4 = null;

			keyValues = new object[2];

			keyValues[0] = this.lccontroller_type;
			keyValues[1] = lcValue;
			dr = this.dsSys1.dtAdr.Rows.Find(keyValues);

			if(dr != null)
			{
				if(dr["dValue"] != (System.DBNull.Value))
				{
					decimal dValue;
					dValue = Convert.ToDecimal(dr["dValue"]);
					// For example, dValue 23.456 with liDecimalPlaces 1 gives "23.5".
					sValue = dValue.ToString("F" + liDecimalPlaces);

					textBox1.BackColor = Highlight ? Color.Blue : Color.Black;
					textBox1.ForeColor = Color.White;


					// With the default limits 0 and 99999, a value of -1 shows "---" on a gray
					// box.
					if(dValue < ldMin  | dValue > ldMax)
					{
						sValue = "---";
						textBox1.BackColor = Color.Gray;
					}

					// This check runs after the range check, so "OPEN" replaces "---" in the text.
					// The gray background can still remain.
					if(dValue == ldInval)
					{
						sValue = "OPEN";
					}

					oMeter1.Value = sValue;
					this.textBox1.Text = sValue;
				}

			}

			keyValues[1] = lcAlarm3;
			dr3 = this.dsSys1.dtAdr.Rows.Find(keyValues);

			if(dr3 != null)
			{
				if(dr3["dValue"] != (System.DBNull.Value))
				{
					decimal dminvalue;
					dminvalue = Convert.ToDecimal(dr3["dValue"]);
					// NumericUpDown throws when Value is set outside Minimum..Maximum, so the
					// polled setpoint is clamped first. Gray marks a clamped value.
					if(dminvalue < numericUpDown3.Minimum)
					{
						numericUpDown3.Value = numericUpDown3.Minimum;
						numericUpDown3.BackColor = System.Drawing.Color.Gray;
					}
					else
					{
						if(dminvalue > numericUpDown3.Maximum)
						{
							numericUpDown3.Value = numericUpDown3.Maximum;
							numericUpDown3.BackColor = System.Drawing.Color.Gray;
						}
						else
						{
							numericUpDown3.Value = dminvalue;
							numericUpDown3.BackColor = Highlight ? System.Drawing.Color.White : System.Drawing.Color.Black;
						}
					}

					// The meter gets the clamped box value, not the raw one from the table.
					oMeter1.pAlarmMin = numericUpDown3.Value;
				}
			}

			keyValues[1] = lcAlarm4;
			dr4 = this.dsSys1.dtAdr.Rows.Find(keyValues);

			if(dr4 != null)
			{
				if(dr4["dValue"] != (System.DBNull.Value))
				{
					decimal dminvalue;
					dminvalue = Convert.ToDecimal(dr4["dValue"]);
					if(dminvalue < numericUpDown4.Minimum)
					{
						numericUpDown4.Value = numericUpDown4.Minimum;
						numericUpDown4.BackColor = System.Drawing.Color.Gray;
					}
					else
					{
						if(dminvalue > numericUpDown4.Maximum)
						{
							numericUpDown4.Value = numericUpDown4.Maximum;
							numericUpDown4.BackColor = System.Drawing.Color.Gray;
						}
						else
						{
							numericUpDown4.Value = dminvalue;
							numericUpDown4.BackColor = Highlight ? System.Drawing.Color.White : System.Drawing.Color.Black;
						}
					}


					oMeter1.AlarmMin = numericUpDown4.Value;
				}
			}
		}

		/// <summary>
		/// Controls taller than 190 pixels move the reading box and its unit label 10 pixels lower.
		/// </summary>
		private void gbOp_Resize(object sender, System.EventArgs e)
		{
			if(this.Height > 190)
			{
				textBox1.Location = new System.Drawing.Point(24,153);
				lblUnit.Location = new System.Drawing.Point(80,155);
			}
			else
			{
				textBox1.Location = new System.Drawing.Point(24,143);
				lblUnit.Location = new System.Drawing.Point(80,145);
			}
		}
	}

	public partial class tMeter : PictureBox
	{
		private System.ComponentModel.Container components = null;

		string cValue;
		string cUnit;
		decimal dAlarmMax;
		decimal dpAlarmMax;
		bool bHighlight;

		int xwidth;
		int yheight;

		Graphics g;

		public tMeter()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Double buffering with user painting keeps the redrawn column from flickering.
			this.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint,true);
			this.UpdateStyles();

			initdata();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(tMeter));
			this.Image = ((System.Drawing.Image)(resources.GetObject("$this.Image")));
		}
		#endregion
		/// <summary>
		/// Defaults before any value arrives: a zero reading draws an empty column at the bulb.
		/// </summary>
		private void initdata()
		{
			cValue = "0.00";
			bHighlight = true;
			cUnit = "℃";
		}

		public string Unit
		{ 
			set
			{
				this.cUnit = value;
			}

			get
			{
				return this.cUnit;
			}
		}
		/// <summary>
		/// The empty string and the markers "OPEN" and "---" are stored as "0", so wtpaint can
		/// still convert the value to a number. A null value throws on Length.
		/// </summary>
		public string  Value
		{ 
			set
			{
				cValue = value;
				if(cValue.Length == 0 || cValue.Equals("OPEN") || cValue.Equals("---"))
				{
					cValue = "0";
				}
			}

			get
			{
				return cValue;
			}

		}

		/// <summary>
		/// AlarmMax and pAlarmMax give the heights of the magenta and the olive setpoint lines
		/// drawn by wtpaint.
		/// </summary>
		public decimal AlarmMax
		{
			get
			{
				return dAlarmMax;
			}
			set
			{
				dAlarmMax = value;
			}
		}

		public decimal  pAlarmMax
		{
			get
			{
				return dpAlarmMax;
			}
			set
			{
				dpAlarmMax = value;
			}
		}

		public bool Highlight
		{ 
			set
			{
				bHighlight = value;
			}
			get
			{
				return bHighlight;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			// The Graphics object is kept in a field only for wtpaint during this paint call, and
			// zero-sized controls skip drawing.
			g = e.Graphics; 
			if(this.Width > 0 && this.Height > 0)
			{
				wtpaint();
			}
		}

		/// <summary>
		/// Draws the column and the two setpoint marks on the scale of gbT_Paint: a value v sits
		/// at y = 130 - v, one pixel a degree.
		/// </summary>
		private void wtpaint()
		{
			Brush brush;
			Pen alarmpen;
			Pen palarmpen;
			int y;
			xwidth = this.Width;
			yheight = this.Height;
			if(bHighlight)
			{
				brush = new SolidBrush(Color.Red);
				alarmpen = new Pen(Color.Magenta,2);
				palarmpen = new Pen(Color.FromArgb(192,192,0),2);
			}
			else
			{
				brush = new SolidBrush(Color.Gray);
				alarmpen = new Pen(Color.Gray,2);
				palarmpen = new Pen(Color.Silver,2);
			}
			// Convert.ToInt32 rounds to the nearest whole number, with halves going to the even
			// one. For example, "25.4" becomes 25, so y = 105 and the column runs 25 pixels down
			// to y = 130.
			y = 130 - Convert.ToInt32(Convert.ToDecimal(cValue));
			g.FillRectangle(brush,xwidth / 2 - 3,y,6,130 - y);
			// The 14-pixel bulb spans y 126 to 140, centred under the 6-pixel column.
			g.FillEllipse(brush,xwidth / 2 - 7,126,14,14);
			y = 130 - Convert.ToInt32(dAlarmMax);
			g.DrawLine(alarmpen,0,y,xwidth,y);
			y = 130 - Convert.ToInt32(dpAlarmMax);
			g.DrawLine(palarmpen,0,y,xwidth,y);
			// The unit text is drawn at the top left corner with the same brush as the column, so
			// it greys out with it.
			g.DrawString(cUnit,new Font("Arial",7),brush,0,0);
		}
	}
}
