/*
 * Shows a meter's two alarm slots, a prealarm code and an alarm code, each as a code box and a
 * description box coloured by state. Setting cMeterId looks the meter up in dtMeter and, through
 * setpb and setlamp, stores its title, its type, the lamp ids from cAlarm1 and cAlarm2, and their
 * names in three languages. The cLanguage setter picks one language for the labels and stored
 * texts. readdata then calls displamp for each slot to read the current value from dtAdr and its
 * text from dtErrorCode. Every lookup keys on the controller type plus an id, so controller_type
 * must be set before cMeterId, and cLanguage before readdata.
 */
namespace Meter
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class gbAlarmCode : UserControl, gbBase
    {
        public TextBox txtCode;
        public TextBox txtCode1;
        public TextBox txtPcode;
        public TextBox txtPcode1;
        private Container components;
        /// <summary>
        /// Must be assigned from outside before cMeterId or readdata is used. Its tables dtMeter,
        /// dtAdr and dtErrorCode are searched with Rows.Find and two key values, so each needs a
        /// two-column primary key of controller type and id.
        /// </summary>
        public dsSys dsSys1;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private bool bHighlight;
        private string lccontroller_type;
        /// <summary>
        /// dtAdr ids for slot 1 and slot 2; setlamp writes them and displamp reads them.
        /// </summary>
        private string lcLampId1;
        private string lcLampId2;
        private string lcLanguage;
        private string lcMeterId;
        private string lcMeterType;
        /// <summary>
        /// The lcTxt strings come in three language sets: the unsuffixed one is the group title,
        /// suffix 1 is the slot 1 description and suffix 2 is the slot 2 description; the cLanguage
        /// setter shows one set.
        /// </summary>
        private string lcTxtBig;
        private string lcTxtBig1;
        private string lcTxtBig2;
        private string lcTxtCn;
        private string lcTxtCn1;
        private string lcTxtCn2;
        private string lcTxtEn;
        private string lcTxtEn1;
        private string lcTxtEn2;

        public gbAlarmCode()
        {
            this.InitializeComponent();
            // The defaults go in before Form1 sets cMeterId and cLanguage, not at Load after them.
            this.gbAlarmCode_Load(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void displamp(int n)
        {
            string cCode;
            string cText;
            DataRow codeRow;
            object[] keyValues = null;
            DataRow adrRow = null;
            object[] codeKeys = null;
            codeRow = null;
            cText = "";
            cCode = "00";
            // The second key element is filled in per slot; for any n other than 1 or 2 it stays
            // null.
            keyValues = new object[] { this.lccontroller_type, null };
            switch (n)
            {
                case 1:
                    keyValues[1] = this.lcLampId1;
                    break;

                case 2:
                    keyValues[1] = this.lcLampId2;
                    break;
            }
            adrRow = this.dsSys1.dtAdr.Rows.Find(keyValues);
            // A missing row or a null dValue leaves cCode at "00" and cText empty.
            if ((adrRow != null) && (adrRow["dValue"] != DBNull.Value))
            {
                cCode = Convert.ToString(adrRow["dValue"]);
                // The raw dValue object is the lookup key, so its type must match dtErrorCode's
                // second key column; cCode is only the string shown.
                codeKeys = new object[] { this.lccontroller_type, adrRow["dValue"] };
                codeRow = this.dsSys1.dtErrorCode.Rows.Find(codeKeys);
                if (codeRow != null)
                {
                    // lcLanguage must already be set through cLanguage, since Equals on a null
                    // field throws; any value other than "English" or "Big5" falls back to the
                    // cText column.
                    if (this.lcLanguage.Equals("English"))
                    {
                        cText = Convert.ToString(codeRow["cTextEn"]);
                    }
                    else if (this.lcLanguage.Equals("Big5"))
                    {
                        cText = Convert.ToString(codeRow["cTextBig"]);
                    }
                    else
                    {
                        cText = Convert.ToString(codeRow["cText"]);
                    }
                }
            }
            switch (n)
            {
                case 1:
                    this.txtPcode.Text = cCode;
                    this.txtPcode1.Text = cText;
                    this.txtPcode1.ForeColor = Color.White;
                    // Only the exact string "0" gives green; a dValue of 12 shows "12" with its
                    // error text on red.
                    if (!cCode.Equals("0"))
                    {
                        this.txtPcode1.BackColor = Color.Red;
                        break;
                    }
                    this.txtPcode1.BackColor = Color.Green;
                    break;

                case 2:
                    this.txtCode.Text = cCode;
                    this.txtCode1.Text = cText;
                    this.txtCode1.ForeColor = Color.White;
                    if (!cCode.Equals("0"))
                    {
                        this.txtCode1.BackColor = Color.Red;
                        break;
                    }
                    this.txtCode1.BackColor = Color.Green;
                    break;
            }
        }

        /// <summary>
        /// Runs from the constructor, so these texts show until setpb and setlamp replace them.
        /// </summary>
        private void gbAlarmCode_Load(object sender, EventArgs e)
        {
            this.lcTxtCn = "";
            this.lcTxtCn1 = "没有预警";
            this.lcTxtCn2 = "没有故障";
            this.lcTxtEn = "";
            this.lcTxtEn1 = "NO ALARM";
            this.lcTxtEn2 = "NO ERROR";
            this.lcTxtBig = "";
            this.lcTxtBig1 = "沒有預警";
            this.lcTxtBig2 = "沒有故障";
        }

        private void gbAlarmCode_Resize(object sender, EventArgs e)
        {
            // Above 190 pixels the rows spread further apart, for example txtCode1 at y 140
            // instead of 130; the else branch repeats the InitializeComponent positions, so the
            // default height of 166 keeps the compact layout.
            if (base.Height > 190)
            {
                this.txtCode1.Location = new Point(5, 0x8c);
                this.txtCode.Location = new Point(0x2a, 0x71);
                this.label2.Location = new Point(6, 0x5c);
                this.txtPcode1.Location = new Point(5, 0x3d);
                this.txtPcode.Location = new Point(0x2a, 0x23);
                this.label1.Location = new Point(6, 13);
            }
            else
            {
                this.txtCode1.Location = new Point(5, 130);
                this.txtCode.Location = new Point(0x2a, 0x69);
                this.label2.Location = new Point(6, 0x56);
                this.txtPcode1.Location = new Point(5, 0x39);
                this.txtPcode.Location = new Point(0x2a, 0x21);
                this.label1.Location = new Point(6, 13);
            }
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.txtCode1 = new TextBox();
            this.txtCode = new TextBox();
            this.txtPcode1 = new TextBox();
            this.txtPcode = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.txtCode1);
            this.groupBox1.Controls.Add(this.txtCode);
            this.groupBox1.Controls.Add(this.txtPcode1);
            this.groupBox1.Controls.Add(this.txtPcode);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.ForeColor = Color.Black;
            this.groupBox1.Location = new Point(0, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x80, 0xa5);
            this.groupBox1.TabIndex = 0x71;
            this.groupBox1.TabStop = false;
            this.txtCode1.BackColor = Color.Honeydew;
            this.txtCode1.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.txtCode1.ForeColor = Color.Green;
            this.txtCode1.Location = new Point(5, 130);
            this.txtCode1.Name = "txtCode1";
            this.txtCode1.ReadOnly = true;
            this.txtCode1.Size = new Size(0x73, 20);
            this.txtCode1.TabIndex = 0x388;
            this.txtCode1.TabStop = false;
            this.txtCode1.Text = "No Error";
            this.txtCode1.TextAlign = HorizontalAlignment.Center;
            this.txtCode.BackColor = Color.FromArgb(0, 0xc0, 0xc0);
            this.txtCode.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.txtCode.ForeColor = Color.Blue;
            this.txtCode.Location = new Point(0x2a, 0x69);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.Size = new Size(0x26, 20);
            this.txtCode.TabIndex = 0x387;
            this.txtCode.TabStop = false;
            this.txtCode.Text = "00";
            this.txtCode.TextAlign = HorizontalAlignment.Center;
            this.txtPcode1.BackColor = Color.Honeydew;
            this.txtPcode1.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.txtPcode1.ForeColor = Color.Green;
            this.txtPcode1.Location = new Point(5, 0x39);
            this.txtPcode1.Name = "txtPcode1";
            this.txtPcode1.ReadOnly = true;
            this.txtPcode1.Size = new Size(0x73, 20);
            this.txtPcode1.TabIndex = 0x386;
            this.txtPcode1.TabStop = false;
            this.txtPcode1.Text = "No Error";
            this.txtPcode1.TextAlign = HorizontalAlignment.Center;
            this.txtPcode.BackColor = Color.FromArgb(0, 0xc0, 0xc0);
            this.txtPcode.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.txtPcode.ForeColor = Color.Blue;
            this.txtPcode.Location = new Point(0x2a, 0x21);
            this.txtPcode.Name = "txtPcode";
            this.txtPcode.ReadOnly = true;
            this.txtPcode.Size = new Size(0x26, 20);
            this.txtPcode.TabIndex = 0x385;
            this.txtPcode.TabStop = false;
            this.txtPcode.Text = "00";
            this.txtPcode.TextAlign = HorizontalAlignment.Center;
            this.label2.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label2.ForeColor = Color.Blue;
            this.label2.Location = new Point(6, 0x56);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x76, 0x10);
            this.label2.TabIndex = 0x22;
            this.label2.Text = "故障代码：";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label1.ForeColor = Color.Blue;
            this.label1.Location = new Point(6, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x76, 0x10);
            this.label1.TabIndex = 0x21;
            this.label1.Text = "故障预警代码：";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            base.Controls.Add(this.groupBox1);
            base.DockPadding.Top = 1;
            this.ForeColor = Color.Black;
            base.Name = "gbAlarmCode";
            base.Size = new Size(0x80, 0xa6);
            base.Resize += new EventHandler(this.gbAlarmCode_Resize);
            this.groupBox1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Refreshes both slots from the current dsSys1 data, slot 1 into the prealarm boxes and
        /// slot 2 into the alarm boxes; call it after cMeterId and cLanguage.
        /// </summary>
        public void readdata()
        {
            this.displamp(1);
            this.displamp(2);
        }

        /// <summary>
        /// Passes the displayed codes back through setlamp, each into its own slot.
        /// </summary>
        private void setLanguage()
        {
            this.setlamp(this.txtPcode.Text, 1);
            this.setlamp(this.txtCode.Text, 2);
        }

        /// <summary>
        /// Finds the lamp id in dtAdr and stores the id and its names in slot n. An id with no row
        /// still overwrites that slot's names with empty strings, which removes the default texts
        /// such as "NO ALARM".
        /// </summary>
        private void setlamp(string cLampId, int n)
        {
            DataRow row;
            string cNameBig;
            string cNameEn;
            string cNameCn;
            object[] keyValues = null;
            row = null;
            cNameCn = "";
            cNameEn = "";
            cNameBig = "";
            keyValues = new object[] { this.lccontroller_type, cLampId };
            row = this.dsSys1.dtAdr.Rows.Find(keyValues);
            if (row != null)
            {
                // The DataRow indexer returns DBNull.Value for a database null, and
                // Convert.ToString turns DBNull into an empty string, so a null name ends up as
                // "".
                if (row["cNameCn"] != null)
                {
                    cNameCn = Convert.ToString(row["cNameCn"]);
                }
                else
                {
                    cNameCn = "";
                }
                if (row["cNameBig"] != null)
                {
                    cNameBig = Convert.ToString(row["cNameBig"]);
                }
                else
                {
                    cNameBig = "";
                }
                if (row["cNameEn"] != null)
                {
                    cNameEn = Convert.ToString(row["cNameEn"]);
                }
                else
                {
                    cNameEn = "";
                }
            }
            switch (n)
            {
                case 1:
                    this.lcLampId1 = cLampId;
                    this.lcTxtCn1 = cNameCn;
                    this.lcTxtEn1 = cNameEn;
                    this.lcTxtBig1 = cNameBig;
                    break;

                case 2:
                    this.lcLampId2 = cLampId;
                    this.lcTxtCn2 = cNameCn;
                    this.lcTxtEn2 = cNameEn;
                    this.lcTxtBig2 = cNameBig;
                    break;
            }
        }

        /// <summary>
        /// Reads the meter row for the current controller type. If no row is found, the previous
        /// title, type and slot data all stay as they were.
        /// </summary>
        private void setpb(string cmeterid)
        {
            DataRow row;
            int iSlot;
            object[] keyValues = null;
            row = null;
            string cColumn = null;
            keyValues = new object[] { this.lccontroller_type, cmeterid };
            row = this.dsSys1.dtMeter.Rows.Find(keyValues);
            if (row != null)
            {
                if (row["cNameCn"] != null)
                {
                    this.lcTxtCn = Convert.ToString(row["cNameCn"]);
                }
                else
                {
                    this.lcTxtCn = "";
                }
                if (row["cNameEn"] != null)
                {
                    this.lcTxtEn = Convert.ToString(row["cNameEn"]);
                }
                else
                {
                    this.lcTxtEn = "";
                }
                if (row["cNameBig"] != null)
                {
                    this.lcTxtBig = Convert.ToString(row["cNameBig"]);
                }
                else
                {
                    this.lcTxtBig = "";
                }
                this.lcMeterType = Convert.ToString(row["cMeterType"]);
                // iSlot runs 1 and 2 only, matching the two slots; it builds the column names
                // cAlarm1 and cAlarm2.
                for (iSlot = 1; iSlot < 3; iSlot++)
                {
                    cColumn = "cAlarm" + iSlot.ToString();
                    // The indexer throws ArgumentException if dtMeter has no column of this name.
                    if (row[cColumn] != null)
                    {
                        this.setlamp(Convert.ToString(row[cColumn]), iSlot);
                    }
                }
            }
        }

        public string controller_type
        {
            set
            {
                this.lccontroller_type = value;
            }
        }

        public string cLanguage
        {
            set
            {
                this.lcLanguage = value;
                // Only copies stored texts, so it must follow cMeterId to show that meter's names;
                // a later readdata overwrites both description boxes with error texts. A null
                // value makes Equals throw.
                if (value.Equals("English"))
                {
                    this.label1.Text = "PREALARM CODE：";
                    this.label2.Text = "ALARM CODE：";
                    this.groupBox1.Text = this.lcTxtEn;
                    this.txtPcode1.Text = this.lcTxtEn1;
                    this.txtCode1.Text = this.lcTxtEn2;
                }
                else if (value.Equals("Big5"))
                {
                    this.label1.Text = "故障预警代碼：";
                    this.label2.Text = "故障代碼：";
                    this.groupBox1.Text = this.lcTxtBig;
                    this.txtPcode1.Text = this.lcTxtBig1;
                    this.txtCode1.Text = this.lcTxtBig2;
                }
                else
                {
                    this.label1.Text = "故障预警代码：";
                    this.label2.Text = "故障代码：";
                    this.groupBox1.Text = this.lcTxtCn;
                    this.txtPcode1.Text = this.lcTxtCn1;
                    this.txtCode1.Text = this.lcTxtCn2;
                }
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
                // setpb keys on lccontroller_type, so controller_type has to be set first or the
                // lookup uses a null controller type.
                this.setpb(value);
            }
        }

        /// <summary>
        /// Set by setpb from the meter row.
        /// </summary>
        public string cMeterType
        {
            get
            {
                return this.lcMeterType;
            }
        }

        /// <summary>
        /// Only stores the flag; the display does not use it.
        /// </summary>
        public bool Highlight
        {
            // MarshalAs U1 only affects interop, where the bool is marshalled as a single byte.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.bHighlight;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.bHighlight = value;
            }
        }
    }
}
