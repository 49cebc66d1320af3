/*
 * A Windows Forms user control that shows one reading on a zsMeter gauge and in a read-only text
 * box, next to four numeric fields that hold alarm limits. Setting controller_type and then
 * cMeterId finds a row in dtMeter by that pair. The row gives the localized captions and gauge
 * range, plus a reading code and four alarm codes, and setmeter resolves each code against dtAdr
 * for its unit, limits, decimal places and labels. readdata later reads live values from dtAdr,
 * formats the reading and clamps each alarm into its field, and the gauge receives the same
 * results. cLanguage copies cached label strings when it is set, so it takes effect only after
 * cMeterId has loaded them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;


namespace Meter
{
	/// <summary>
    /// Summary description for gbZs.
	/// </summary>
	public partial class gbZs : System.Windows.Forms.UserControl, gbBase
	{
        private System.ComponentModel.Container components;
        /// <summary>
        /// Dataset searched by primary key in its dtMeter and dtAdr tables. It is not created here,
        /// so the host must assign it before cMeterId or readdata is used.
        /// </summary>
        public dsSys dsSys1;
        public System.Windows.Forms.GroupBox groupBox1;

        public System.Windows.Forms.NumericUpDown numericUpDown4;
        public System.Windows.Forms.NumericUpDown numericUpDown3;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lblUnit;
        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.NumericUpDown numericUpDown2;
        public System.Windows.Forms.NumericUpDown numericUpDown1;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label1;
        /// <summary>
        /// Gauge that receives the unit, the formatted reading, the four alarm limits, the range,
        /// Company and Highlight from this control.
        /// </summary>
        public zsMeter oMeter1;

        /// <summary>
        /// Label text for the four alarm fields in three scripts, filled by setmeter cases 1 to 4
        /// and copied to label1..label4 only when cLanguage is set.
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
        private string lcGbLabel4;
        private string lcBigLabel4;
        private string lcEnLabel4;
        /// <summary>
        /// Group-box captions per script, taken from the dtMeter row in setpb.
        /// </summary>
        private string lcTextCn; 
        private string lcTextEn; 
        private string lcTextBig; 
        /// <summary>
        /// Valid range and invalid-reading code for the main value, set by setmeter case 0 and
        /// tested in readdata. A null dMax or dInvalidation gives 99999, and a null dMin gives 0.
        /// </summary>
        private decimal ldMax;
        private decimal ldMin;
        private decimal ldInval;
        /// <summary>
        /// First key part in every Rows.Find call, so it must be set before cMeterId and readdata.
        /// </summary>
        private string lccontroller_type;
        private string lcLanguage;
        private string lcMeterId;
        private string lcMeterType;
        /// <summary>
        /// Codes resolved against dtAdr: lcValue for the reading and lcAlarm1..4 for the four
        /// numeric fields in order.
        /// </summary>
        private string lcValue;
        private string lcAlarm1;
        private string lcAlarm2;
        private string lcAlarm3;
        private string lcAlarm4;
        /// <summary>
        /// Digit count for the "F" format in readdata. It stays 0, which shows whole numbers, until
        /// a dtAdr row for the reading supplies iPoint.
        /// </summary>
        private System.Int32 liDecimalPlaces;
        private string cCompany;

        public gbZs(): base() 
		{
            // Set before InitializeComponent and handed to the gauge in gbZs_Load, so a Company
            // value assigned before the control loads is also the one the gauge receives.
            cCompany = "Torledor";
			
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();
		}

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true. The base class disposes
            // the child controls in either case.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: the gauge and value box sit on the left, and four label/field
        /// pairs are spaced 38 px apart down the right column. The fields are itemNumeric instances
        /// held as NumericUpDown. numericUpDown1 and textBox1 are the only controls wired to redraw
        /// the gauge when they change.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.oMeter1 = new zsMeter();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new itemNumeric();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown2 = new itemNumeric();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDown3 = new itemNumeric();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown4 = new itemNumeric();
            this.groupBox1.Controls.Add(this.oMeter1);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.lblUnit);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.numericUpDown1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.numericUpDown2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.numericUpDown3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.numericUpDown4);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.oMeter1.Location = new System.Drawing.Point(8, 20);
            this.oMeter1.Name = "oMeter1";
            this.textBox1.Location = new System.Drawing.Point(18, 146);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(52, 20);
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.lblUnit.Location = new System.Drawing.Point(72, 149);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(40, 16);
            this.label1.Location = new System.Drawing.Point(124, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 16);
            this.numericUpDown1.Location = new System.Drawing.Point(124, 30);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(70, 20);
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            this.label2.Location = new System.Drawing.Point(124, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 16);
            this.numericUpDown2.Location = new System.Drawing.Point(124, 68);
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(70, 20);
            this.label3.Location = new System.Drawing.Point(124, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 16);
            this.numericUpDown3.Location = new System.Drawing.Point(124, 106);
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new System.Drawing.Size(70, 20);
            this.label4.Location = new System.Drawing.Point(124, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 16);
            this.numericUpDown4.Location = new System.Drawing.Point(124, 144);
            this.numericUpDown4.Name = "numericUpDown4";
            this.numericUpDown4.Size = new System.Drawing.Size(70, 20);
            this.Controls.Add(this.groupBox1);
            this.Name = "gbZs";
            this.Size = new System.Drawing.Size(200, 170);
            this.Load += new System.EventHandler(this.gbZs_Load);
            this.Resize += new System.EventHandler(this.gbZs_Resize);
        }
        /// <summary>
        /// Write-only. It takes effect at the next cMeterId set or readdata call, because both read
        /// lccontroller_type when they build their lookup keys.
        /// </summary>
        public string controller_type
        {
            set
            {
                lccontroller_type = value;
            }
        }

        /// <summary>
        /// The setter stores the id and then calls setpb, which loads captions, range and all five
        /// codes. If no matching row exists, all earlier loaded state stays as it was.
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
                setpb(value);
            }
        }
        /// <summary>
        /// Matching is exact and case-sensitive: "English" and "Big5" pick their sets, and any
        /// other value falls back to the Gb set. The value must not be null, since Equals is called
        /// on it. A later cMeterId does not refresh the labels, so set this again after changing
        /// the meter.
        /// </summary>
        public string cLanguage
        {
            set
            {
                this.lcLanguage = value;
                if (value.Equals("English"))
                {
                    this.label1.Text = this.lcEnLabel1;
                    this.label2.Text = this.lcEnLabel2;
                    this.label3.Text = this.lcEnLabel3;
                    this.label4.Text = this.lcEnLabel4;
                    this.groupBox1.Text = this.lcTextEn;
                }
                else if (value.Equals("Big5"))
                {
                    this.label1.Text = this.lcBigLabel1;
                    this.label2.Text = this.lcBigLabel2;
                    this.label3.Text = this.lcBigLabel3;
                    this.label4.Text = this.lcBigLabel4;
                    this.groupBox1.Text = this.lcTextBig;
                }
                else
                {
                    this.label1.Text = this.lcGbLabel1;
                    this.label2.Text = this.lcGbLabel2;
                    this.label3.Text = this.lcGbLabel3;
                    this.label4.Text = this.lcGbLabel4;
                    this.groupBox1.Text = this.lcTextCn;

                }
            }
        }
        /// <summary>
        /// The setter stores the flag on the gauge first, and the getter reads it back from there,
        /// so the gauge holds the only copy. It repaints all five boxes, which also clears any gray
        /// set by readdata to mark out-of-range values.
        /// </summary>
        public bool Highlight
        {
            set
            {
                this.oMeter1.Highlight  = value;

                if (value == true)
                {
                     
                    this.textBox1.BackColor = Color.Blue;
                    this.textBox1.ForeColor = Color.White;

                    this.numericUpDown1.BackColor = Color.White;
                    this.numericUpDown2.BackColor = Color.White;
                    this.numericUpDown3.BackColor = Color.White;
                    this.numericUpDown4.BackColor = Color.White;
                    this.numericUpDown1.ForeColor = Color.Magenta;
                    // An olive tone used for fields 2 and 3, while fields 1 and 4 use magenta.
                    // setcolor uses the same palette.
                    this.numericUpDown2.ForeColor = Color.FromArgb(192, 192, 0); 
                    this.numericUpDown3.ForeColor = Color.FromArgb(192, 192, 0); ;
                    this.numericUpDown4.ForeColor = Color.Magenta; 
                }
                else
                {
                    this.textBox1.BackColor = Color.Black;
                    this.textBox1.ForeColor = Color.White;

                    this.numericUpDown1.BackColor = Color.Black;
                    this.numericUpDown2.BackColor = Color.Black;
                    this.numericUpDown3.BackColor = Color.Black;
                    this.numericUpDown4.BackColor = Color.Black;
                    this.numericUpDown1.ForeColor = Color.White;
                    this.numericUpDown2.ForeColor = Color.White;
                    this.numericUpDown3.ForeColor = Color.White;
                    this.numericUpDown4.ForeColor = Color.White;

                }

            }
            get
            {
                return this.oMeter1.Highlight;

            }
        }
        /// <summary>
        /// Read-only. It is filled from the dtMeter row's cMeterType in setpb and stays null until
        /// a row has been found.
        /// </summary>
        public string cMeterType
        {
            get {
                return this.lcMeterType;
            }
            
        }

        /// <summary>
        /// Both Enabled and ReadOnly are toggled, so a field that is not editable can neither take
        /// focus nor accept typed values. The value box is not affected.
        /// </summary>
        public bool  Edit
        {
            set
            {
                this.numericUpDown1.Enabled = value;
                this.numericUpDown1.ReadOnly = !value;
                this.numericUpDown2.Enabled = value;
                this.numericUpDown2.ReadOnly = !value;
                this.numericUpDown3.Enabled = value;
                this.numericUpDown3.ReadOnly = !value;
                this.numericUpDown4.Enabled = value;
                this.numericUpDown4.ReadOnly = !value;
                
            }
        }
        /// <summary>
        /// Stored locally and forwarded to the gauge right away. gbZs_Load forwards it again on
        /// load.
        /// </summary>
        public string Company
        {
            get
            {
                return this.cCompany;
            }
            set
            {
                this.cCompany = value;
                this.oMeter1.Company = value;
            }
        }


		/// <summary>
		/// Sends the designer-time field values to the gauge using the same mapping readdata uses:
		/// field 1 to AlarmMax, 2 to pAlarmMax, 3 to pAlarmMin and 4 to AlarmMin.
		/// </summary>
		private void gbZs_Load(object sender, System.EventArgs e)
		{

            this.oMeter1.AlarmMax = this.numericUpDown1.Value;
            this.oMeter1.pAlarmMax = this.numericUpDown2.Value;
            this.oMeter1.pAlarmMin = this.numericUpDown3.Value;
            this.oMeter1.AlarmMin = this.numericUpDown4.Value;

            this.oMeter1.Company = this.cCompany;
             

		}
        /// <summary>
        /// Redraws the gauge whenever field 1 changes, whether through readdata or through user
        /// editing when Edit is true.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
        {
            this.oMeter1.Refresh();
        }

        /// <summary>
        /// readdata sets textBox1.Text after oMeter1.Value, so this redraw shows the new value.
        /// </summary>
        private void textBox1_TextChanged(object sender, System.EventArgs e)
        {
            this.oMeter1.Refresh();
        }
        /// <summary>
        /// Looks up the meter by {controller type, meter id}. This needs dtMeter to have a
        /// two-column primary key in that order, since Rows.Find matches key columns by position. A
        /// database null in a name column arrives as DBNull, and Convert.ToString turns it into an
        /// empty string.
        /// </summary>
        private void setpb(String cmeterid)
        {
            object[] keyValues = null ;
            DataRow daRow = null ;
            keyValues = new object [2] ;
            keyValues[0] = lccontroller_type;
            keyValues[1] = cmeterid ;
            daRow = this.dsSys1.dtMeter.Rows.Find(keyValues);
            if (daRow != null)
            {
                if (daRow["cNameCn"] != null)
                {
                    lcTextCn = Convert.ToString(daRow["cNameCn"]);
                }
                else
                {
                    lcTextCn = "";
                }
                if (daRow["cNameEn"] != null)
                {
                    lcTextEn = Convert.ToString(daRow["cNameEn"]);
                }
                else
                {
                    lcTextEn = "";
                }
                if (daRow["cNameBig"] != null)
                {
                    lcTextBig = Convert.ToString(daRow["cNameBig"]);
                }
                else
                {
                    lcTextBig = "";
                }
                if (daRow["cMeterType"] != null)
                {
                    lcMeterType = Convert.ToString(daRow["cMeterType"]);
                }
                else
                {
                    lcMeterType = "";
                }
                // The gauge range changes only for non-null, non-zero values. For example, a
                // dMaxLc of 0 leaves the gauge's current MaxLc in place.
                if (daRow["dMaxLc"] != System.DBNull.Value)
                {
                    if ( Convert.ToDecimal(daRow["dMaxLc"]) != 0)
                    {
                           oMeter1.MaxLc = Convert.ToDecimal(daRow["dMaxLc"]);
                    }
                }

                if (daRow["dMinLc"] != System.DBNull.Value)
                {
                    if (Convert.ToDecimal(daRow["dMinLc"]) != 0)
                        oMeter1.MinLc = Convert.ToDecimal(daRow["dMinLc"]); ;
                }

                // Each code is kept for readdata and then resolved by setmeter. Slot 0 configures
                // the reading, and slots 1 to 4 configure the numeric fields in order.
                if (daRow["cValue"] != null)
                {
                    lcValue = Convert.ToString(daRow["cValue"]);
                    this.setmeter(lcValue, 0);
                }
                if (daRow["cAlarm1"] != null)
                {
                    lcAlarm1 = Convert.ToString(daRow["cAlarm1"]);
                    this.setmeter(lcAlarm1, 1);
                }
                if (daRow["cAlarm2"] != null)
                {
                    lcAlarm2 = Convert.ToString(daRow["cAlarm2"]);
                    this.setmeter(lcAlarm2, 2);
                }
                if (daRow["cAlarm3"] != null)
                {
                    lcAlarm3 = Convert.ToString(daRow["cAlarm3"]);
                    this.setmeter(lcAlarm3, 3);
                }
                if (daRow["cAlarm4"] != null)
                {
                    lcAlarm4 = Convert.ToString(daRow["cAlarm4"]);
                    this.setmeter(lcAlarm4, 4);
                }

            }

        }
        /// <summary>
        /// Finds the dtAdr row for {controller type, lcCode}. n selects which part of the control
        /// it configures. If no row matches, nothing changes.
        /// </summary>
        private void setmeter(string lcCode, System.Int32 n)
        {
            object[] keyValues=null ;
            DataRow daRow=null ;
            System.Int32 iPoint = 0;
            string lcUnit = null;
            keyValues = new object[2];
            keyValues[0] = lccontroller_type;
            keyValues[1] = lcCode;
            daRow = this.dsSys1.dtAdr.Rows.Find(keyValues);
            if (daRow != null)
            {
                switch (n)
                {
                    // Configures the main reading: unit text, valid range, invalid code and
                    // display digits. A null iPoint keeps the previous liDecimalPlaces.
                    case 0:
                        {
                            if (daRow["cUnit" ] != null)
                            {
                                lcUnit = Convert.ToString(daRow["cUnit"]);
                                this.oMeter1.Unit = lcUnit;
                                this.lblUnit.Text = lcUnit;
                            }

                            if (daRow["dMax" ] != System.DBNull.Value)
                            {
                                // Zero here also means "not set" and gives 99999 as a null dMax
                                // does; kept at 0 it would show every positive reading as "---".
                                if (Convert.ToDecimal(daRow["dMax"]) != 0)
                                {
                                    this.ldMax = Convert.ToDecimal(daRow["dMax"]);
                                }
                                else
                                {
                                    ldMax = new Decimal(99999);
                                }
                            }
                            else
                            {
                                ldMax = new Decimal(99999);
                            }
                            // dMin has no zero check, unlike dMax, so a stored 0 is used as the
                            // real lower bound.
                            if (daRow["dMin" ] != System.DBNull.Value)
                            {
                                this.ldMin = Convert.ToDecimal(daRow["dMin"]);
                            }
                            else
                            {
                                ldMin = new Decimal(0);
                            }

                            if (daRow["dInvalidation" ] != System.DBNull.Value)
                            {
                                // As with dMax, a zero invalidation code is unset and, as a null,
                                // gives 99999.
                                if (Convert.ToDecimal(daRow["dInvalidation"]) != 0)
                                {
                                    this.ldInval = Convert.ToDecimal(daRow["dInvalidation"]);
                                }
                                else
                                {
                                    this.ldInval = new Decimal(99999);
                                }
                            }
                            else
                            {
                                this.ldInval = new Decimal(99999);
                            }

                            if (daRow["iPoint" ] != System.DBNull.Value)
                            {
                                this.liDecimalPlaces = Convert.ToInt32(daRow["iPoint" ]);
                            }
                            break;
                        }
                        
                    // Configures field 1. Maximum is assigned before Minimum, and NumericUpDown
                    // keeps Minimum <= Maximum by moving the other bound. For example, on a 0..100
                    // field, dMax 50 then dMin -20 gives -20..50, while dMin 80 on a 0..50 field
                    // raises Maximum to 80.
                    case 1:
                        {
                            if (daRow["cNameCn" ] != null)
                            {
                                lcGbLabel1 = Convert.ToString(daRow["cNameCn"]);
                            }
                            else
                            {
                                lcGbLabel1 = "";
                            }
                            if (daRow["cNameBig" ] != null)
                            {
                                lcBigLabel1 = Convert.ToString(daRow["cNameBig"]);
                            }
                            else
                            {
                                lcBigLabel1 = "";
                            }
                            if (daRow["cNameEn" ] != null)
                            {
                                lcEnLabel1 = Convert.ToString(daRow["cNameEn"]);
                            }
                            else
                            {
                                lcEnLabel1 = "";
                            }
                            if (daRow["dMax" ] != System.DBNull.Value)
                            {
                                if (Convert.ToDecimal(daRow["dMax"]) != 0)
                                {
                                    this.numericUpDown1.Maximum = Convert.ToDecimal(daRow["dMax"]);
                                }
                            }

                            if (daRow["dMin" ] != System.DBNull.Value)
                            {
                                this.numericUpDown1.Minimum = Convert.ToDecimal(daRow["dMin"]);
                            }

                            // The step is one unit in the last shown digit: iPoint 2 gives 1/10^2
                            // = 0.01 and iPoint 0 gives 1. The double result is converted to
                            // Decimal.
                            if (daRow["iPoint" ] != System.DBNull.Value)
                            {
                                iPoint = Convert.ToInt32(daRow["iPoint" ]);
                                this.numericUpDown1.DecimalPlaces = iPoint;
                                this.numericUpDown1.Increment = new Decimal(1 / Math.Pow(10, iPoint));
                            }
                            break;
                        }
                        
                    // Configures field 2 in the same way as field 1, with its own labels, range
                    // and step.
                    case 2:
                        {
                            if (daRow["cNameCn" ] != null)
                            {
                                lcGbLabel2 = Convert.ToString(daRow["cNameCn"]);
                            }
                            else
                            {
                                lcGbLabel2 = "";
                            }
                            if (daRow["cNameBig" ] != null)
                            {
                                lcBigLabel2 = Convert.ToString(daRow["cNameBig"]);
                            }
                            else
                            {
                                lcBigLabel2 = "";
                            }
                            if (daRow["cNameEn" ] != null)
                            {
                                lcEnLabel2 = Convert.ToString(daRow["cNameEn"]);
                            }
                            else
                            {
                                lcEnLabel2 = "";
                            }
                            if (daRow["dMax" ] != System.DBNull.Value)
                            {
                                if (Convert.ToDecimal(daRow["dMax"]) != 0)
                                {
                                    this.numericUpDown2.Maximum = Convert.ToDecimal(daRow["dMax"]);
                                }
                            }

                            if (daRow["dMin" ] != System.DBNull.Value)
                            {
                                this.numericUpDown2.Minimum = Convert.ToDecimal(daRow["dMin"]);
                            }

                            if (daRow["iPoint" ] != System.DBNull.Value)
                            {
                                iPoint = Convert.ToInt32(daRow["iPoint" ]);
                                this.numericUpDown2.DecimalPlaces = iPoint;
                                this.numericUpDown2.Increment = new Decimal(1 / Math.Pow(10, iPoint));
                            }
                            break;
                        }
                        
                    // Configures field 3 in the same way as field 1.
                    case 3:
                        {
                            if (daRow["cNameCn" ] != null)
                            {
                                lcGbLabel3 = Convert.ToString(daRow["cNameCn"]);
                            }
                            else
                            {
                                lcGbLabel3 = "";
                            }
                            if (daRow["cNameBig" ] != null)
                            {
                                lcBigLabel3 = Convert.ToString(daRow["cNameBig"]);
                            }
                            else
                            {
                                lcBigLabel3 = "";
                            }
                            if (daRow["cNameEn" ] != null)
                            {
                                lcEnLabel3 = Convert.ToString(daRow["cNameEn"]);
                            }
                            else
                            {
                                lcEnLabel3 = "";
                            }
                            if (daRow["dMax" ] != System.DBNull.Value)
                            {
                                if (Convert.ToDecimal(daRow["dMax"]) != 0)
                                {
                                    this.numericUpDown3.Maximum = Convert.ToDecimal(daRow["dMax"]);
                                }
                            }

                            if (daRow["dMin" ] != System.DBNull.Value)
                            {
                                this.numericUpDown3.Minimum = Convert.ToDecimal(daRow["dMin"]);
                            }

                            if (daRow["iPoint" ] != System.DBNull.Value)
                            {
                                iPoint = Convert.ToInt32(daRow["iPoint" ]);
                                this.numericUpDown3.DecimalPlaces = iPoint;
                                this.numericUpDown3.Increment = new Decimal(1 / Math.Pow(10, iPoint));
                            }
                            break;
                        }
                        
                    // Configures field 4 in the same way as field 1.
                    case 4:
                        {
                            if (daRow["cNameCn" ] != null)
                            {
                                lcGbLabel4 = Convert.ToString(daRow["cNameCn"]);
                            }
                            else
                            {
                                lcGbLabel4 = "";
                            }
                            if (daRow["cNameBig" ] != null)
                            {
                                lcBigLabel4 = Convert.ToString(daRow["cNameBig"]);
                            }
                            else
                            {
                                lcBigLabel4 = "";
                            }
                            if (daRow["cNameEn" ] != null)
                            {
                                lcEnLabel4 = Convert.ToString(daRow["cNameEn"]);
                            }
                            else
                            {
                                lcEnLabel4 = "";
                            }
                            if (daRow["dMax" ] != System.DBNull.Value)
                            {
                                if (Convert.ToDecimal(daRow["dMax"]) != 0)
                                {
                                    this.numericUpDown4.Maximum = Convert.ToDecimal(daRow["dMax"]);
                                }
                            }

                            if (daRow["dMin" ] != System.DBNull.Value)
                            {
                                this.numericUpDown4.Minimum = Convert.ToDecimal(daRow["dMin"]);
                            }

                            if (daRow["iPoint" ] != System.DBNull.Value)
                            {
                                iPoint = Convert.ToInt32(daRow["iPoint" ]);
                                this.numericUpDown4.DecimalPlaces = iPoint;
                                this.numericUpDown4.Increment = new Decimal(1 / Math.Pow(10, iPoint));
                            }
                            break;
                        }
                }

            }

        }
        /// <summary>
        /// Refreshes the displayed reading and the four alarm fields from dtAdr's dValue column.
        /// One key array is reused, with only its second element changed for each code. A missing
        /// row or a null dValue leaves that box and its gauge property as they were.
        /// </summary>
        public void readdata()
        {
            object[] keyValues=null;
            String lcBuffer;
            DataRow drAlarm1;
            DataRow drAlarm2;
            DataRow drAlarm3;
            DataRow drAlarm4;
            DataRow dr = null;
            lcBuffer = null;
            drAlarm4 = null;
            drAlarm3 = null;
            drAlarm1 = null;
            drAlarm2 = null;
            keyValues = new object [2]  ;
            keyValues[0] = lccontroller_type;
            keyValues[1] = lcValue;
            dr = this.dsSys1.dtAdr.Rows.Find(keyValues);
            if (dr != null && dr["dValue" ] != System.DBNull.Value)
            {
                // Order matters: the range test runs first and may set "---", then the OPEN test
                // overrides it, so a reading equal to ldInval shows OPEN even when ldInval lies
                // outside ldMin..ldMax (the default 99999 is above the default ldMax fallback only
                // when dMax is null or zero).
                decimal ldValue = Convert.ToDecimal(dr["dValue" ]);
                // Formats with the configured digits. For example, 12.3456 with liDecimalPlaces 2
                // becomes "12.35".
                lcBuffer = ldValue.ToString("F" + liDecimalPlaces);
                // Resets the colours before the range test, so a gray left by an earlier
                // out-of-range reading clears once the value is back in range.
                textBox1.BackColor = this.Highlight ? Color.Blue : Color.Black;
                textBox1.ForeColor = Color.White; 
                    // With ldMin 0, ldMax 500 and ldInval 99999, a reading of 600 shows "---" on
                    // gray. A reading of 99999 is also out of range but then shows "OPEN", with
                    // the box still gray.
                    if (ldValue < this.ldMin | ldValue > this.ldMax)
                    {
                        lcBuffer = "---";
                        this.textBox1.BackColor = Color.Gray;
                    }
                    if (ldValue == this.ldInval)
                    {
                        lcBuffer = "OPEN";
                    }

                    // The gauge receives the text, so it gets "---" or "OPEN" rather than a number
                    // in those cases.
                    this.oMeter1.Value = lcBuffer;
                    this.textBox1.Text = lcBuffer;
            }
            // Each alarm value is clamped into its field's range before it is assigned, because
            // NumericUpDown.Value throws when given a value outside Minimum..Maximum. Gray marks a
            // clamped value. For example, with a field range of 0..100, a stored 150 shows as 100
            // on gray.
            keyValues[1] = lcAlarm1;
            drAlarm1 = this.dsSys1.dtAdr.Rows.Find(keyValues);
            if (drAlarm1 != null)
            {
                if (drAlarm1["dValue" ] != System.DBNull.Value)
                {
                    Decimal ldAlarm1 = Convert.ToDecimal(drAlarm1["dValue"]);
                    if (ldAlarm1 < this.numericUpDown1.Minimum)
                    {
                        this.numericUpDown1.Value = this.numericUpDown1.Minimum;
                        this.numericUpDown1.BackColor = Color.Gray;
                    }
                    else if (ldAlarm1 > this.numericUpDown1.Maximum)
                    {
                        this.numericUpDown1.Value = this.numericUpDown1.Maximum;
                        this.numericUpDown1.BackColor = Color.Gray;
                    }
                    else
                    {
                        this.numericUpDown1.Value = ldAlarm1;
                        // An in-range value gets the same background the Highlight setter uses, so
                        // readdata and Highlight agree.
                        this.numericUpDown1.BackColor = this.Highlight ? Color.White : Color.Black;
                    }

                    // The gauge is fed from the control, not from ldAlarm1, so it always shows the same
                    // clamped limit the user sees.
                    this.oMeter1.AlarmMax = this.numericUpDown1.Value;

 
                }
            }
            // Field 2 feeds the gauge's pAlarmMax, using the same clamping and gray marking as
            // field 1.
            keyValues[1] = lcAlarm2;
            drAlarm2 = this.dsSys1.dtAdr.Rows.Find(keyValues);
            if (drAlarm2 != null)
            {
                if (drAlarm2["dValue" ] != System.DBNull.Value)
                {
                    Decimal ldAlarm2 = Convert.ToDecimal(drAlarm2["dValue" ]);
                     if (ldAlarm2 < this.numericUpDown2.Minimum)
                     {
                         this.numericUpDown2.Value  = this.numericUpDown2.Minimum ;
                         this.numericUpDown2.BackColor = Color.Gray;
                     }
                    else if (ldAlarm2 > this.numericUpDown2.Maximum)
                     {
                         this.numericUpDown2.Value  = this.numericUpDown2.Maximum;
                         this.numericUpDown2.BackColor = Color.Gray;
                     }
                    else
                     {
                         this.numericUpDown2.Value  =  ldAlarm2;
                         this.numericUpDown2.BackColor = this.Highlight ? Color.White : Color.Black;
                     }

                    this.oMeter1.pAlarmMax = this.numericUpDown2.Value ;

                }
            }
            // Field 3 feeds the gauge's pAlarmMin in the same way.
            keyValues[1] = lcAlarm3;
            drAlarm3 = this.dsSys1.dtAdr.Rows.Find(keyValues);
            if (drAlarm3 != null)
            {
                if (drAlarm3["dValue" ] != System.DBNull.Value)
                {
                    Decimal ldAlarm3 = Convert.ToDecimal(drAlarm3["dValue" ]);
                    if (ldAlarm3 < this.numericUpDown3.Minimum)
                    {
                        this.numericUpDown3.Value = this.numericUpDown3.Minimum;
                        this.numericUpDown3.BackColor = Color.Gray;
                    }
                    else if (ldAlarm3 > this.numericUpDown3.Maximum)
                    {
                        this.numericUpDown3.Value = this.numericUpDown3.Maximum;
                        this.numericUpDown3.BackColor = Color.Gray;
                    }
                    else
                    {
                        this.numericUpDown3.Value = ldAlarm3;
                        this.numericUpDown3.BackColor = this.Highlight ? Color.White : Color.Black;
                    }

                    this.oMeter1.pAlarmMin = this.numericUpDown3.Value;

                }
            }
            // Field 4 feeds the gauge's AlarmMin in the same way.
            keyValues[1] = lcAlarm4;
            drAlarm4 = this.dsSys1.dtAdr.Rows.Find(keyValues);
            if (drAlarm4 != null)
            {
                if (drAlarm4["dValue" ] != System.DBNull.Value)
                {
                    Decimal ldAlarm4 = Convert.ToDecimal(drAlarm4["dValue" ]);
                    if (ldAlarm4 < this.numericUpDown4.Minimum)
                    {
                        this.numericUpDown4.Value = this.numericUpDown4.Minimum;
                        this.numericUpDown4.BackColor = Color.Gray;
                    }
                    else  if (ldAlarm4 > this.numericUpDown4.Maximum)
                    {
                        this.numericUpDown4.Value = this.numericUpDown4.Maximum;
                        this.numericUpDown4.BackColor = Color.Gray;
                    }
                    else
                    { 
                        this.numericUpDown4.Value = ldAlarm4;
                        this.numericUpDown4.BackColor = this.Highlight ? Color.White : Color.Black;
                    }

                    this.oMeter1.AlarmMin = this.numericUpDown4.Value;

                }
            }

        }

        /// <summary>
        /// Reapplies the two colour schemes using the gauge's current Highlight flag. It sets the
        /// same colours as the Highlight setter without writing the flag, and it also clears gray
        /// marks.
        /// </summary>
        private void setcolor()
        {
            if (this.oMeter1.Highlight == true)
            {
                this.textBox1.BackColor = Color.Blue;
                this.textBox1.ForeColor = Color.White;

                this.numericUpDown1.BackColor = Color.White;
                this.numericUpDown2.BackColor = Color.White;
                this.numericUpDown3.BackColor = Color.White;
                this.numericUpDown4.BackColor = Color.White;
                this.numericUpDown1.ForeColor = Color.Magenta;
                this.numericUpDown2.ForeColor = Color.FromArgb(192, 192, 0);
                this.numericUpDown3.ForeColor = Color.FromArgb(192, 192, 0); ;
                this.numericUpDown4.ForeColor = Color.Magenta;
            }
            else
            {
                this.textBox1.BackColor = Color.Black;
                this.textBox1.ForeColor = Color.White;

                this.numericUpDown1.BackColor = Color.Black;
                this.numericUpDown2.BackColor = Color.Black;
                this.numericUpDown3.BackColor = Color.Black;
                this.numericUpDown4.BackColor = Color.Black;
                this.numericUpDown1.ForeColor = Color.White;
                this.numericUpDown2.ForeColor = Color.White;
                this.numericUpDown3.ForeColor = Color.White;
                this.numericUpDown4.ForeColor = Color.White;
            }

        }

        /// <summary>
        /// Above 190 px of height, the value box and unit label move 10 px lower. Otherwise they
        /// return to their designer positions. In both layouts the label stays 3 px below the box's
        /// top and 54 px to its right.
        /// </summary>
        private void gbZs_Resize(object sender, System.EventArgs e)
        {

            if (this.Height > 190)
            {
                this.textBox1.Location = new Point(18, 156);
                this.lblUnit.Location = new Point(72, 159);
            }
            else
            {
                this.textBox1.Location = new Point(18, 146);
                this.lblUnit.Location = new Point(72, 149);

            }
        }

    }
}
