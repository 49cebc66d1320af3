/*
 * Shows one meter reading as a user control: a gauge, a read-only value box with its unit, and two
 * spinners for a pair of alarm limits, all inside a captioned group box. Setting cMeterId looks
 * the meter up in dsSys1.dtMeter and, through setpb and setmeter, loads its captions, display
 * range, decimal places and the dtAdr codes of its value and two alarms. Callers must assign
 * dsSys1 and controller_type before cMeterId, and cLanguage after it, because the caption is
 * picked from text that setpb fills. readdata is then called repeatedly to pull current values
 * from dtAdr, format them, clamp the alarm spinners and repaint the gauge only when something
 * changed.
 */
using System;

namespace Meter
{
	public partial class gbV : System.Windows.Forms.UserControl, gbBase
	{
		/// <summary>
		/// Supplied by the owner and never created here; it must be set before cMeterId, since
		/// every lookup goes through its dtMeter and dtAdr tables.
		/// </summary>
		public dsSys dsSys1;
		public System.Windows.Forms.GroupBox groupBox1;
		public batvMeter oMeter1;
		public System.Windows.Forms.Label lblUnit;

		public System.Windows.Forms.TextBox textBox1;

		public System.Windows.Forms.NumericUpDown numericUpDown4;
		public System.Windows.Forms.NumericUpDown numericUpDown1;
		public System.Windows.Forms.Label label1;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Captions for the first alarm in three languages, written by setmeter case 1.
		/// </summary>
		private string lcGbLabel1;
		private string lcBigLabel1;
		private string lcEnLabel1;
		
		private string lcGbLabel2;
		private string lcBigLabel2;
		private string lcEnLabel2;
		
		private string lcGbLabel3;
		private string lcBigLabel3;
		private string lcEnLabel3;
		
		/// <summary>
		/// Captions for the fourth alarm, written by setmeter case 4.
		/// </summary>
		private string lcGbLabel4;
		private string lcBigLabel4;
		private string lcEnLabel4;

		/// <summary>
		/// Group box captions taken from the meter row; cLanguage picks one of them.
		/// </summary>
		private string lcTextCn;
		private string lcTextEn;
		private string lcTextBig;

		/// <summary>
		/// Display range and the invalid-reading marker for the main value, set by setmeter case 0;
		/// readdata shows "---" outside ldMin..ldMax and "OPEN" at ldInval.
		/// </summary>
		private decimal ldMax;
		private decimal ldMin;
		private decimal ldInval;
		
		/// <summary>
		/// First part of every two-part lookup key in dtMeter and dtAdr.
		/// </summary>
		private string lccontroller_type; 
		private string lcLanguage; 
		private string lcMeterId; 
		private string lcMeterType;
		/// <summary>
		/// dtAdr codes for the main reading and the alarm limits, read from the meter row; readdata
		/// uses them as the second key part.
		/// </summary>
		private string lcValue;
		private string lcAlarm1;
		private string lcAlarm2;
		private string lcAlarm3;
		private string lcAlarm4;

