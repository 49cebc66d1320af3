/*
 * Draws a round gauge over a stretched resource image in a PictureBox. The public properties only
 * store values; the drawing happens in OnPaint, which keeps the paint Graphics in g and calls
 * paintbackground, which draws each tick, alarm mark and the needle through kdpaint. Double
 * buffering with all painting in WM_PAINT keeps redraws from flickering.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Resources;


namespace Meter
{
	public partial class zsMeter : System.Windows.Forms.PictureBox
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private string cValue;
		private decimal dAlarmMax;
		private decimal dAlarmMin;
		private decimal dpAlarmMax;
		private decimal dpAlarmMin;
		private decimal dLC;
		private decimal dMinLC;
		private decimal dMaxLC;
		private string cUnit;
		private bool bHighlight;
		private int xwidth;
		private int yheight;
		/// <summary>
		/// Holds the Graphics of the current paint only; kdpaint may run only inside OnPaint.
		/// </summary>
		private Graphics g;
		private string cCompany;

		public zsMeter()
		{
			//
			// Required for Windows Forms Designer support
			//
			InitializeComponent();

			this.initdata();

			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint,true);
			SetStyle(ControlStyles.AllPaintingInWmPaint,true);

			UpdateStyles();
		}

		// Clean up any resources being used.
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(zsMeter));
			this.Image = ((System.Drawing.Image)(resources.GetObject("$this.Image")));
			this.Size = new System.Drawing.Size(110, 110);
			this.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;

		}
		#endregion

		private void initdata()
		{
			this.cValue = "0";
			this.dAlarmMax = 250;
			this.dAlarmMin = 180;
			this.dpAlarmMax = 230;
			this.dpAlarmMin = 210;
			this.bHighlight = true;
			this.cUnit = "RPM";
			this.dLC = 2000;
			this.dMinLC = 0;
			this.dMaxLC = 2000;
			this.cCompany = "Sample Co";
		}

		public string Value
		{
			set
			{
				this.cValue = value;

				// Empty, "OPEN" and "---" are stored as "0", so paintbackground can convert the
				// text to a decimal and the needle rests at zero.
				if (cValue.Length == 0 || cValue.Equals("OPEN") || cValue.Equals("---"))
				{
					cValue = "0";
				}
			}
			get
			{
				
				return cValue;
			}
		}

		public decimal LC
		{
			set
			{
				// LC and MaxLc both write dLC and dMaxLC, so the two always stay equal.
				dLC = value;
				dMaxLC = value;
			}
			get
			{
				return dLC;
			}
		}

		public decimal MaxLc
		{
			set
			{
				dMaxLC = value;
				dLC = value;
			}
			get
			{
				return this.dMaxLC;
			}
		}

		public decimal MinLc
		{
			set
			{
				dMinLC = value;
			}
			get
			{
				return this.dMinLC;
			}
		}
		public string Unit
		{
			set
			{
				cUnit = value;
			}
			get
			{
				return cUnit;
			}
		}

		public decimal AlarmMax
		{
			set
			{
				this.dAlarmMax = value;
			}
			get
			{
				return dAlarmMax;
			}
		}

		public decimal AlarmMin
		{
			set
			{
				this.dAlarmMin = value;
			}

			get
			{
				return dAlarmMin;
			}
		}

		public decimal pAlarmMax
		{
			set
			{
				this.dpAlarmMax = value;
			}
			get
			{
				return dpAlarmMax;
			}
		}

		public decimal pAlarmMin
		{
			set
			{
				this.dpAlarmMin = value;
			}
			get
			{
				return dpAlarmMin;
			}
		}

		public bool Highlight
		{
			get
			{
				return this.bHighlight;
			}
			set
			{
				this.bHighlight = value;
			}
		}

		public string Company
		{
			set
			{
				this.cCompany = value;
			}
			get
			{
				return this.cCompany;
			}
		}


		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
            
			g = e.Graphics;

			if (Width > 0 && Height > 0)
			{
				paintbackground();
			}

		}

		/// <summary>
		/// Draws the scale, the alarm marks, the needle and the texts over the dial image. The scale
		/// runs clockwise through 270 degrees, from 135 (lower left) at MinLc to 405 (lower right)
		/// at MaxLc.
		/// </summary>
		private void paintbackground()
		{
			System.Drawing.Pen pen;
			System.Drawing.Pen alarmpen;
			System.Drawing.Pen palarmpen;
			System.Drawing.Pen needlepen;
			SolidBrush brush;
			Font font = new Font("Arial", 7);
			StringFormat sf = new StringFormat();
			decimal dperdeg;
			int r;

			xwidth = this.Width;
			yheight = this.Height;
			// The dial radius is tied to height alone, e.g. height 110 gives r = 35.
			r = yheight / 2 - 20;
			// MaxLc must differ from MinLc, since equal limits make dperdeg zero and the divisions
			// below throw. For 0 to 2000 it is about 7.41 units per degree.
			dperdeg = (dMaxLC - dMinLC) / 270;
			if (bHighlight)
			{
				pen = new Pen(Color.Black, 1);
				alarmpen = new Pen(Color.Magenta, 3);
				palarmpen = new Pen(Color.FromArgb(192, 192, 0), 3);
				needlepen = new Pen(Color.Red, 2);
				brush = new SolidBrush(Color.Black);
			}
			else
			{
				pen = new Pen(Color.Gray, 1);
				alarmpen = new Pen(Color.Gray, 3);
				palarmpen = new Pen(Color.Silver, 3);
				needlepen = new Pen(Color.Black, 2);
				brush = new SolidBrush(Color.Gray);
			}
			// Draws 51 ticks 5.4 degrees apart, covering 270 degrees; every fifth one reaches to
			// 8/10 of the radius and the rest to 9/10.
			for (int i = 0; i <= 50; i++)
			{
				kdpaint(pen, 135 + i * 5.4, i % 5 == 0 ? 8 : 9, 10);
			}
			// Alarm marks reach to 7/10 of the radius. For example, the default dAlarmMax 250 on a
			// 0 to 2000 scale lies about 33.75 degrees past the start, at 168.75.
			kdpaint(alarmpen, 135 + (double)((dAlarmMax - dMinLC) / dperdeg), 7, 10);
			kdpaint(palarmpen, 135 + (double)((dpAlarmMax - dMinLC) / dperdeg), 7, 10);
			kdpaint(palarmpen, 135 + (double)((dpAlarmMin - dMinLC) / dperdeg), 7, 10);
			kdpaint(alarmpen, 135 + (double)((dAlarmMin - dMinLC) / dperdeg), 7, 10);
			// An inner ratio of 0 runs the needle from the rim to the centre.
			kdpaint(needlepen, 135 + (double)((Convert.ToDecimal(cValue) - dMinLC) / dperdeg), 0, 10);
			g.FillEllipse(brush, xwidth / 2 - 4, yheight / 2 - 4, 8, 8);
			sf.Alignment = StringAlignment.Center;
			// The limit labels sit at 0.7 r left and right of the centre and below it, near the
			// scale ends.
			g.DrawString(dMinLC.ToString(), font, brush, xwidth / 2 - r * 7 / 10, yheight / 2 + r * 7 / 10, sf);
			g.DrawString(dMaxLC.ToString(), font, brush, xwidth / 2 + r * 7 / 10, yheight / 2 + r * 7 / 10, sf);
			g.DrawString(cUnit, font, brush, xwidth / 2, yheight / 2 + r / 3, sf);
			g.DrawString(cCompany, font, brush, xwidth / 2, yheight / 2 - r / 2 - 6, sf);
		}

		private void kdpaint(System.Drawing.Pen kdpen,double kdangle,int bl1,int bl2)
		{
			double radians = kdangle * Math.PI / 180;

			int y1;
			int x1;
			int y;
			int x;

			// Angles are in screen coordinates with y pointing down, so larger angles turn
			// clockwise. For example, width and height 110 at 135 degrees give a rim point of (30,
			// 79).
			x1 = (int)(xwidth / 2 + (yheight / 2 - 20) * Math.Cos(radians));
			y1 = (int)(yheight / 2 + (yheight / 2 - 20) * Math.Sin(radians));

			// The inner end lies at bl1/bl2 of the radius along the same ray, so each stroke runs
			// inward from the rim.
			x = (int)(xwidth / 2 + (yheight / 2 - 20) * Math.Cos(radians) * bl1 / bl2);
			y = (int)(yheight / 2 + (yheight / 2 - 20) * Math.Sin(radians) * bl1 / bl2);

			g.DrawLine(kdpen,x1,y1,x,y);
		}

	}
}
