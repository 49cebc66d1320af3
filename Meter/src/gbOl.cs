/*
 * Shows one meter's single value on a chMeter dial and in a read-only text box below it. Setting
 * cMeterId reads the meter row from dtMeter and keeps the dtAdr codes of the value and of the two
 * alarm limits. It also caches the unit, range and invalidation value from the value's dtAdr row.
 * readdata then checks each new value against those cached bounds and copies the current alarm
 * values into Vh and Vl. controller_type and dsSys1 must be set before cMeterId.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Meter
{
	/// <summary>
	/// Meter-strip panel for the oil level: the value of the meter row's cValue on a chMeter, with
	/// the limits of cAlarm1 (Vh) and cAlarm4 (Vl), as gbV does for voltage.
	/// </summary>
	public class gbOl : System.Windows.Forms.UserControl, gbBase
	{
		public dsSys dsSys1;
		public System.Windows.Forms.GroupBox groupBox1;
		public chMeter oMeter1;
		public System.Windows.Forms.TextBox textBox1;
		public System.Windows.Forms.Label lblUnit;
		private System.ComponentModel.Container components = null;
		private string lccontroller_type;
		private string lcMeterId;
		private string lcMeterType;
		private string lcTextCn;
		private string lcTextEn;
		private string lcTextBig;
		/// <summary>
		/// dtAdr code of the shown value, used again as the lookup key on every readdata call.
		/// </summary>
		private string lcValue;
		private string lcAlarm1;
		private string lcAlarm4;
		/// <summary>
		/// These bounds are read once in setpb, not on each refresh, so changed dtAdr limits take
		/// effect only after cMeterId is set again.
		/// </summary>
		private decimal ldMin;
		private decimal ldMax;
		private decimal ldInval;

		public gbOl()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.oMeter1 = new chMeter();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.lblUnit = new System.Windows.Forms.Label();
			this.groupBox1.Controls.Add(this.oMeter1);
			this.groupBox1.Controls.Add(this.textBox1);
			this.groupBox1.Controls.Add(this.lblUnit);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Name = "groupBox1";
			this.oMeter1.Location = new System.Drawing.Point(5, 15);
			this.oMeter1.Name = "oMeter1";
			this.oMeter1.Size = new System.Drawing.Size(118, 90);
			this.textBox1.Location = new System.Drawing.Point(32, 108);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(56, 20);
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			this.lblUnit.Location = new System.Drawing.Point(90, 112);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(32, 16);
			this.Controls.Add(this.groupBox1);
			this.Name = "gbOl";
			this.Size = new System.Drawing.Size(128, 170);
		}

		public string controller_type
		{
			set
			{
				this.lccontroller_type = value;
			}
		}

		public string cMeterId
		{
			get
			{
				return this.lcMeterId;
			}
			set
			{
				this.lcMeterId = value;
				// Reloads captions, codes and bounds at once. An id with no dtMeter row keeps the
				// previous ones.
				setpb(value);
			}
		}

		public string cMeterType
		{
			get
			{
				return this.lcMeterType;
			}
		}

		public bool Highlight
		{
			get
			{
				return this.oMeter1.Highlight;
			}
			set
			{
				this.oMeter1.Highlight = value;
				// The dial takes the highlight itself. The text box turns blue when highlighted
				// and black otherwise, with white text in both cases.
				if (value)
				{
					this.textBox1.BackColor = Color.Blue;
				}
				else
				{
					this.textBox1.BackColor = Color.Black;
				}
				this.textBox1.ForeColor = Color.White;
			}
		}

		public string cLanguage
		{
			set
			{
				// Any language other than English or Big5 shows the Cn caption.
				if (value.Equals("English"))
				{
					this.groupBox1.Text = lcTextEn;
				}
				else if (value.Equals("Big5"))
				{
					this.groupBox1.Text = lcTextBig;
				}
				else
				{
					this.groupBox1.Text = lcTextCn;
				}
			}
		}

		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
			// Redraws the dial whenever readdata writes new text.
			this.oMeter1.Refresh();
		}

		private void setpb(string cmeterid)
		{
			DataRow dr = dsSys1.dtMeter.Rows.Find(new object[] { lccontroller_type, cmeterid });
			if (dr != null)
			{
				lcTextCn = Convert.ToString(dr["cNameCn"]);
				lcTextEn = Convert.ToString(dr["cNameEn"]);
				lcTextBig = Convert.ToString(dr["cNameBig"]);
				lcMeterType = Convert.ToString(dr["cMeterType"]);
				lcValue = Convert.ToString(dr["cValue"]);
				lcAlarm1 = Convert.ToString(dr["cAlarm1"]);
				lcAlarm4 = Convert.ToString(dr["cAlarm4"]);
				// As in gbV, a missing or zero dMax and a missing dInvalidation give 99999.
				ldMin = 0;
				ldMax = 99999;
				ldInval = 99999;
				DataRow dradr = dsSys1.dtAdr.Rows.Find(new object[] { lccontroller_type, lcValue });
				// Without a dtAdr row the unit label keeps its old text and the default bounds
				// 0..99999 apply.
				if (dradr != null)
				{
					this.lblUnit.Text = Convert.ToString(dradr["cUnit"]);
					if (dradr["dMin"] != DBNull.Value)
					{
						ldMin = Convert.ToDecimal(dradr["dMin"]);
					}
					// A zero dMax counts as unset. For example, with dMax 0 the limit stays 99999,
					// so a value of 150 still shows as 150.
					if (dradr["dMax"] != DBNull.Value && Convert.ToDecimal(dradr["dMax"]) != 0)
					{
						ldMax = Convert.ToDecimal(dradr["dMax"]);
					}
					if (dradr["dInvalidation"] != DBNull.Value && Convert.ToDecimal(dradr["dInvalidation"]) != 0)
					{
						ldInval = Convert.ToDecimal(dradr["dInvalidation"]);
					}
				}
			}
		}

		public void readdata()
		{
			DataRow dr = dsSys1.dtAdr.Rows.Find(new object[] { lccontroller_type, lcValue });
			if (dr != null && dr["dValue"] != DBNull.Value)
			{
				decimal ldValue = Convert.ToDecimal(dr["dValue"]);
				string lcText = ldValue.ToString();
				// With dMin 0 and dMax 100, a value of 120 shows as ---. A value equal to ldInval
				// shows OPEN whatever the range.
				if (ldValue < ldMin || ldValue > ldMax)
				{
					lcText = "---";
				}
				if (ldValue == ldInval)
				{
					lcText = "OPEN";
				}
				// The dial receives the same text, including --- or OPEN.
				this.oMeter1.Value = lcText;
				this.textBox1.Text = lcText;
			}
			// Unlike the range bounds, the alarm limits are read again on every refresh. A missing
			// row or a null value keeps the last Vh or Vl.
			dr = dsSys1.dtAdr.Rows.Find(new object[] { lccontroller_type, lcAlarm1 });
			if (dr != null && dr["dValue"] != DBNull.Value)
			{
				this.oMeter1.Vh = Convert.ToDecimal(dr["dValue"]);
			}
			dr = dsSys1.dtAdr.Rows.Find(new object[] { lccontroller_type, lcAlarm4 });
			if (dr != null && dr["dValue"] != DBNull.Value)
			{
				this.oMeter1.Vl = Convert.ToDecimal(dr["dValue"]);
			}
			this.oMeter1.Refresh();
		}
	}
}
