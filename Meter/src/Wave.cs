/*
 * Wave is a Panel that paints an oscilloscope-style background: a black fill with a grid of 19
 * vertical and 5 horizontal lines. OnPaintBackground stores the event's Graphics in the field g
 * and then calls waveBackgroundpaint, which draws through g, so that order must be kept. Highlight
 * picks silver grid lines instead of lime green. Value, VL, VH and the four alarm properties only
 * store what callers set; the painting code does not read them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
namespace Meter
{
	public class Wave : Panel
	{
		private Container components;

		private string cValue;

		private int iVl;

		private int iVh;

		private decimal dAlarmMax;

		private decimal dAlarmMin;

		private decimal dpAlarmMax;

		private decimal dpAlarmMin;

		private bool bHighlight;

		/// <summary>
		/// Refreshed from Width at every background paint, so it always matches the size being
		/// drawn rather than a cached size.
		/// </summary>
		private int xwidth;

		private int yheight;

		/// <summary>
		/// Holds the Graphics of the paint event in progress. It is only valid during that event,
		/// so drawing through it from outside OnPaint or OnPaintBackground is not supported.
		/// </summary>
		private Graphics g;

		public string Value
		{
			get
			{
				return this.cValue;
			}
			set
			{
				this.cValue = value;
			}
		}

		public int VL
		{
			get
			{
				return this.iVl;
			}
			set
			{
				this.iVl = value;
			}
		}

		public int VH
		{
			get
			{
				return this.iVh;
			}
			set
			{
				this.iVh = value;
			}
		}

		public decimal AlarmMax
		{
			get
			{
				return this.dAlarmMax;
			}
			set
			{
				this.dAlarmMax = value;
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

		public decimal pAlarmMax
		{
			get
			{
				return this.dpAlarmMax;
			}
			set
			{
				this.dpAlarmMax = value;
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

		/// <summary>
		/// The setter does not invalidate the panel, so the new grid colour appears only after the
		/// next repaint, for example after the caller calls Invalidate.
		/// </summary>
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

		public Wave()
		{
			this.InitializeComponent();
			// Double-buffered user painting avoids flicker when the grid is redrawn on each resize
			// or invalidate.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			this.UpdateStyles();
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}

		/// <summary>
		/// Draws nothing itself; the whole picture comes from OnPaintBackground, and this override
		/// only records the Graphics.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			this.g = e.Graphics;
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// Assigned before anything else because waveBackgroundpaint draws through g rather
			// than taking the Graphics as a parameter.
			this.g = e.Graphics;
			base.OnPaintBackground(e);
			// A zero-size panel is skipped so that no grid lines are drawn at degenerate
			// coordinates.
			if (this.Width > 0 && this.Height > 0)
			{
				this.waveBackgroundpaint();
			}
		}

		/// <summary>
		/// Redraws the full background on each call, creating its pens and brush fresh and
		/// releasing them before returning, so no GDI objects outlive one paint.
		/// </summary>
		private void waveBackgroundpaint()
		{
			Pen penGrid = null;
			Pen penBlack = null;
			int iLeft = 0;
			int iTop = 0;
			penGrid = new Pen(Color.LimeGreen, 1f);
			penBlack = new Pen(Color.Black, 1f);
			// Highlight changes the grid colour to silver. The green penGrid created above is then
			// disposed unused.
			if (this.bHighlight)
			{
				penGrid.Dispose();
				penGrid = new Pen(Color.Silver, 1f);
			}
			this.xwidth = this.Width;
			this.yheight = this.Height;
			SolidBrush brush = new SolidBrush(Color.Black);
			// The black fill covers the whole panel, so whatever the base class painted is hidden
			// before the grid is drawn on top.
			this.g.FillRectangle(brush, iLeft, iTop, this.xwidth, this.yheight);
			brush.Dispose();
			this.g.DrawRectangle(penBlack, iLeft, iTop, this.xwidth, this.yheight);
			// Vertical lines split the width into 20 columns and horizontal lines split the height
			// into 6 rows, using integer division. For a width of 400, the lines fall every 20
			// pixels.
			this.g.DrawLine(penGrid, iLeft + this.xwidth / 20, iTop, iLeft + this.xwidth / 20, iTop + this.yheight);
			// Multiplying before dividing keeps the lines close to even spacing when the width is
			// not a multiple of 20. For a width of 410 the third line lands at 410*3/20 = 61,
			// whereas 3*(410/20) would give 60 and the error would grow toward the right edge.
			this.g.DrawLine(penGrid, iLeft + this.xwidth * 2 / 20, iTop, iLeft + this.xwidth * 2 / 20, iTop + this.yheight);
			this.g.DrawLine(penGrid, iLeft + this.xwidth * 3 / 20, iTop, iLeft + this.xwidth * 3 / 20, iTop + this.yheight);
			this.g.DrawLine(penGrid, iLeft + this.xwidth * 4 / 20, iTop, iLeft + this.xwidth * 4 / 20, iTop + this.yheight);
			this.g.DrawLine(penGrid, iLeft + this.xwidth * 5 / 20, iTop, iLeft + this.xwidth * 5 / 20, iTop + this.yheight);
			this.g.DrawLine(penGrid, iLeft + this.xwidth * 6 / 20, iTop, iLeft + this.xwidth * 6 / 20, iTop + this.yheight);
			this.g.DrawLine(penGrid, iLeft + this.xwidth * 7 / 20, iTop, iLeft + this.xwidth * 7 / 20, iTop + this.yheight);
			this.g.DrawLine(penGrid, iLeft + this.xwidth * 8 / 20, iTop, iLeft + this.xwidth * 8 / 20, iTop + this.yheight);
			this.g.DrawLine(penGrid, iLeft + this.xwidth * 9 / 20, iTop, iLeft + this.xwidth * 9 / 20, iTop + this.yheight);
			this.g.DrawLine(penGrid, iLeft + this.xwidth * 10 / 20, iTop, iLeft + this.xwidth * 10 / 20, iTop + this.yheight);
			this.g.DrawLine(penGrid, iLeft + this.xwidth * 11 / 20, iTop, iLeft + this.xwidth * 11 / 20, iTop + this.yheight);
			this.g.DrawLine(penGrid, iLeft + this.xwidth * 12 / 20, iTop, iLeft + this.xwidth * 12 / 20, iTop + this.yheight);
			this.g.DrawLine(penGrid, iLeft + this.xwidth * 13 / 20, iTop, iLeft + this.xwidth * 13 / 20, iTop + this.yheight);
			this.g.DrawLine(penGrid, iLeft + this.xwidth * 14 / 20, iTop, iLeft + this.xwidth * 14 / 20, iTop + this.yheight);
			this.g.DrawLine(penGrid, iLeft + this.xwidth * 15 / 20, iTop, iLeft + this.xwidth * 15 / 20, iTop + this.yheight);
			this.g.DrawLine(penGrid, iLeft + this.xwidth * 16 / 20, iTop, iLeft + this.xwidth * 16 / 20, iTop + this.yheight);
			this.g.DrawLine(penGrid, iLeft + this.xwidth * 17 / 20, iTop, iLeft + this.xwidth * 17 / 20, iTop + this.yheight);
			this.g.DrawLine(penGrid, iLeft + this.xwidth * 18 / 20, iTop, iLeft + this.xwidth * 18 / 20, iTop + this.yheight);
			this.g.DrawLine(penGrid, iLeft + this.xwidth * 19 / 20, iTop, iLeft + this.xwidth * 19 / 20, iTop + this.yheight);
			// Each horizontal line is at yheight*k/6 for k from 1 to 5. For a height of 100 this
			// gives 16, 33, 50, 66 and 83, so the integer rounding makes the rows differ by up to
			// one pixel.
			this.g.DrawLine(penGrid, iLeft, iTop + this.yheight / 6, iLeft + this.xwidth, iTop + this.yheight / 6);
			this.g.DrawLine(penGrid, iLeft, iTop + this.yheight * 2 / 6, iLeft + this.xwidth, iTop + this.yheight * 2 / 6);
			this.g.DrawLine(penGrid, iLeft, iTop + this.yheight * 3 / 6, iLeft + this.xwidth, iTop + this.yheight * 3 / 6);
			this.g.DrawLine(penGrid, iLeft, iTop + this.yheight * 4 / 6, iLeft + this.xwidth, iTop + this.yheight * 4 / 6);
			this.g.DrawLine(penGrid, iLeft, iTop + this.yheight * 5 / 6, iLeft + this.xwidth, iTop + this.yheight * 5 / 6);
			// Both pens are disposed here, including the silver replacement when Highlight is set,
			// because each call creates new ones.
			penGrid.Dispose();
			penBlack.Dispose();
		}
	}
}
