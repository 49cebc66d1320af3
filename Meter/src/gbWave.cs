/*
 * Shows one meter reading as a dial (oMeter1) with a read-only value box, a unit label, an item
 * list and scale texts on the left strip. frmdata must be assigned first, since every lookup goes
 * through its dssys tables and controller_type. Setting cMeterId runs setpb, which finds the meter
 * row, applies the scale limits and stores the value and alarm codes; setmeter then takes the
 * unit, valid range, invalid marker and decimal places from the address table. readdata must run
 * after that, because it reads the current value through the stored lcValue and uses those limits
 * to format, clamp and draw it.
 */
namespace Meter
{
	using System;
	using System.Drawing;
	using System.Resources;
	using System.Windows.Forms;
	using System.Data;

	public class gbWave : System.Windows.Forms.UserControl
	{
		///	<summary>Required designer variable.</summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Panel panel2;
		public System.Windows.Forms.Label lblM;
		/// <summary>
		/// Source of every table, key and helper used here; setpb returns silently while it is
		/// null, and the other lookups use it directly.
		/// </summary>
		public frmData frmdata;
		public eWave oMeter1;
		public System.Windows.Forms.Label lblUnit;
		public System.Windows.Forms.ComboBox comboBox1;
		public System.Windows.Forms.TextBox textBox2;
		public System.Windows.Forms.TextBox textBox3;
		private string lcTextCn;
		private string lcTextEn;
		private string lcTextBig;
		/// <summary>
		/// ldMin and ldMax form the valid range for readdata; ldInval marks a reading shown as
		/// OPEN. All three come from setmeter.
		/// </summary>
		private decimal ldValue;
		private decimal ldMax;
		private decimal ldMin;
		private decimal ldInval;
		private decimal ldMaxLc;
		private decimal ldMinLc;
		private string lccontroller_type;
		private string lcLanguage;
		private string lcMeterId;
		private string lcMeterType;
		private string lcValue;
		private string lcAlarm1;
		private string lcAlarm2;
		private string lcAlarm3;
		private string lcAlarm4;
		private int liDecimalPlaces;

