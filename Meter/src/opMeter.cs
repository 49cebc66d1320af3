namespace Meter
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class opMeter : PictureBox
    {
        private IContainer components;
        private string cValue;
        private decimal dMinLC;
        private decimal dMaxLC;
        private string cUnit;
        private decimal dAlarmMin;
        private decimal dpAlarmMin;
        private bool bHighlight;
        private int xwidth;
        private int yheight;
        private Graphics g;
        private string cCompany;

        public opMeter()
        {
            this.initdata();
            InitializeComponent();
            // User painting with double buffering and painting only in WM_PAINT lets OnPaint draw
            // the overlay on top of the image without visible flicker.
            base.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            base.UpdateStyles();
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads the dial background from the class's embedded resources and stretches it over a
        /// default 110 by 110 control; oppaint scales its drawing to Width and Height.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager resources = new ResourceManager(typeof(opMeter));
            base.Image = (Image)resources.GetObject("$this.Image");
            base.Size = new Size(110, 110);
            base.SizeMode = PictureBoxSizeMode.StretchImage;
        }

        private void initdata()
        {
            this.cValue = "0.00";
            this.dAlarmMin = new decimal(180);
            this.dpAlarmMin = new decimal(210);
            this.bHighlight = true;
            this.cUnit = "kPa";
            this.dMaxLC = new decimal(1000);
            this.dMinLC = new decimal(0);
            this.cCompany = "Torledor";
        }

        /// <summary>
        /// Like the other property setters, this one only stores the value; the dial shows the
        /// change at the next repaint.
        /// </summary>
        public decimal MaxLc
        {
            get
            {
                return this.dMaxLC;
            }
            set
            {
                this.dMaxLC = value;
            }
        }

        public decimal MinLc
        {
            get
            {
                return this.dMinLC;
            }
            set
            {
                this.dMinLC = value;
            }
        }

        public string Unit
        {
            get
            {
                return this.cUnit;
            }
            set
            {
                this.cUnit = value;
            }
        }

        /// <summary>
        /// The reading is kept as text and converted with Convert.ToDecimal each time the control
        /// paints.
        /// </summary>
        public string Value
        {
            get
            {
                return this.cValue;
            }
            set
            {
                this.cValue = value;
                // Empty, "OPEN" and "---" become "0". With the default MinLc of 0, that puts the
                // needle at the start of the scale.
                if (this.cValue.Length == 0 || this.cValue.Equals("OPEN") || this.cValue.Equals("---"))
                {
                    this.cValue = "0";
                }
            }
        }

        public decimal AlarmMin
        {
            get
            {
                return this.dAlarmMin;
            }
            set
            {
                this.dAlarmMin = value;
            }
        }

        public decimal pAlarmMin
        {
            get
            {
                return this.dpAlarmMin;
            }
            set
            {
                this.dpAlarmMin = value;
            }
        }

        public bool Highlight
        {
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

        public string Company
        {
            get
            {
                return this.cCompany;
            }
            set
            {
                this.cCompany = value;
            }
        }

        /// <summary>
        /// The base call draws the stretched image first, so the scale and needle land on top of
        /// it. The size check skips drawing on a zero-sized control.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // g, xwidth and yheight hold state for the current paint only; kdpaint reads them, so
            // it must run inside oppaint.
            this.g = e.Graphics;
            if (base.Width > 0 && base.Height > 0)
            {
                this.oppaint();
            }
        }

        /// <summary>
        /// Draws the scale, the low alarm marks, the needle and the texts over the dial image. The
        /// scale runs clockwise through 270 degrees, from 135 (lower left) at MinLc to 405 (lower
        /// right) at MaxLc.
        /// </summary>
        private void oppaint()
        {
            Pen pen;
            Pen alarmPen;
            Pen pAlarmPen;
            Pen needlePen;
            SolidBrush brush;
            Font font = new Font("Arial", 7f);
            StringFormat format = new StringFormat();
            this.xwidth = base.Width;
            this.yheight = base.Height;
            // The radius comes from the height alone, so the dial is sized for a square control: a
            // height of 110 gives 35.
            int radius = this.yheight / 2 - 20;
            // Value units per degree of arc, (1000 - 0) / 270 ≈ 3.7037 by default. If MaxLc equals
            // MinLc, this is zero and the divisions below throw DivideByZeroException.
            decimal perDegree = (this.dMaxLC - this.dMinLC) / 270;
            if (this.bHighlight)
            {
                pen = new Pen(Color.Black, 1f);
                alarmPen = new Pen(Color.Magenta, 3f);
                pAlarmPen = new Pen(Color.FromArgb(192, 192, 0), 3f);
                needlePen = new Pen(Color.Red, 2f);
                brush = new SolidBrush(Color.Black);
            }
            else
            {
                pen = new Pen(Color.Gray, 1f);
                alarmPen = new Pen(Color.Gray, 3f);
                pAlarmPen = new Pen(Color.Silver, 3f);
                needlePen = new Pen(Color.Black, 2f);
                brush = new SolidBrush(Color.Gray);
            }
            // There are 51 ticks at 5.4 degree steps, covering exactly 270 degrees. Every fifth
            // tick starts at 80% of the radius instead of 90%, so it is twice as long.
            for (int i = 0; i <= 50; i++)
            {
                this.kdpaint(pen, 135 + i * 5.4, i % 5 == 0 ? 8 : 9, 10);
            }
            // With the defaults, 210 maps to 135 + 56.7 = 191.7 degrees. The mark runs from 70% of
            // the radius to the rim.
            this.kdpaint(pAlarmPen, 135 + (double)((this.dpAlarmMin - this.dMinLC) / perDegree), 7, 10);
            // The default of 180 maps to 183.6 degrees. It is drawn after the pAlarmMin mark, so
            // it lies on top wherever the two overlap.
            this.kdpaint(alarmPen, 135 + (double)((this.dAlarmMin - this.dMinLC) / perDegree), 7, 10);
            // A bl1 of 0 runs the needle from the centre to the rim. The angle is not clamped to
            // the scale: 500 maps to 270 degrees, straight up, and readings outside MinLc..MaxLc
            // point past its ends.
            this.kdpaint(needlePen, 135 + (double)((Convert.ToDecimal(this.cValue) - this.dMinLC) / perDegree), 0, 10);
            this.g.FillEllipse(brush, this.xwidth / 2 - 4, this.yheight / 2 - 4, 8, 8);
            format.Alignment = StringAlignment.Center;
            // Integer arithmetic places the range labels 0.7 of the radius left and right of
            // centre and below it: a radius of 35 gives an offset of 24 pixels.
            this.g.DrawString(this.dMinLC.ToString(), font, brush, this.xwidth / 2 - radius * 7 / 10, this.yheight / 2 + radius * 7 / 10, format);
            this.g.DrawString(this.dMaxLC.ToString(), font, brush, this.xwidth / 2 + radius * 7 / 10, this.yheight / 2 + radius * 7 / 10, format);
            this.g.DrawString(this.cUnit, font, brush, this.xwidth / 2, this.yheight / 2 + radius / 3, format);
            this.g.DrawString(this.cCompany, font, brush, this.xwidth / 2, this.yheight / 2 - radius / 2 - 6, format);
        }

        /// <summary>
        /// Draws one radial segment at kdangle degrees, measured clockwise because screen y grows
        /// downward. The segment runs from the rim inward to bl1/bl2 of the radius. For example, at
        /// 135 degrees on a 110 control with bl1 8, it goes from (30,79) to (35,74) after
        /// truncation to int.
        /// </summary>
        private void kdpaint(Pen kdpen, double kdangle, int bl1, int bl2)
        {
            double radians = Math.PI * kdangle / 180.0;
            int centerX = this.xwidth / 2;
            int centerY = this.yheight / 2;
            int radius = this.yheight / 2 - 20;
            int outerX = (int)(centerX + radius * Math.Cos(radians));
            int outerY = (int)(centerY + radius * Math.Sin(radians));
            int innerX = (int)(centerX + radius * Math.Cos(radians) * bl1 / bl2);
            int innerY = (int)(centerY + radius * Math.Sin(radians) * bl1 / bl2);
            this.g.DrawLine(kdpen, outerX, outerY, innerX, innerY);
        }
    }
}
