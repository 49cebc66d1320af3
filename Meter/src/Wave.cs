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

		private int xwidth;

		private int yheight;

		private Graphics g;

		public string Value
		{
			get
			{
				string result = this.cValue;
				return result;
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
				int result = this.iVl;
				return result;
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
				int result = this.iVh;
				return result;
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
				decimal result = this.dAlarmMax;
				return result;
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
				decimal result = this.dAlarmMin;
				return result;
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
				decimal result = this.dpAlarmMax;
				return result;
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
				decimal result = this.dpAlarmMin;
				return result;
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
				bool result = this.bHighlight;
				return result;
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

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			this.g = e.Graphics;
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			this.g = e.Graphics;
			base.OnPaintBackground(e);
			// A zero-size panel is skipped so that no grid lines are drawn at degenerate
			// coordinates.
			if (this.Width > 0 && this.Height > 0)
			{
				this.waveBackgroundpaint();
			}
		}

		private void waveBackgroundpaint()
		{
			Color color2 = default(Color);
			Pen pen = null;
			Pen pen2 = null;
			int num = 0;
			int num2 = 0;
			Color color = Color.LimeGreen;
			pen = new Pen(color, 1f);
			Color black = Color.Black;
			pen2 = new Pen(black, 1f);
			// Highlight changes the grid colour to silver. The green pen created above is then
			// disposed unused.
			if (this.bHighlight)
			{
				pen.Dispose();
				color2 = Color.Silver;
				pen = new Pen(color2, 1f);
			}
			this.xwidth = this.Width;
			this.yheight = this.Height;
			color2 = Color.Black;
			SolidBrush brush = new SolidBrush(color2);
			this.g.FillRectangle(brush, num, num2, this.xwidth, this.yheight);
			brush.Dispose();
			this.g.DrawRectangle(pen2, num, num2, this.xwidth, this.yheight);
			// Vertical lines split the width into 20 columns and horizontal lines split the height
			// into 6 rows, using integer division. For a width of 400, the lines fall every 20
			// pixels.
			this.g.DrawLine(pen, num + this.xwidth / 20, num2, num + this.xwidth / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 2 / 20, num2, num + this.xwidth * 2 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 3 / 20, num2, num + this.xwidth * 3 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 4 / 20, num2, num + this.xwidth * 4 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 5 / 20, num2, num + this.xwidth * 5 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 6 / 20, num2, num + this.xwidth * 6 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 7 / 20, num2, num + this.xwidth * 7 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 8 / 20, num2, num + this.xwidth * 8 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 9 / 20, num2, num + this.xwidth * 9 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 10 / 20, num2, num + this.xwidth * 10 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 11 / 20, num2, num + this.xwidth * 11 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 12 / 20, num2, num + this.xwidth * 12 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 13 / 20, num2, num + this.xwidth * 13 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 14 / 20, num2, num + this.xwidth * 14 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 15 / 20, num2, num + this.xwidth * 15 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 16 / 20, num2, num + this.xwidth * 16 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 17 / 20, num2, num + this.xwidth * 17 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 18 / 20, num2, num + this.xwidth * 18 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 19 / 20, num2, num + this.xwidth * 19 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num, num2 + this.yheight / 6, num + this.xwidth, num2 + this.yheight / 6);
			this.g.DrawLine(pen, num, num2 + this.yheight * 2 / 6, num + this.xwidth, num2 + this.yheight * 2 / 6);
			this.g.DrawLine(pen, num, num2 + this.yheight * 3 / 6, num + this.xwidth, num2 + this.yheight * 3 / 6);
			this.g.DrawLine(pen, num, num2 + this.yheight * 4 / 6, num + this.xwidth, num2 + this.yheight * 4 / 6);
			this.g.DrawLine(pen, num, num2 + this.yheight * 5 / 6, num + this.xwidth, num2 + this.yheight * 5 / 6);
			pen.Dispose();
			pen2.Dispose();
		}
	}
}
