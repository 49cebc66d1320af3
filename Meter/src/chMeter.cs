///****电池放电电压曲线测试仪

using System;
using System.Drawing;
using System.Windows.Forms;

namespace Meter
{
	/// <summary>
	/// chMeter 的摘要说明。
	/// </summary>
	public partial class chMeter:PictureBox
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Reading as text, parsed by chpaint at every paint; the scale is fixed at 0 to 100.
		/// </summary>
		private string cValue;           
		/// <summary>
		/// Alarm mark positions on the same fixed 0..100 scale.
		/// </summary>
		private decimal dVl;
		private decimal dVh;
		private bool bHighlight;
		private int xwidth;
		private int yheight;
		/// <summary>
		/// Set by OnPaint for kdpaint1; valid only while that paint runs.
		/// </summary>
		private Graphics g;

		//构造函数
		public chMeter()
		{
			InitializeComponent();
			this.SetStyle(ControlStyles.UserPaint,true);
			this.SetStyle(ControlStyles.DoubleBuffer,true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint,true);
			this.UpdateStyles();
			this.initdata();

		}
		//释放资源
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码
		private void InitializeComponent()
		{
		}
		#endregion

		//初始化数据
		private void initdata()
		{
			this.cValue="0.00";
			this.bHighlight=true;
		}
		public string Value
		{
			get
			{
				return this.cValue;
			}
			set
			{
				// Empty, OPEN and --- become 0 so Convert.ToDecimal in chpaint still has a number;
				// any other text must already be numeric. Setting does not repaint.
				this.cValue=value;
				if ((this.cValue.Length==0)||(this.cValue.Equals("OPEN"))||(this.cValue.Equals("---")))
				{
					this.cValue="0";
				}
			}
		}
		public decimal Vl
		{
			get
			{
				return this.dVl;
			}
			set
			{
				this.dVl=value;
			}
		}
		public decimal Vh
		{
			get
			{
				return this.dVh;
			}
			set
			{
				this.dVh=value;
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
				// Only chooses the colours for the next paint; no repaint is requested.
				this.bHighlight=value;
			}
		}
		//重写该函数,画出仪表刻度等
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			this.g=e.Graphics;
			if ((this.Width>0)&&(this.Height>0))
			{
				this.chpaint();
			}
		}
		//画出刻度、上下限、指针
		private void chpaint()
		{
			Pen pen;
			Pen alarmpen;
			Pen needlepen;
			SolidBrush brush;
			Font font=new Font("Arial",7);
			StringFormat sf=new StringFormat();
			int bl3;
			this.xwidth=this.Width;
			// A 100 by 80 control gives radius min(46, 58) = 46, so here the width bounds the arc.
			this.yheight=this.Height;
			// kdpaint1's radius is yheight-bl3; this keeps the half circle inside the width too.
			bl3=this.yheight-Math.Min(this.xwidth/2-4,this.yheight-22);
			if (this.bHighlight)
			{
				pen=new Pen(Color.Black,1);
				alarmpen=new Pen(Color.Magenta,3);
				needlepen=new Pen(Color.Red,2);
				brush=new SolidBrush(Color.Black);
			}
			else
			{
				pen=new Pen(Color.Gray,1);
				alarmpen=new Pen(Color.Gray,3);
				needlepen=new Pen(Color.Black,2);
				brush=new SolidBrush(Color.Gray);
			}
			// The half circle runs from 180 degrees (left) at 0 to 360 (right) at 100.
			for (int i=0;i<=20;i++)
			{
				// Ticks every 9 degrees are every 5 units; units 0, 25, 50, 75 and 100 get the
				// longer ticks.
				this.kdpaint1(pen,180+i*9,i%5==0?8:9,10,bl3);
			}
			// A limit of 80 maps to 180 + 144 = 324 degrees, toward the right end; the marks reach
			// in to 0.7 of the radius.
			this.kdpaint1(alarmpen,180+(double)(this.dVl*180/100),7,10,bl3);
			this.kdpaint1(alarmpen,180+(double)(this.dVh*180/100),7,10,bl3);
			// The needle runs from the rim to the pivot because bl1 is 0.
			this.kdpaint1(needlepen,180+(double)(Convert.ToDecimal(this.cValue)*180/100),0,10,bl3);
			// The dot is centred on the pivot (xwidth/2, yheight-18) used by kdpaint1.
			g.FillEllipse(brush,this.xwidth/2-4,this.yheight-22,8,8);
			sf.Alignment=StringAlignment.Center;
			g.DrawString("0",font,brush,this.xwidth/2-(this.yheight-bl3),this.yheight-16,sf);
			// End labels are fixed at 0 and 100; no unit label is drawn on this gauge.
			g.DrawString("100",font,brush,this.xwidth/2+(this.yheight-bl3),this.yheight-16,sf);
		}
		private void kdpaint1(Pen kdpen,double kdangle,int bl1,int bl2,int bl3)
		{
			double radians = Math.PI*kdangle/180;
			int x2,x4,y2,y4;
			// (x2, y2) is on the rim at radius yheight-bl3, (x4, y4) on the same ray at bl1/bl2 of
			// it; angles 180 to 360 lie on the upper half because screen y grows downward.
			x2 = this.xwidth/2 + (int)((this.yheight -bl3) * Math.Cos(radians));
			y2 = this.yheight - 18 + (int)((this.yheight - bl3) * Math.Sin(radians));
			x4 = this.xwidth/2  + (int)((this.yheight -bl3) * Math.Cos(radians)*bl1/bl2);
			y4 = this.yheight - 18 + (int)((this.yheight - bl3) * Math.Sin(radians)*bl1/bl2);
			g.DrawLine(kdpen,x2,y2,x4,y4);
		}
	}
}
