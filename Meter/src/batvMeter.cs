/// 电池放电电压和时间曲线测试仪

using System;
using System.Drawing;
using System.Windows.Forms;

namespace Meter
{
	/// <summary>
	/// batvmeter
	/// </summary>
	public partial class batvMeter:PictureBox
	{

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Reading as text; batvpaint parses it with Convert.ToDecimal at every paint, so it must
		/// hold a number in the current culture's format.
		/// </summary>
		private string cValue;           
		/// <summary>
		/// Positions of the two thick alarm marks, in the same units as Value and MaxLc.
		/// </summary>
		private decimal dVl;
		private decimal dVh;
		private bool bHighlight;
		private int xwidth;
		private int yheight;
		/// <summary>
		/// Graphics of the paint in progress, set by OnPaint and used by kdpaint1; it is only valid
		/// during that call.
		/// </summary>
		private Graphics g;
		//添加最大量程变量
		private decimal dmaxlc;
		private string cUnit;
		//构造函数
		public batvMeter()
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
			cUnit = "V";
			dmaxlc = 40;
		}
		///添加最大量程变量
		public decimal MaxLc
		{
			get
			{
				return this.dmaxlc;
			}
			set
			{
				// Full-scale value at the right end of the arc; a zero here makes every paint
				// throw DivideByZeroException, and setting it does not repaint.
				this.dmaxlc = value;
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

		public string Value
		{
			get
			{
				return this.cValue;
			}
			set
			{
				// No repaint is requested; the new reading shows at the next paint. The three
				// placeholder strings become 0 so the parse in batvpaint still gets a number.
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
				// Only chooses the colour set used at the next paint; nothing is invalidated here.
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
				this.batvpaint();
			}
		}
		//画出刻度、上下限、指针和单位
		private void batvpaint()
		{
			Pen pen;
			Pen alarmpen;
			Pen needlepen;
			SolidBrush brush;
			Font font=new Font("Arial",7);
			StringFormat sf=new StringFormat();
			int bl3;
			// Size is re-read on every paint, so a resize needs only a repaint. A 200 by 120
			// control gives radius min(96, 98) = 96 around the pivot (100, 102).
			this.xwidth=this.Width;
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
			// The half circle runs from 180 degrees (left) at 0 to 360 (right) at MaxLc.
			for (int i=0;i<=20;i++)
			{
				// 21 ticks 9 degrees apart; every fifth tick (i = 0, 5, 10, 15, 20) runs from the
				// rim in to 0.8 of the radius, the others to 0.9.
				this.kdpaint1(pen,180+i*9,i%5==0?8:9,10,bl3);
			}
			// Alarm marks reach in to 0.7 of the radius. A limit of 10 with MaxLc 40 lands at 180
			// + 45 = 225 degrees; values outside 0..MaxLc fall beyond the ends of the arc.
			this.kdpaint1(alarmpen,180+(double)(this.dVl*180/this.dmaxlc),7,10,bl3);
			this.kdpaint1(alarmpen,180+(double)(this.dVh*180/this.dmaxlc),7,10,bl3);
			// bl1 = 0 makes the needle run from the rim all the way to the pivot.
			this.kdpaint1(needlepen,180+(double)(Convert.ToDecimal(this.cValue)*180/this.dmaxlc),0,10,bl3);
			// The 8-pixel dot is centred on the pivot (xwidth/2, yheight-18) that kdpaint1
			// measures from.
			g.FillEllipse(brush,this.xwidth/2-4,this.yheight-22,8,8);
			sf.Alignment=StringAlignment.Center;
			// End labels sit just below the pivot line under each end of the arc; the unit label
			// sits halfway up the radius.
			g.DrawString("0",font,brush,this.xwidth/2-(this.yheight-bl3),this.yheight-16,sf);
			g.DrawString(this.dmaxlc.ToString(),font,brush,this.xwidth/2+(this.yheight-bl3),this.yheight-16,sf);
			g.DrawString(this.cUnit,font,brush,this.xwidth/2,this.yheight-18-(this.yheight-bl3)/2,sf);
		}
		///角度
		private void kdpaint1(Pen kdpen,double kdangle,int bl1,int bl2,int bl3)
		{
			// Because screen y grows downward, angles 180 to 360 degrees map onto the upper half
			// circle.
			double radians = Math.PI*kdangle/180;
			int x2,x4,y2,y4;
			// (x2, y2) is on the rim at radius yheight-bl3; (x4, y4) is on the same ray at bl1/bl2
			// of that radius. The int casts truncate toward zero.
			x2 = this.xwidth/2 + (int)((this.yheight -bl3) * Math.Cos(radians));
			y2 = this.yheight - 18 + (int)((this.yheight - bl3) * Math.Sin(radians));
			x4 = this.xwidth/2  + (int)((this.yheight -bl3) * Math.Cos(radians)*bl1/bl2);
			y4 = this.yheight - 18 + (int)((this.yheight - bl3) * Math.Sin(radians)*bl1/bl2);
			g.DrawLine(kdpen,x2,y2,x4,y4);
		}
	}
}
