/*
 * A Windows Forms panel that shows one reading from the dsSys1 dataset on a tMeter, next to a
 * read-only text box, a unit label and two spinners holding setpoints, each with a drag handle
 * beside the meter. Setting controller_type and then cMeterId makes setpb look the meter up in
 * dtMeter by that key pair. setmeter then fetches from dtAdr the reading's unit, range, invalid
 * value and decimal places, and the captions and ranges of the two setpoints. cLanguage should
 * come after that, as it only copies captions already loaded. readdata looks the three codes up
 * again in dtAdr for their current dValue and pushes them into the text box, spinners and meter.
 * Painting copies the spinner values into the meter's AlarmMax and pAlarmMax and moves each handle
 * level with its value, while dragging a handle writes a new value back into its spinner.
 */
namespace Meter
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class gbT : UserControl, gbBase
    {
        /// <summary>
        /// Captions of the first setpoint spinner in each language (Gb, Big, En), filled by
        /// setmeter case 1 and picked by cLanguage; the fields for the second spinner follow the
        /// same pattern through setmeter case 2.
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
        /// Group box captions in the three languages, read from the dtMeter row by setpb.
        /// </summary>
        private string lcTextCn;
        private string lcTextEn;
        private string lcTextBig;
        /// <summary>
        /// Accepted reading range and the value that marks an invalid reading, set by setmeter case
        /// 0 and checked by readdata; until then all three are zero.
        /// </summary>
        private decimal ldMax;
        private decimal ldMin;
        private decimal ldInval;
        /// <summary>
        /// First part of every dtMeter and dtAdr key; it must be set before cMeterId, because setpb
        /// and setmeter read it during that setter.
        /// </summary>
        private string lccontroller_type;
        private string lcLanguage;
        private string lcMeterId;
        private string lcMeterType;
        /// <summary>
        /// dtAdr codes of the reading and of the two setpoints, taken from the dtMeter row by setpb
        /// and looked up again on each readdata.
        /// </summary>
        private string lcValue;
        private string lcAlarm1;
        private string lcAlarm2;
        private string lcAlarm3;
        private string lcAlarm4;
        /// <summary>
        /// Digits after the point for the reading text, from iPoint; e.g. 2 formats 3.14159 as
        /// "3.14".
        /// </summary>
        private int liDecimalPlaces;
        /// <summary>
        /// Must be assigned by the owner before cMeterId is set or readdata is called; its dtMeter
        /// and dtAdr tables are searched with Rows.Find on a two-value key, which needs each
        /// table's primary key to have two columns in that order.
        /// </summary>
        public dsSys dsSys1;
        private Container components;
        public GroupBox groupBox1;
        public Label lblUnit;
        public TextBox textBox1;
        /// <summary>
        /// itemNumeric instances held through their NumericUpDown base type; numericUpDown1 is the
        /// setpoint fed to oMeter1.AlarmMax and numericUpDown2 the one fed to pAlarmMax.
        /// </summary>
        public NumericUpDown numericUpDown2;
        public NumericUpDown numericUpDown1;
        public Label label2;
        public Label label1;
        public tMeter oMeter1;
        /// <summary>
        /// Drag handles for the two setpoints: button1 for numericUpDown1 on the left of the meter,
        /// button2 for numericUpDown2 on its right.
        /// </summary>
        public Button button1;
        public Button button2;

        public gbT()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Releases the components container when there is one; base.Dispose then disposes the
        /// child controls added to Controls.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every child sits in groupBox1, which fills the control, so all positions here are in
        /// groupBox1's coordinates. Only the text box and unit label are moved later, by
        /// gbT_Resize, and the handles by gbT_Paint. Only numericUpDown1 gets a ValueChanged
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.oMeter1 = new tMeter();
            this.button1 = new Button();
            this.button2 = new Button();
            this.textBox1 = new TextBox();
            this.lblUnit = new Label();
            this.label1 = new Label();
            this.numericUpDown1 = new itemNumeric();
            this.label2 = new Label();
            this.numericUpDown2 = new itemNumeric();
            this.groupBox1.Controls.Add(this.oMeter1);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.lblUnit);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.numericUpDown1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.numericUpDown2);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            // The drag handles share groupBox1 with the meter, whose Y of 15 puts a value v at
            // y = 145 - v, as gbT_Paint and the MouseMove handlers assume.
            this.oMeter1.Location = new Point(20, 15);
            this.oMeter1.Name = "oMeter1";
            this.oMeter1.Size = new Size(30, 145);
            this.button1.Location = new Point(4, 0);
            this.button1.Name = "button1";
            this.button1.Size = new Size(14, 10);
            this.button1.MouseMove += new MouseEventHandler(this.button1_MouseMove);
            this.button2.Location = new Point(52, 0);
            this.button2.Name = "button2";
            this.button2.Size = new Size(14, 10);
            this.button2.MouseMove += new MouseEventHandler(this.button2_MouseMove);
            this.textBox1.Location = new Point(66, 145);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(34, 20);
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.lblUnit.Location = new Point(102, 147);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new Size(24, 16);
            this.label1.Location = new Point(66, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(58, 16);
            this.numericUpDown1.Location = new Point(66, 33);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(58, 20);
            this.numericUpDown1.ValueChanged += new EventHandler(this.numericUpDown1_ValueChanged);
            this.label2.Location = new Point(66, 60);
            this.label2.Name = "label2";
            this.label2.Size = new Size(58, 16);
            this.numericUpDown2.Location = new Point(66, 78);
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new Size(58, 20);
            base.Controls.Add(this.groupBox1);
            // The strip left uncovered lets gbT_Paint run when the panel is shown.
            base.DockPadding.Top = 1;
            base.Name = "gbT";
            base.Size = new Size(128, 170);
            base.Load += new EventHandler(this.gbT_Load);
            base.Paint += new PaintEventHandler(this.gbT_Paint);
            base.Resize += new EventHandler(this.gbT_Resize);
        }

        /// <summary>
        /// Gives the meter both setpoints before the first paint, which copies them again anyway.
        /// </summary>
        private void gbT_Load(object sender, EventArgs e)
        {
            this.oMeter1.AlarmMax = this.numericUpDown1.Value;
            this.oMeter1.pAlarmMax = this.numericUpDown2.Value;
        }

        /// <summary>
        /// Runs on every paint of the control, including the this.Refresh() calls from the drag
        /// handlers, so it is where setpoint changes reach the meter and the handles.
        /// </summary>
        private void gbT_Paint(object sender, PaintEventArgs e)
        {
            this.oMeter1.AlarmMax = this.numericUpDown1.Value;
            this.oMeter1.pAlarmMax = this.numericUpDown2.Value;
            this.oMeter1.Refresh();
            // Convert.ToInt32 rounds the decimal to the nearest whole number, with halves going to
            // the even one, so 30.5 and 29.5 both give 30 and an offset of 100.
            int iOffset1 = 130 - Convert.ToInt32(this.numericUpDown1.Value);
            int iOffset2 = 130 - Convert.ToInt32(this.numericUpDown2.Value);
            // The cap keeps a value below zero at the meter's bottom, e.g. -20 gives 150, clamped
            // to 130. There is no lower cap, so a value above 130 gives a negative offset and
            // lifts the handle above the meter's top.
            if (iOffset1 > 130)
            {
                iOffset1 = 130;
            }
            if (iOffset2 > 130)
            {
                iOffset2 = 130;
            }
            // Centres the handle on the value's level: for a value of 30 its top goes to 15 + 100
            // - 5 = 110, so its middle sits at 115 = 145 - 30.
            Point location1 = new Point(this.button1.Location.X, this.oMeter1.Location.Y + (iOffset1 - (this.button1.Height / 2)));
            this.button1.Location = location1;
            Point location2 = new Point(this.button2.Location.X, this.oMeter1.Location.Y + (iOffset2 - (this.button2.Height / 2)));
            this.button2.Location = location2;
        }

        /// <summary>
        /// Above 190 px of height the text box moves to y 0x9b (155) and the unit label to 0x9d
        /// (157); otherwise they return to 145 and 147 as laid out in InitializeComponent. The
        /// label stays 2 px lower at x 0x66 (102), just right of the 34 px wide text box.
        /// </summary>
        private void gbT_Resize(object sender, EventArgs e)
        {
            if (base.Height > 190)
            {
                this.textBox1.Location = new Point(66, 0x9b);
                this.lblUnit.Location = new Point(0x66, 0x9d);
            }
            else
            {
                this.textBox1.Location = new Point(66, 0x91);
                this.lblUnit.Location = new Point(0x66, 0x93);
            }
        }

        /// <summary>
        /// Write-only; changing it does not reload the meter, so cMeterId has to be set again
        /// afterwards.
        /// </summary>
        public string controller_type
        {
            set
            {
                this.lccontroller_type = value;
            }
        }

        /// <summary>
        /// Setting it reloads captions, codes and limits through setpb; an id with no dtMeter row
        /// leaves all of them as they were, though the id is still stored.
        /// </summary>
        public string cMeterId
        {
            get
            {
                return this.lcMeterId;
            }
            set
            {
                this.lcMeterId = value;
                this.setpb(value);
            }
        }

        /// <summary>
        /// Comes from the cMeterType column of the last dtMeter row setpb found; null before any
        /// was found.
        /// </summary>
        public string cMeterType
        {
            get
            {
                return this.lcMeterType;
            }
        }

        /// <summary>
        /// Write-only. It only changes the spinners' Enabled and ReadOnly; the drag handlers set
        /// Value directly and do not check it.
        /// </summary>
        public bool Edit
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.numericUpDown1.Enabled = value;
                this.numericUpDown1.ReadOnly = !value;
                this.numericUpDown2.Enabled = value;
                this.numericUpDown2.ReadOnly = !value;
            }
        }

        /// <summary>
        /// Stored in oMeter1 and read back from there; the colours set here are also the ones
        /// readdata restores for an in-range value, so both have to change together.
        /// </summary>
        public bool Highlight
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.oMeter1.Highlight;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.oMeter1.Highlight = value;
                if (value)
                {
                    this.textBox1.BackColor = Color.Blue;
                    this.textBox1.ForeColor = Color.White;
                    this.numericUpDown1.BackColor = Color.White;
                    this.numericUpDown2.BackColor = Color.White;
                    this.numericUpDown1.ForeColor = Color.Magenta;
                    this.numericUpDown2.ForeColor = Color.FromArgb(0xc0, 0xc0, 0);
                }
                else
                {
                    this.textBox1.BackColor = Color.Black;
                    this.textBox1.ForeColor = Color.White;
                    this.numericUpDown1.BackColor = Color.Black;
                    this.numericUpDown2.BackColor = Color.Black;
                    this.numericUpDown1.ForeColor = Color.White;
                    this.numericUpDown2.ForeColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Fetches the current dValue of the reading and both setpoints from dtAdr by the codes
        /// setpb stored, and repaints oMeter1 once at the end only if its value or a setpoint
        /// changed. A missing row or a DBNull dValue leaves that part of the display untouched.
        /// </summary>
        public void readdata()
        {
            object[] keyValues = null;
            string lcVal = null;
            bool lbRefresh = false;
            DataRow row = null;
            DataRow rowAlarm1 = null;
            DataRow rowAlarm2 = null;
            keyValues = new object[2];
            keyValues[0] = this.lccontroller_type;
            keyValues[1] = this.lcValue;
            row = this.dsSys1.dtAdr.Rows.Find(keyValues);
            if ((row != null) && (row["dValue"] != DBNull.Value))
            {
                decimal d = Convert.ToDecimal(row["dValue"]);
                // With liDecimalPlaces 1 a value of 23.46 becomes "23.5"; the colours are reset
                // first so that a reading back in range loses the grey of an earlier out-of-range
                // one.
                lcVal = d.ToString("F" + this.liDecimalPlaces);
                this.textBox1.BackColor = this.Highlight ? Color.Blue : Color.Black;
                this.textBox1.ForeColor = Color.White;
                // Both range ends count as valid. The invalid check comes second, so a reading
                // equal to ldInval shows "OPEN" even when it is also out of range, but then keeps
                // the grey background.
                if ((d < this.ldMin) || (d > this.ldMax))
                {
                    lcVal = "---";
                    this.textBox1.BackColor = Color.Gray;
                }
                if (d == this.ldInval)
                {
                    lcVal = "OPEN";
                }
                // When the text changes, textBox1_TextChanged repaints the meter before
                // oMeter1.Value is updated below; the Refresh at the end shows the new value.
                this.textBox1.Text = lcVal;
                // The meter gets the displayed string, "---" or "OPEN" included, not the number.
                if (!this.oMeter1.Value.Equals(lcVal))
                {
                    this.oMeter1.Value = lcVal;
                    lbRefresh = true;
                }
            }
            // The same key array is reused with only its second item swapped.
            keyValues[1] = this.lcAlarm1;
            rowAlarm1 = this.dsSys1.dtAdr.Rows.Find(keyValues);
            if ((rowAlarm1 != null) && (rowAlarm1["dValue"] != DBNull.Value))
            {
                decimal ldAlarm1 = Convert.ToDecimal(rowAlarm1["dValue"]);
                // NumericUpDown.Value throws for a value outside Minimum..Maximum, so the setpoint
                // is clamped and the spinner turned grey; e.g. with a range of 0 to 100 a stored
                // 120 shows as 100 in grey.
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
                    // Setting Value fires numericUpDown1_ValueChanged, which repaints the meter
                    // with the old AlarmMax; the copy below and the final Refresh bring it up to
                    // date.
                    this.numericUpDown1.Value = ldAlarm1;
                    this.numericUpDown1.BackColor = this.Highlight ? Color.White : Color.Black;
                }
                if (this.oMeter1.AlarmMax != this.numericUpDown1.Value)
                {
                    this.oMeter1.AlarmMax = this.numericUpDown1.Value;
                    lbRefresh = true;
                }
            }
            keyValues[1] = this.lcAlarm2;
            rowAlarm2 = this.dsSys1.dtAdr.Rows.Find(keyValues);
            // Same steps for the second setpoint; numericUpDown2 has no ValueChanged handler, so
            // the meter only repaints through the final Refresh or gbT_Paint.
            if ((rowAlarm2 != null) && (rowAlarm2["dValue"] != DBNull.Value))
            {
                decimal ldAlarm2 = Convert.ToDecimal(rowAlarm2["dValue"]);
                if (ldAlarm2 < this.numericUpDown2.Minimum)
                {
                    this.numericUpDown2.Value = this.numericUpDown2.Minimum;
                    this.numericUpDown2.BackColor = Color.Gray;
                }
                else if (ldAlarm2 > this.numericUpDown2.Maximum)
                {
                    this.numericUpDown2.Value = this.numericUpDown2.Maximum;
                    this.numericUpDown2.BackColor = Color.Gray;
                }
                else
                {
                    this.numericUpDown2.Value = ldAlarm2;
                    this.numericUpDown2.BackColor = this.Highlight ? Color.White : Color.Black;
                }
                if (this.oMeter1.pAlarmMax != this.numericUpDown2.Value)
                {
                    this.oMeter1.pAlarmMax = this.numericUpDown2.Value;
                    lbRefresh = true;
                }
            }
            if (lbRefresh)
            {
                this.oMeter1.Refresh();
            }
        }

        /// <summary>
        /// Finds the meter by (controller type, meter id) in dtMeter and keeps its three names, its
        /// type and its codes; each code is then passed to setmeter, 0 for the reading, 1 and 2 for
        /// the setpoints, to load that code's details from dtAdr.
        /// </summary>
        private void setpb(string cmeterid)
        {
            DataRow row;
            object[] keyValues = null;
            row = null;
            keyValues = new object[2];
            keyValues[0] = this.lccontroller_type;
            keyValues[1] = cmeterid;
            row = this.dsSys1.dtMeter.Rows.Find(keyValues);
            if (row != null)
            {
                if (row["cNameCn"] != null)
                {
                    this.lcTextCn = Convert.ToString(row["cNameCn"]);
                }
                else
                {
                    this.lcTextCn = "";
                }
                if (row["cNameEn"] != null)
                {
                    this.lcTextEn = Convert.ToString(row["cNameEn"]);
                }
                else
                {
                    this.lcTextEn = "";
                }
                if (row["cNameBig"] != null)
                {
                    this.lcTextBig = Convert.ToString(row["cNameBig"]);
                }
                else
                {
                    this.lcTextBig = "";
                }
                if (row["cMeterType"] != null)
                {
                    this.lcMeterType = Convert.ToString(row["cMeterType"]);
                }
                else
                {
                    this.lcMeterType = "";
                }
                if (row["cValue"] != null)
                {
                    this.lcValue = Convert.ToString(row["cValue"]);
                    this.setmeter(this.lcValue, 0);
                }
                if (row["cAlarm1"] != null)
                {
                    this.lcAlarm1 = Convert.ToString(row["cAlarm1"]);
                    this.setmeter(this.lcAlarm1, 1);
                }
                // Clearing lcAlarm2 first lets the blank test below see whether cAlarm2 gave a
                // code; when it is empty or spaces only, cAlarm4 is used for the second setpoint
                // instead.
                this.lcAlarm2 = "";
                if (row["cAlarm2"] != null)
                {
                    this.lcAlarm2 = Convert.ToString(row["cAlarm2"]);
                    this.setmeter(this.lcAlarm2, 2);
                }
                if ((row["cAlarm4"] != null) && (this.lcAlarm2.Trim().Length == 0))
                {
                    this.lcAlarm2 = Convert.ToString(row["cAlarm4"]);
                    this.setmeter(this.lcAlarm2, 2);
                }
            }
        }

        /// <summary>
        /// Looks lcCode up in dtAdr and copies its settings to the place chosen by n; an unknown
        /// code or an n other than 0, 1 or 2 changes nothing.
        /// </summary>
        private void setmeter(string lcCode, int n)
        {
            DataRow row;
            object[] keyValues = null;
            row = null;
            keyValues = new object[2];
            keyValues[0] = this.lccontroller_type;
            keyValues[1] = lcCode;
            row = this.dsSys1.dtAdr.Rows.Find(keyValues);
            if (row != null)
            {
                switch (n)
                {
                    case 0:
                        if (row["cUnit"] != null)
                        {
                            string lcUnit = Convert.ToString(row["cUnit"]);
                            this.oMeter1.Unit = lcUnit;
                            this.lblUnit.Text = lcUnit;
                        }
                        // A dMax of 0 is treated as unset: like a null dMax it means no upper
                        // limit in practice, 99999.
                        if (row["dMax"] != DBNull.Value)
                        {
                            decimal dMax = Convert.ToDecimal(row["dMax"]);
                            if (dMax != 0M)
                            {
                                this.ldMax = Convert.ToDecimal(row["dMax"]);
                            }
                            else
                            {
                                this.ldMax = 99999M;
                            }
                        }
                        else
                        {
                            this.ldMax = 99999M;
                        }
                        // With no dMin the floor is 0, so a negative reading shows as "---" in
                        // readdata.
                        if (row["dMin"] != DBNull.Value)
                        {
                            this.ldMin = Convert.ToDecimal(row["dMin"]);
                        }
                        else
                        {
                            this.ldMin = 0M;
                        }
                        // A dInvalidation of 0 is unset in the same way as dMax. The default of
                        // 99999 rarely matches a real reading.
                        if (row["dInvalidation"] != DBNull.Value)
                        {
                            decimal dInval = Convert.ToDecimal(row["dInvalidation"]);
                            if (dInval != 0M)
                            {
                                this.ldInval = Convert.ToDecimal(row["dInvalidation"]);
                            }
                            else
                            {
                                this.ldInval = 99999M;
                            }
                        }
                        else
                        {
                            this.ldInval = 99999M;
                        }
                        // A DBNull iPoint keeps the previous number of decimal places.
                        if (row["iPoint"] != DBNull.Value)
                        {
                            this.liDecimalPlaces = Convert.ToInt32(row["iPoint"]);
                        }
                        break;

                    case 1:
                        if (row["cNameCn"] != null)
                        {
                            this.lcGbLabel1 = Convert.ToString(row["cNameCn"]);
                        }
                        else
                        {
                            this.lcGbLabel1 = "";
                        }
                        if (row["cNameBig"] != null)
                        {
                            this.lcBigLabel1 = Convert.ToString(row["cNameBig"]);
                        }
                        else
                        {
                            this.lcBigLabel1 = "";
                        }
                        if (row["cNameEn"] != null)
                        {
                            this.lcEnLabel1 = Convert.ToString(row["cNameEn"]);
                        }
                        else
                        {
                            this.lcEnLabel1 = "";
                        }
                        // Unlike ldMax there is no 99999 default here: a DBNull or zero dMax
                        // leaves the spinner's Maximum as it was, and a DBNull dMin leaves
                        // Minimum. NumericUpDown keeps Value inside any new bound.
                        if (row["dMax"] != DBNull.Value)
                        {
                            decimal dMax = Convert.ToDecimal(row["dMax"]);
                            if (dMax != 0M)
                            {
                                this.numericUpDown1.Maximum = Convert.ToDecimal(row["dMax"]);
                            }
                        }
                        if (row["dMin"] != DBNull.Value)
                        {
                            this.numericUpDown1.Minimum = Convert.ToDecimal(row["dMin"]);
                        }
                        if (row["iPoint"] != DBNull.Value)
                        {
                            int decimalPlaces = Convert.ToInt32(row["iPoint"]);
                            this.numericUpDown1.DecimalPlaces = decimalPlaces;
                            // The step is one unit of the last shown digit: iPoint 2 gives 1/10^2
                            // = 0.01, iPoint 0 gives 1.
                            this.numericUpDown1.Increment = new decimal(1.0 / Math.Pow(10.0, (double) decimalPlaces));
                        }
                        break;

                    // Mirrors case 1 for the second setpoint's captions, numericUpDown2 and its
                    // range and step.
                    case 2:
                        if (row["cNameCn"] != null)
                        {
                            this.lcGbLabel2 = Convert.ToString(row["cNameCn"]);
                        }
                        else
                        {
                            this.lcGbLabel2 = "";
                        }
                        if (row["cNameBig"] != null)
                        {
                            this.lcBigLabel2 = Convert.ToString(row["cNameBig"]);
                        }
                        else
                        {
                            this.lcBigLabel2 = "";
                        }
                        if (row["cNameEn"] != null)
                        {
                            this.lcEnLabel2 = Convert.ToString(row["cNameEn"]);
                        }
                        else
                        {
                            this.lcEnLabel2 = "";
                        }
                        if (row["dMax"] != DBNull.Value)
                        {
                            decimal dMax = Convert.ToDecimal(row["dMax"]);
                            if (dMax != 0M)
                            {
                                this.numericUpDown2.Maximum = Convert.ToDecimal(row["dMax"]);
                            }
                        }
                        if (row["dMin"] != DBNull.Value)
                        {
                            this.numericUpDown2.Minimum = Convert.ToDecimal(row["dMin"]);
                        }
                        if (row["iPoint"] != DBNull.Value)
                        {
                            int decimalPlaces = Convert.ToInt32(row["iPoint"]);
                            this.numericUpDown2.DecimalPlaces = decimalPlaces;
                            this.numericUpDown2.Increment = new decimal(1.0 / Math.Pow(10.0, (double) decimalPlaces));
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Runs for every mouse move over the handle but acts only while the left button is held.
        /// e.Y is relative to the handle, so adding its Location.Y gives the pointer's height in
        /// groupBox1; the Refresh then runs gbT_Paint, which moves the handle to the new value, so
        /// it follows the pointer.
        /// </summary>
        private void button1_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                decimal d;
                int iY;
                // Dragging only counts while the pointer, in groupBox1's coordinates (the handle's
                // and the meter's), stays between 10 and 145 px below its top. Outside that band
                // the move is ignored and the value stays put.
                if (this.button1.Location.Y + e.Y < 10)
                {
                    iY = 0;
                }
                else
                {
                    iY = 1;
                }
                if (this.button1.Location.Y + e.Y <= 145)
                {
                    iY &= 1;
                }
                else
                {
                    iY = 0;
                }
                if (iY != 0)
                {
                    iY = this.button1.Location.Y + e.Y;
                    // The pointer height is a whole number of pixels, so a drag always yields a
                    // whole setpoint, even when DecimalPlaces allows fractions.
                    d = new decimal((double) Convert.ToInt64(iY));
                    // 0x91 (145) is the same bound as the drag limit above, so a pointer 10 px
                    // below groupBox1's top gives 135 and one at 145 px gives 0. A result outside
                    // numericUpDown1's Minimum..Maximum is clamped to it, as readdata does.
                    d = new decimal((double) Convert.ToInt64(0x91 - Convert.ToInt32(d)));
                    this.numericUpDown1.Value = Math.Min(Math.Max(d, this.numericUpDown1.Minimum), this.numericUpDown1.Maximum);
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Same drag rules as button1_MouseMove, writing to numericUpDown2; as that spinner has no
        /// ValueChanged handler, the control-wide Refresh is what passes the new value to pAlarmMax
        /// through gbT_Paint.
        /// </summary>
        private void button2_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                decimal d;
                int iY;
                if (this.button2.Location.Y + e.Y < 10)
                {
                    iY = 0;
                }
                else
                {
                    iY = 1;
                }
                if (this.button2.Location.Y + e.Y <= 145)
                {
                    iY &= 1;
                }
                else
                {
                    iY = 0;
                }
                if (iY != 0)
                {
                    iY = this.button2.Location.Y + e.Y;
                    d = new decimal((double) Convert.ToInt64(iY));
                    // 145 minus the pointer offset becomes the setpoint, for example an offset of
                    // 45 gives 100. An out-of-range result is clamped to the spinner's range.
                    d = new decimal((double) Convert.ToInt64(0x91 - Convert.ToInt32(d)));
                    this.numericUpDown2.Value = Math.Min(Math.Max(d, this.numericUpDown2.Minimum), this.numericUpDown2.Maximum);
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Repaints the meter when the first setpoint changes, whether from the spinner itself, a
        /// drag or readdata.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            this.oMeter1.Refresh();
        }

        /// <summary>
        /// Repaints the meter whenever readdata changes the shown text.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            this.oMeter1.Refresh();
        }

        /// <summary>
        /// Write-only. "English" and "Big5", matched exactly and case-sensitively, pick those
        /// captions; any other string picks the Gb ones, and value must not be null. It copies the
        /// captions loaded by the last cMeterId, so it has to be set again after a new cMeterId.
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
                    this.groupBox1.Text = this.lcTextEn;
                }
                else if (value.Equals("Big5"))
                {
                    this.label1.Text = this.lcBigLabel1;
                    this.label2.Text = this.lcBigLabel2;
                    this.groupBox1.Text = this.lcTextBig;
                }
                else
                {
                    this.label1.Text = this.lcGbLabel1;
                    this.label2.Text = this.lcGbLabel2;
                    this.groupBox1.Text = this.lcTextCn;
                }
            }
        }
    }
}