		public gbWave()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblUnit = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.lblM = new System.Windows.Forms.Label();
			this.oMeter1 = new eWave();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblUnit);
			this.panel1.Controls.Add(this.textBox1);
			this.panel1.Controls.Add(this.comboBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.DockPadding.Left = 27;
			this.panel1.DockPadding.Top = 3;
			this.panel1.Location = new System.Drawing.Point(0, 179);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(332, 29);
			this.panel1.TabIndex = 0;
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			// 
			// lblUnit
			// 
			this.lblUnit.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblUnit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUnit.ForeColor = System.Drawing.Color.SeaGreen;
			this.lblUnit.Location = new System.Drawing.Point(215, 3);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(46, 26);
			this.lblUnit.TabIndex = 2;
			this.lblUnit.Text = "kWh";
			this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.Color.Black;
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBox1.Font = new System.Drawing.Font("Arial", 10.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox1.ForeColor = System.Drawing.Color.White;
			this.textBox1.Location = new System.Drawing.Point(157, 3);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(58, 23);
			this.textBox1.TabIndex = 1;
			this.textBox1.Text = "0";
			this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// comboBox1
			// 
			this.comboBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboBox1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox1.ForeColor = System.Drawing.Color.Blue;
			this.comboBox1.Location = new System.Drawing.Point(27, 3);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.comboBox1.Size = new System.Drawing.Size(130, 22);
			this.comboBox1.TabIndex = 3;
			this.comboBox1.Text = "发电A相有功功率";
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.textBox3);
			this.panel2.Controls.Add(this.textBox2);
			this.panel2.Controls.Add(this.lblM);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.DockPadding.Top = 5;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(27, 179);
			this.panel2.TabIndex = 1;
			// 
			// textBox3
			// 
			this.textBox3.BackColor = System.Drawing.Color.Silver;
			this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox3.Dock = System.Windows.Forms.DockStyle.Top;
			this.textBox3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox3.ForeColor = System.Drawing.Color.Black;
			this.textBox3.Location = new System.Drawing.Point(0, 5);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(27, 13);
			this.textBox3.TabIndex = 7;
			this.textBox3.Text = "180";
			this.textBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBox2
			// 
			this.textBox2.BackColor = System.Drawing.Color.Silver;
			this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.textBox2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox2.ForeColor = System.Drawing.Color.Black;
			this.textBox2.Location = new System.Drawing.Point(0, 166);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(27, 13);
			this.textBox2.TabIndex = 6;
			this.textBox2.Text = "180";
			this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblM
			// 
			this.lblM.BackColor = System.Drawing.Color.Transparent;
			this.lblM.ForeColor = System.Drawing.Color.Green;
			this.lblM.Location = new System.Drawing.Point(0, 80);
			this.lblM.Name = "lblM";
			this.lblM.Size = new System.Drawing.Size(35, 14);
			this.lblM.TabIndex = 5;
			this.lblM.Text = "4500";
			this.lblM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// oMeter1
			// 
			this.oMeter1.AlarmMax = new decimal(new int[] {
															  100,
															  0,
															  0,
															  0});
			this.oMeter1.AlarmMin = new decimal(new int[] {
															  0,
															  0,
															  0,
															  0});
			this.oMeter1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.oMeter1.Location = new System.Drawing.Point(27, 0);
			this.oMeter1.MaxLc = new decimal(new int[] {
														   100,
														   0,
														   0,
														   0});
			this.oMeter1.MinLc = new decimal(new int[] {
														   0,
														   0,
														   0,
														   0});
			this.oMeter1.Name = "oMeter1";
			this.oMeter1.pAlarmMax = new decimal(new int[] {
															   100,
															   0,
															   0,
															   0});
			this.oMeter1.pAlarmMin = new decimal(new int[] {
															   0,
															   0,
															   0,
															   0});
			this.oMeter1.Size = new System.Drawing.Size(305, 179);
			this.oMeter1.TabIndex = 2;
			this.oMeter1.Value = new decimal(new int[] {
														   0,
														   0,
														   0,
														   0});
			this.oMeter1.VH = new decimal(new int[] {
														100,
														0,
														0,
														0});
			this.oMeter1.VL = new decimal(new int[] {
														0,
														0,
														0,
														0});
			// 
			// gbWave
			// 
			this.BackColor = System.Drawing.Color.Silver;
			this.Controls.Add(this.oMeter1);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "gbWave";
			this.Size = new System.Drawing.Size(332, 208);
			this.Resize += new System.EventHandler(this.gbWave_Resize);
			this.Load += new System.EventHandler(this.gbWave_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.gbWave_Paint);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Assigning the id reloads names, scale, unit, range and alarm codes through setpb.
		/// </summary>
		public string cMeterId
		{
			get
			{
				return lcMeterId;
			}
			set
			{
				lcMeterId = value;
				this.setpb(value);
			}
		}

		public string cLanguage
		{
			set
			{
				lcLanguage = value;
				setlanguage(value);
			}
		}

		public bool Highlight
		{
			set
			{
				oMeter1.Highlight = value;
				// readdata sets textBox1 back to blue or gray on each read, so this color lasts
				// only until the next read.
				textBox1.BackColor = value == true ? Color.Blue : Color.Black;
				textBox1.ForeColor = value == true ? Color.White : Color.White;
			}
		}

		public string cMeterType
		{
			get
			{
				return lcMeterType;
			}
		}

		private void gbWave_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// getWaveItemArray must run first so aceItemName is filled. The combo's index i then
		/// stands for aceItem[i] in comboBox1_SelectedIndexChanged, so the two lists must stay in
		/// the same order.
		/// </summary>
		public void setwaveitem()
		{
			Object[] aItems = null;

			frmdata.getWaveItemArray();

			comboBox1.Items.Clear();

			aItems = new Object[frmdata.aceItemName.Count];

			frmdata.aceItemName.CopyTo(aItems);

			comboBox1.Items.AddRange(aItems);


		}

		private void gbWave_Resize(object sender, System.EventArgs e)
		{
			// Centres lblM on the left strip, e.g. strip height 179 and label height 14 give y =
			// 165 / 2 = 82.
			lblM.Location = new Point(0,(panel2.Height - lblM.Height)/2);
		}

		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			this.readdata();
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
		
		}