		/// <summary>
		/// Rounding places for the shown value, from the value row's iPoint; while it stays 0,
		/// readdata does no rounding.
		/// </summary>
		int liDecimalPlaces;
		//--------------------------------
		public gbV()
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
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a 128x170 layout with the group box filling the control, the gauge on top, the
		/// value box and unit below, and the two spinners side by side with a "~" between them.
		/// Both spinners share one ValueChanged handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.oMeter1 = new batvMeter();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.lblUnit = new System.Windows.Forms.Label();
			this.numericUpDown4 = new itemNumeric();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDown1 = new itemNumeric();
			this.groupBox1.Controls.Add(this.oMeter1);
			this.groupBox1.Controls.Add(this.textBox1);
			this.groupBox1.Controls.Add(this.lblUnit);
			this.groupBox1.Controls.Add(this.numericUpDown4);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.numericUpDown1);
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
			this.numericUpDown4.Location = new System.Drawing.Point(5, 144);
			this.numericUpDown4.Name = "numericUpDown4";
			this.numericUpDown4.Size = new System.Drawing.Size(52, 20);
			this.numericUpDown4.ValueChanged += new System.EventHandler(this.numericUpDown4_ValueChanged);
			this.label1.Location = new System.Drawing.Point(57, 148);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(8, 16);
			this.label1.Text = "~";
			this.numericUpDown1.Location = new System.Drawing.Point(65, 144);
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(52, 20);
			this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown4_ValueChanged);
			this.Controls.Add(this.groupBox1);
			this.Name = "gbV";
			this.Size = new System.Drawing.Size(128, 170);
			this.Load += new System.EventHandler(this.gbV_Load);
			this.Resize += new System.EventHandler(this.gbV_Resize);
		}

		#region   area for property
		/// <summary>
		/// Write-only; it has to be set before cMeterId, because setpb reads it at that moment and
		/// readdata reuses it on every poll.
		/// </summary>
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
				// Loading happens in the setter, so changing the id reloads captions, ranges and
				// codes at once.
				setpb(value);
			}
		}

		/// <summary>
		/// Read-only; filled by setpb from the meter row.
		/// </summary>
		public string cMeterType
		{
			get
			{
				return this.lcMeterType;
			}
		}
		//--------------------------------
		public bool Highlight
		{
			get
			{
				return this.oMeter1.Highlight;
			}
			set
			{
				// readdata reads Highlight back to restore these colours after it greys a cell, so
				// the two colour schemes here and there must stay in step.
				this.oMeter1.Highlight = value;
				if(value)
				{
					this.textBox1.BackColor=System.Drawing.Color.Blue;
					this.textBox1.ForeColor=System.Drawing.Color.White;
					this.numericUpDown1.BackColor=System.Drawing.Color.White;
					this.numericUpDown4.BackColor=System.Drawing.Color.White;
					this.numericUpDown1.ForeColor=System.Drawing.Color.Magenta;
					this.numericUpDown4.ForeColor=System.Drawing.Color.Magenta;
				}
				else
				{
					this.textBox1.BackColor=System.Drawing.Color.Black;
					this.textBox1.ForeColor=System.Drawing.Color.White;
					this.numericUpDown1.BackColor=System.Drawing.Color.Black;
					this.numericUpDown4.BackColor=System.Drawing.Color.Black;
					this.numericUpDown1.ForeColor=System.Drawing.Color.White;
					this.numericUpDown4.ForeColor=System.Drawing.Color.White;
				}
			}
		}

		//--------------------------------
		public string cLanguage
		{
			set
			{
				lcLanguage = value;
				// Any value other than "English" or "Big5" falls back to the Chinese caption, and
				// a null value throws at Equals. The caption is whatever setpb last loaded, so
				// this must be set after cMeterId.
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

		public bool Edit
		{
			set
			{
				// Enabled and ReadOnly move together for both spinners, so the limits are either
				// fully editable or fully locked.
				this.numericUpDown1.Enabled = value;
				this.numericUpDown1.ReadOnly = !value;
				this.numericUpDown4.Enabled = value;
				this.numericUpDown4.ReadOnly = !value;
			}
		}
		#endregion
		//--------------------------------
		private void gbV_Load(object sender, System.EventArgs e)
		{
			// Seeds the gauge's Vh and Vl from the spinners at load; afterwards only readdata
			// copies them across.
			this.oMeter1.Vh = this.numericUpDown1.Value;

			this.oMeter1.Vl = this.numericUpDown4.Value;
		}

		//--------------------------------
		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
			// Fires when readdata writes a different text, so the gauge repaints with each change
			// to the shown value.
			this.oMeter1.Refresh();
		}

		//--------------------------------
		private void numericUpDown4_ValueChanged(object sender, System.EventArgs e)
		{
			// Shared by both spinners; it repaints the gauge but does not copy the new spinner
			// value into Vh or Vl.
			this.oMeter1.Refresh();
		}

		//--------------------------------
		private void setpb(string cmeterid)
		{
			System.Data.DataRow dr;
			object[] objKey = null;
			dr = null;

			// Key order must match dtMeter's two-column primary key: controller type, then meter
			// id. Rows.Find throws if the table has no primary key.
			objKey = new object[2];
			objKey[0] = lccontroller_type;
			objKey[1] = cmeterid;

			// When no row matches, every previously loaded caption, range and code stays as it
			// was.
			dr = dsSys1.dtMeter.Rows.Find(objKey);
			//=======================initial element
			if(dr != null)
			{
				// The row indexer gives DBNull rather than null for an empty cell, and
				// Convert.ToString turns DBNull into an empty string, so an empty name also yields
				// an empty caption.
				if(dr["cNameCn"] != null)
				{
					lcTextCn = Convert.ToString(dr["cNameCn"]);
				}
				else
				{
					lcTextCn = "";
				}
				//--------------------------------
				if(dr["cNameEn"] != null)
				{
					lcTextEn = Convert.ToString(dr["cNameEn"]);
				}
				else
				{
					lcTextEn = "";
				}
				//--------------------------------
				if(dr["cNameBig"] != null)
				{
					lcTextBig = Convert.ToString(dr["cNameBig"]);
				}
				else
				{
					lcTextBig = "";
				}
				//--------------------------------
				if(dr["cMeterType"] != null)
				{
					this.lcMeterType = Convert.ToString(dr["cMeterType"]);
				}
				else
				{
					this.lcMeterType = "";
				}
				//--------------------------------
				if(dr["dMaxLc"] != System.DBNull.Value)
				{
					// A zero or null dMaxLc leaves the gauge's own MaxLc unchanged.
					if(Convert.ToDecimal(dr["dMaxLc"]) != 0)
					{
						this.oMeter1.MaxLc = Convert.ToDecimal(dr["dMaxLc"]);
					}
				}       	
				//--------------------------------
				if(dr["cValue"] != null)
				{
					this.lcValue = Convert.ToString(dr["cValue"]);
					// The second argument selects what setmeter fills: 0 for the main value's unit
					// and range, 1 and 4 for the two spinners.
					setmeter(this.lcValue,0);
				}
				//--------------------------------
				if(dr["cAlarm1"] != null)
				{
					this.lcAlarm1 = Convert.ToString(dr["cAlarm1"]);
					setmeter(this.lcAlarm1,1);
				}
				// Only alarms 1 and 4 are loaded; they feed numericUpDown1 and numericUpDown4.
				if(dr["cAlarm4"] != null)
				{
					this.lcAlarm4 = Convert.ToString(dr["cAlarm4"]);
					setmeter(this.lcAlarm4,4);
				}
			}
		}
		//---------------------------
		private void setmeter(string lcCode,int n)
		{
			System.Data.DataRow dr;
			object[] objKey = null;
			dr = null;
			String lcUnit = null;
			objKey = new object[2];
			objKey[0] = lccontroller_type;
			objKey[1] = lcCode;           	

			// Same two-part key as in setpb, but on dtAdr; an unknown code leaves every field for
			// that slot untouched.
			dr = dsSys1.dtAdr.Rows.Find(objKey);
			//=======================initial element
			if(dr != null)
			{
				switch(n)
				{
					case 0:
						//--------------------------------
						if(dr["cUnit"] != null)
						{
							lcUnit = Convert.ToString(dr["cUnit"]);
							this.oMeter1.Unit = lcUnit;
							this.lblUnit.Text = lcUnit;
						}
						if(dr["iPoint"] != System.DBNull.Value)
						{
							// A null iPoint keeps the previous rounding places rather than
							// resetting them.
							this.liDecimalPlaces = Convert.ToInt32(dr["iPoint"]);
						}
						if(dr["dMax"] != System.DBNull.Value)
						{
							// A zero dMax is unset, 99999 as for a null dMax, instead of making
							// every positive reading out of range.
							if(Convert.ToDecimal(dr["dMax"]) != 0)
							{
								this.ldMax = Convert.ToDecimal(dr["dMax"]);
							}
							else
							{
								this.ldMax = new decimal(99999);
							}
						}
						else
						{
							this.ldMax = new decimal(99999);
						}
						//--------------------------------

						if(dr["dMin"] != System.DBNull.Value)
						{
							// A null dMin defaults to 0, so negative readings show "---" unless a
							// minimum is set.
							this.ldMin = Convert.ToDecimal(dr["dMin"]);
						}
						else
						{
							this.ldMin = new decimal(0);
						}
						//--------------------------------
						if(dr["dInvalidation"] != System.DBNull.Value)
						{
							// A zero dInvalidation is unset, 99999 as for a null one, so a real
							// reading of 0 is never shown as "OPEN".
							if(Convert.ToDecimal(dr["dInvalidation"]) != 0)
							{
								this.ldInval = Convert.ToDecimal(dr["dInvalidation"]);
							}
							else
							{
								this.ldInval = new decimal(99999);
							}
						}
						else
						{
							this.ldInval = new decimal(99999);
						}
						//--------------------------------
						break;
					case 1:
						//--------------------------------
						if(dr["cNameCn"] != null)        	
						{
							this.lcGbLabel1 = Convert.ToString(dr["cNameCn"]);
						}
						else
						{
							this.lcGbLabel1 = "";
						}
						//--------------------------------
						if(dr["cNameBig"] != null)        	
						{
							this.lcBigLabel1 = Convert.ToString(dr["cNameBig"]);
						}
						else
						{
							this.lcBigLabel1 = "";
						}
						//--------------------------------
						if(dr["cNameEn"] != null)        	
						{
							this.lcEnLabel1 = Convert.ToString(dr["cNameEn"]);
						}
						else
						{
							this.lcEnLabel1 = "";
						}
						//--------------------------------
						if(dr["dMax"] != System.DBNull.Value)
						{
							if(Convert.ToDecimal(dr["dMax"]) != 0)
							{
								// A zero or null dMax keeps the spinner's current Maximum.
								// Lowering Maximum below the current Value makes NumericUpDown
								// pull Value down to it.
								numericUpDown1.Maximum = Convert.ToDecimal(dr["dMax"]);
							}
						}
						//--------------------------------
						if(dr["dMin"] != System.DBNull.Value)
						{
							numericUpDown1.Minimum = Convert.ToDecimal(dr["dMin"]);
						}
						//--------------------------------
						if(dr["iPoint"] != System.DBNull.Value)
						{
							int iPoint;
							iPoint = Convert.ToInt32(dr["iPoint"]);
							this.numericUpDown1.DecimalPlaces = iPoint;
							// The step is one unit of the last shown place: iPoint 2 gives 1/10^2
							// = 0.01, iPoint 0 gives 1.
							numericUpDown1.Increment = new decimal(1/Math.Pow(10,iPoint));
						}        	
						break;
					case 4:
						//--------------------------------
						if(dr["cNameCn"] != null)        	
						{
							this.lcGbLabel4 = Convert.ToString(dr["cNameCn"]);
						}
						else
						{
							this.lcGbLabel4 = "";
						}
						//--------------------------------
						if(dr["cNameBig"] != null)        	
						{
							this.lcBigLabel4 = Convert.ToString(dr["cNameBig"]);
						}
						else
						{
							this.lcBigLabel4 = "";
						}
						//--------------------------------
						if(dr["cNameEn"] != null)        	
						{
							this.lcEnLabel4 = Convert.ToString(dr["cNameEn"]);
						}
						else
						{
							this.lcEnLabel4 = "";
						}
						//--------------------------------
						if(dr["dMax"] != System.DBNull.Value)
						{
							if(Convert.ToDecimal(dr["dMax"]) != 0)
							{
								// Mirrors case 1 for the second spinner.
								numericUpDown4.Maximum = Convert.ToDecimal(dr["dMax"]);
							}
						}
						//--------------------------------
						if(dr["dMin"] != System.DBNull.Value)
						{
							numericUpDown4.Minimum = Convert.ToDecimal(dr["dMin"]);
						}
						//--------------------------------
						if(dr["iPoint"] != System.DBNull.Value)
						{
							int iPoint;
							iPoint = Convert.ToInt32(dr["iPoint"]);
							this.numericUpDown4.DecimalPlaces = iPoint;
							
							numericUpDown4.Increment = new decimal(1/Math.Pow(10,iPoint));
						}
						break;
					default:
						break;
				}//switch
			}//if(dr != null)
		}

		//--------------------------------
		public void readdata()
		{
			// Polling step: reads current dtAdr values for the reading and both alarms, updates
			// the value box and spinners, and repaints the gauge once at the end if its Value, Vh
			// or Vl changed.
			object[] objKey = null;
			System.Data.DataRow dr;
			System.Data.DataRow drAlarm1;
			System.Data.DataRow drAlarm4;
			dr = null;
			string lcText;
			drAlarm1 = null;
			drAlarm4 = null;
			bool lbRefresh;
			lbRefresh = false;
			objKey = new object[2];
			objKey[0] = this.lccontroller_type;           	
			objKey[1] = this.lcValue;

			dr = dsSys1.dtAdr.Rows.Find(objKey);
			// A missing row or a null dValue shows "---" on grey in both the gauge and the box.
			if((dr != null) && (dr["dValue"] != System.DBNull.Value))
			{
				decimal ldValue = Convert.ToDecimal(dr["dValue"]);
				lcText = ldValue.ToString();
				// Rounds through an int: 12.3456 with 2 places gives 1234.56, Convert.ToInt32
				// rounds that to 1235 (exact halves go to the even neighbour), and 1235/100 shows
				// "12.35". A scaled value beyond the Int32 range throws OverflowException.
				if(liDecimalPlaces > 0)
				{
					int liScaled ;
					decimal ldScale= new decimal(Math.Pow(10,liDecimalPlaces));
					decimal ldMul = ldValue * ldScale;
					liScaled = Convert.ToInt32(ldMul);
					decimal ldInt = new decimal(liScaled);
					decimal ldRound = ldInt/ldScale;
					lcText = ldRound.ToString();

				}
				//--------------------------------
				this.textBox1.BackColor=this.Highlight ? System.Drawing.Color.Blue : System.Drawing.Color.Black;
				this.textBox1.ForeColor=System.Drawing.Color.White;
				// Colours were just reset to the Highlight scheme, so an earlier grey clears once
				// the value is back in range; both bounds are inclusive, so ldMax itself still
				// shows as a number.
				if((ldValue < this.ldMin )||(ldValue > this.ldMax))
				{
					lcText = "---";
					this.textBox1.BackColor=System.Drawing.Color.Gray;
				}
				//--------------------------------
				if(ldValue == this.ldInval)
				{
					// "OPEN" overrides "---", but the grey background from the range check stays.
					// With no dInvalidation set, ldInval is 99999, so a reading of exactly 99999
					// shows "OPEN".
					lcText = "OPEN";
				}
				//--------------------------------
				this.textBox1.Text = lcText;
				//========================================
				if(!this.oMeter1.Value.Equals(lcText))
				{
					// The gauge gets the formatted text, including "---" or "OPEN", not the raw
					// number; its repaint is deferred to the end.
					this.oMeter1.Value = lcText;
					lbRefresh = true;
				}
			}
			else
			{
				// This path sets the gauge value without flagging a repaint; a changed text still
				// repaints through textBox1_TextChanged.
				this.oMeter1.Value = "---";

				this.textBox1.Text = "---";
				this.textBox1.BackColor=System.Drawing.Color.Gray;
			}
			//========================================       
			objKey[1] = this.lcAlarm1;
			drAlarm1 = dsSys1.dtAdr.Rows.Find(objKey);
			if(drAlarm1 != null)
			{
				if(drAlarm1["dValue"] != System.DBNull.Value)
				{
					decimal ldAlarm1 = Convert.ToDecimal(drAlarm1["dValue"]);
					
					// An alarm outside the spinner's range is clamped to the nearest bound and
					// greyed, since NumericUpDown rejects values outside Minimum..Maximum; with a
					// range of 0..50, a value of 62 shows 50 on grey.
					if(ldAlarm1 < this.numericUpDown1.Minimum)
					{
						this.numericUpDown1.Value =this.numericUpDown1.Minimum;
						this.numericUpDown1.BackColor=System.Drawing.Color.Gray;
					}
					else
					{
						if(ldAlarm1 > this.numericUpDown1.Maximum)
						{
							this.numericUpDown1.Value =this.numericUpDown1.Maximum;
							this.numericUpDown1.BackColor=System.Drawing.Color.Gray;
						}
						else
						{
							this.numericUpDown1.Value =ldAlarm1;
							this.numericUpDown1.BackColor=this.Highlight ? System.Drawing.Color.White : System.Drawing.Color.Black;
						}
					}
					
					// Vh follows the clamped spinner value, not the raw alarm value.
					if(this.oMeter1.Vh != this.numericUpDown1.Value)
					{
						this.oMeter1.Vh =this.numericUpDown1.Value;
						lbRefresh = true;
					}
				}
			}
			//--------------------------------
			objKey[1] = this.lcAlarm4;
			drAlarm4 = dsSys1.dtAdr.Rows.Find(objKey);
			if(drAlarm4 != null)
			{
				if(drAlarm4["dValue"] != System.DBNull.Value)
				{
					decimal ldAlarm4 = Convert.ToDecimal(drAlarm4["dValue"]);
					// Same clamping as for the first alarm, feeding Vl instead of Vh.
					if(ldAlarm4 < this.numericUpDown4.Minimum)
					{
						this.numericUpDown4.Value =this.numericUpDown4.Minimum;
						this.numericUpDown4.BackColor=System.Drawing.Color.Gray;
					}
					else
					{
						if(ldAlarm4 > this.numericUpDown4.Maximum)
						{
							this.numericUpDown4.Value =this.numericUpDown4.Maximum;
							this.numericUpDown4.BackColor=System.Drawing.Color.Gray;
						}
						else
						{
							this.numericUpDown4.Value =ldAlarm4;
							this.numericUpDown4.BackColor=this.Highlight ? System.Drawing.Color.White : System.Drawing.Color.Black;
						}
					}

					if(this.oMeter1.Vl != this.numericUpDown4.Value)
					{
						this.oMeter1.Vl =this.numericUpDown4.Value;
						lbRefresh = true;
					}
				}
			}
			//========================================              	
			if(lbRefresh)
			{
				// One repaint covers changes to Value, Vh and Vl together.
				this.oMeter1.Refresh();
			}
		}

		private void gbV_Resize(object sender, System.EventArgs e)
		{
			// Taller than 190 px, the value row moves down 5 px and the spinner row 10 px;
			// otherwise the designer positions return. Horizontal positions never change with
			// width.
			if(this.Height > 190)
			{
				this.lblUnit.Location = new System.Drawing.Point(90, 117);
				this.textBox1.Location = new System.Drawing.Point(32, 113);
				
				this.numericUpDown1.Location = new System.Drawing.Point(65, 154);
				
				this.numericUpDown4.Location = new System.Drawing.Point(5, 154);
				
				this.label1.Location = new System.Drawing.Point(57, 158);
			}
			else
			{
				this.lblUnit.Location = new System.Drawing.Point(90, 112);
				this.textBox1.Location = new System.Drawing.Point(32, 108);
				
				this.numericUpDown1.Location = new System.Drawing.Point(65, 144);
				
				this.numericUpDown4.Location = new System.Drawing.Point(5, 144);
				
				this.label1.Location = new System.Drawing.Point(57, 148);
			}
		}
	}	
}