		public void setpb(object cmeterid)
		{
			DataRow drmeter = null;

			object[] key = null;

			if (frmdata == null)
			{
				return;
			}

			// Meter rows are keyed by the pair (controller type, meter id); Find returns null when
			// there is no match, and then every field keeps its old value.
			key = new object[2];
			key[0] = frmdata.controller_type;
			key[1] = cmeterid;

			drmeter = frmdata.dssys.dtMeter.Rows.Find(key);

			if (drmeter != null)
			{
				if (drmeter["cNameCn"] != null)
				{
					lcTextCn = Convert.ToString(drmeter["cNameCn"]);
				}
				else
				{
					lcTextCn = "";
				}

				if (drmeter["cNameEn"] != null)
				{
					lcTextEn = Convert.ToString(drmeter["cNameEn"]);
				}
				else
				{
					lcTextEn = "";
				}

				if (drmeter["cNameBig"] != null)
				{
					lcTextBig = Convert.ToString(drmeter["cNameBig"]);
				}
				else
				{
					lcTextBig = "";
				}

				setlanguage(frmdata.cLanguage);

				if (drmeter["cMeterType"] != null)
				{
					lcMeterType = Convert.ToString(drmeter["cMeterType"]);
				}
				else
				{
					lcMeterType = "";
				}

				// Each scale limit goes to the dial and to its edge text box only when the column
				// holds a value.
				if (drmeter["dMaxLc"] != DBNull.Value)
				{
					ldMaxLc = Convert.ToDecimal(drmeter["dMaxLc"]);

					this.oMeter1.MaxLc = this.ldMaxLc;

					this.textBox3.Text = this.ldMaxLc.ToString();
				}
				if (drmeter["dMinLc"] != DBNull.Value)
				{
					ldMinLc = Convert.ToDecimal(drmeter["dMinLc"]);

					this.oMeter1.MinLc = this.ldMinLc;

					this.textBox2.Text = this.ldMinLc.ToString();

					// The middle text is the mean of the two limits, e.g. 180 and 0 give 90.
					// ldMaxLc may still hold an earlier meter's value if this row's dMaxLc was
					// null.
					lblM.Text = ((ldMaxLc + ldMinLc) / 2).ToString();
				}

				if (drmeter["cValue"] != null)
				{
					lcValue = Convert.ToString(drmeter["cValue"]);

					// Code 0 marks the value address, which loads unit and range; the alarm codes
					// are kept for readdata.
					setmeter(lcValue,0);
				}
				if (drmeter["cAlarm1"] != null)
				{
					lcAlarm1 = Convert.ToString(drmeter["cAlarm1"]);
					setmeter(lcAlarm1,1);
				}
				if (drmeter["cAlarm2"] != null)
				{
					lcAlarm2 = Convert.ToString(drmeter["cAlarm2"]);
					setmeter(lcAlarm2,2);
				}
				if (drmeter["cAlarm3"] != null)
				{
					lcAlarm3 = Convert.ToString(drmeter["cAlarm3"]);
					setmeter(lcAlarm3,3);
				}
				if (drmeter["cAlarm4"] != null)
				{
					lcAlarm4 = Convert.ToString(drmeter["cAlarm4"]);
					setmeter(lcAlarm4,4);
				}
			}

		}

		private void setmeter(string lcCode,int n)
		{
			DataRow dr = null;

			string lcUnit = null;

			object[] key = null;

			key = new object[2];
			key[0] = frmdata.controller_type;
			key[1] = lcCode;


			dr = frmdata.dssys.dtAdr.Rows.Find(key);

			if (dr != null)
			{
				// Only the value address (n == 0) changes state; for codes 1 to 4 the found row is
				// not read.
				if (n == 0)
				{
					if (dr["cUnit"] != null)
					{
						lcUnit = Convert.ToString(dr["cUnit"]);
						oMeter1.Unit = lcUnit;
						lblUnit.Text = lcUnit;
					}

					if (dr["dMax"] != DBNull.Value)
					{
						if (Convert.ToDecimal(dr["dMax"]) != 0)
						{
							ldMax = Convert.ToDecimal(dr["dMax"]);
						}
						else
						{
							// A zero or missing dMax becomes 99999, and dInvalidation below falls
							// back the same way.
							ldMax = 99999;
						}
					}
					else
					{
						ldMax = 99999;
					}
					if (dr["dMin"] != DBNull.Value)
					{
						ldMin = Convert.ToDecimal(dr["dMin"]);
					}
					else
					{
						ldMin = 0;
					}
					if (dr["dInvalidation"] != DBNull.Value)
					{
						if (Convert.ToDecimal(dr["dInvalidation"]) != 0)
						{
							ldInval = Convert.ToDecimal(dr["dInvalidation"]);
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
					if (dr["iPoint"] != DBNull.Value)
					{
						// With iPoint null, the decimal places from the previous value address
						// stay in force.
						liDecimalPlaces = Convert.ToInt32(dr["iPoint"]);
					}
				}
			}
		}

		public void readdata()
		{
			string lcText = null;

			DataRow dr = null;

			object[] key = null;

			key = new object[2];
			key[0] = frmdata.controller_type;
			// Looks up the current reading by the value code that setpb stored.
			key[1] = this.lcValue;

			dr = frmdata.dssys.dtAdr.Rows.Find(key);

			if (dr != null)
			{
				if (dr["dValue"] != DBNull.Value)
				{
					decimal dvalue = Convert.ToDecimal(dr["dValue"]);

					// Formats to the configured decimals, e.g. 2 gives "F2" and 12.3456 shows as
					// "12.35".
					lcText = dvalue.ToString("F" + liDecimalPlaces);

					textBox1.BackColor = Color.Blue;
					textBox1.ForeColor = Color.White;

					// An out-of-range reading shows "---" on gray while the dial needle is clamped
					// to the nearer limit, e.g. range 0 to 100 and reading 120 draw the needle at
					// 100.
					if (dvalue < ldMin || dvalue > ldMax)
					{
						lcText = "---";

						textBox1.BackColor = Color.Gray;

						if (dvalue < ldMin)
							dvalue = ldMin;

						if (dvalue > ldMax)
							dvalue = ldMax;
					}

					// The reading, not the value clamped above, is tested against ldInval.
					if (Convert.ToDecimal(dr["dValue"]) == ldInval)
					{
						lcText = "OPEN";
						dvalue = 0;
					}

					// When the row or dValue is missing, the text and needle keep their last
					// values, but the alarm marks below are still recomputed and the dial redrawn.
					oMeter1.Value = dvalue;

					this.textBox1.Text = lcText;
				}
			}

			decimal ldAlarmMax = 0;
			decimal ldAlarmMin = 0;
			decimal ldpAlarmMax = 0;
			decimal ldpAlarmMin = 0;

			// The two upper marks are derived from ldMax and the two lower marks from ldMin
			// through frmdata.getBfbValue.
			ldAlarmMax = frmdata.getBfbValue(this.lcAlarm1,this.ldMax);
			ldpAlarmMax = frmdata.getBfbValue(this.lcAlarm2,this.ldMax);
			ldpAlarmMin = frmdata.getBfbValue(this.lcAlarm3,this.ldMin);
			ldAlarmMin = frmdata.getBfbValue(this.lcAlarm4,this.ldMin);

			oMeter1.AlarmMax = ldAlarmMax;
			oMeter1.pAlarmMax = ldpAlarmMax;
			oMeter1.pAlarmMin = ldpAlarmMin;
			oMeter1.AlarmMin = ldAlarmMin;

			oMeter1.Refresh();
			comboBox1.SelectionLength = 0;

		}
		private void gbWave_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Clears the highlighted text in the combo on every repaint, as readdata does after
			// each read.
			comboBox1.SelectionLength = 0;		
		}
		private void setlanguage(string Value)
		{
		}

		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when nothing is chosen, so the guard avoids indexing aceItem
			// with it.
			if (comboBox1.SelectedIndex >= 0)
				this.setpb(frmdata.aceItem[comboBox1.SelectedIndex]);
		}
	}
}
