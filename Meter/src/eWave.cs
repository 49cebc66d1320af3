/// 波形 显示区
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Meter
{
	/// <summary>
	/// wave 的摘要说明
	/// </summary>
	public class eWave:Panel
	{

		private System.ComponentModel.Container components = null;


		private string cValue;
		/// <summary>
		/// Bottom (iVl) and top (iVh) of the vertical range; VL and MinLc share iVl, VH and MaxLc
		/// share iVh.
		/// </summary>
		private decimal iVl;
		private decimal iVh;
		/// <summary>
		/// Alarm and main-alarm levels, drawn as horizontal lines by wavepaint; by default they
		/// equal the range ends, putting the lines at y = 0 and y = Height.
		/// </summary>
		private decimal dAlarmMax;
		private decimal dAlarmMin;
		private decimal dpAlarmMax;
		private decimal dpAlarmMin;
		private bool bHighlight;
		private int xwidth;
		private int yheight;
		private Graphics g;
		/// <summary>
		/// Latest sample; each assignment through Value appends it to the ring.
		/// </summary>
		private decimal dValue;
		private string cUnit;
		private string cBt1;
		private string cBt2;
		//水平方向每一单位表示的区元数 图形显示区尺寸变换比例	
		private int giPpunit;
		//垂直方向格线数量
		private int liVlineCount;
		//水平方向格线数量
		private int liHlineCount;
		///变量
		private int giWaven;
		/// <summary>
		/// Next ring slot to write, from 0 to pw; giWaven is how many slots hold data, capped at
		/// pw.
		/// </summary>
		private int giWavewn;
		/// <summary>
		/// Screen point for each slot, recomputed by vtp from iaWave whenever the size or range
		/// changes.
		/// </summary>
		private System.Drawing.Point[] pointWave  ;
		/// <summary>
		/// Raw value for each slot, kept so the points can be rebuilt after a resize or range
		/// change.
		/// </summary>
		private decimal[] iaWave;

		public eWave()
		{
			// initdata runs first, so the ring arrays and range exist before any property or
			// resize handler uses them.
			initdata();
			InitializeComponent();
			this.SetStyle(ControlStyles.UserPaint,true);
			this.SetStyle(ControlStyles.DoubleBuffer,true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint,true);
			this.UpdateStyles();
		}
		///释放资源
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
		///垂直方向格线数量
		public int VlineCount
		{
			set
			{
				// The stored history is discarded and nothing repaints; the new column count also
				// changes the sample spacing.
				this.liVlineCount = value;
				// The sample ring is sized by the grid, as initdata sizes it, and starts again empty.
				pointWave=new System.Drawing.Point[liVlineCount*giPpunit+10];
				iaWave=new decimal[liVlineCount*giPpunit+10];
				giWaven = 0;
				giWavewn = 0;
			}
		}
		///水平方向格线数量
		public int HlineCount
		{
			set
			{
				// Only the grid row count; it shows at the next background paint.
				this.liHlineCount = value;
			}
		}
		public decimal Value
		{
			get
			{
				return this.dValue;
			}
			set
			{
				// Every set appends one sample, even an unchanged value, and repaints at once
				// through setvalue.
				dValue=value;
				this.setvalue();
			}
		}
		public decimal VL
		{
			get
			{
				return this.iVl;
			}
			set
			{
				// vtp rescales all stored points to the new range and repaints.
				this.iVl=value;
				this.vtp();
			}
		}

		public decimal VH
		{
			get
			{
				return this.iVh;
			}
			set
			{
				this.iVh=value;
				this.vtp();

			}
		}

		//最大量程
		public decimal MaxLc
		{
			get
			{
				return this.iVh;
			}
			set
			{
				// Same field as VH, so either name moves the top of the range.
				this.iVh=value;
				this.vtp();
			}
		}
		//最小量程
		public decimal MinLc
		{
			get
			{
				return this.iVl;
			}
			set
			{
				// Same field as VL, so either name moves the bottom of the range.
				this.iVl=value;
				this.vtp();

			}
		}
		//报警上限
		public decimal AlarmMax
		{
			get
			{
				return dAlarmMax;
			}
			set
			{
				// Read only at paint time; setting it does not repaint.
				dAlarmMax=value;
			}
		}
		//报警下限
		public decimal AlarmMin
		{
			get
			{
				return dAlarmMin;
			}
			set
			{
				dAlarmMin=value;
			}
		}


		//主报警上限
		public decimal pAlarmMax
		{
			get
			{
				return dpAlarmMax;
			}
			set
			{
				this.dpAlarmMax=value;
			}
		}
		//主报警下限
		public decimal pAlarmMin
		{
			get
			{
				return dpAlarmMin;
			}
			set
			{
				this.dpAlarmMin=value;
			}
		}
		public string Unit
		{
			set
			{
				this.cUnit=value;
			}

		}
		public string Bt1
		{
			set
			{
				this.cBt1=value;
			}

		}
		public string Bt2
		{
			set
			{
				this.cBt2=value;
			}

		}

		public bool Highlight
		{
			set
			{
				// Invalidate is needed because the grid colour is drawn by OnPaintBackground.
				bHighlight=value;
				this.Invalidate();
			}
		}
		//重写该函数,画出仪表刻度
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			this.g=e.Graphics;

			if ((this.Width>0)&&(this.Height>0))
			{
				this.wavepaint();
			}

		}
		//重写该函数,仪表背景
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// The background pass (black fill and grid) paints first; OnPaint then draws the alarm
			// lines and curve over it.
			this.g=e.Graphics;

			base.OnPaintBackground (e);
			if ((this.Width>0)&&(this.Height>0))
			{
				this.waveBackgroundpaint();
			}
		}
		//此为vd时间控件尺寸变化后须重新计算坐标
		protected override void OnResize(EventArgs eventargs)
		{
			base.OnResize(eventargs);
			if ((this.Width>0)&&(this.Height>0))
			{
				// Sample x positions scale with Width and y with Height, so every stored point
				// must be rebuilt.
				vtp();
			}
		}
		///初始化数据
		public void initdata()
		{
			//水平格元数量
			giPpunit = 5;
			//垂直方向格线数
			liVlineCount = 20;
			//水平方向格线数
			liHlineCount = 6;
			//累计点数
			giWaven = 0;
			//图片缓冲区线序号
			giWavewn = 0;
			// The buffer size comes from the grid: 20*5 = 100 slots plus 10 spare by default.
			// setvalue writes slots 0 to pw, which is pw+1 entries.
			pointWave=new System.Drawing.Point[liVlineCount*giPpunit+10];
			// With the defaults both arrays hold 110 entries.
			iaWave=new decimal[liVlineCount*giPpunit+10];
			this.dAlarmMax=100;
			this.dAlarmMin=0;
			this.dpAlarmMax=100;
			this.dpAlarmMin=0;
			this.bHighlight=false;
			this.iVl=0;
			this.iVh=100;
		}
		///背景
		private void waveBackgroundpaint()
		{
			///画布起点
			int vPiex,hPiex ;
			Pen penLightGreen=null;
			Pen penBlack=null;
			///画布起始点
			hPiex = 0;
			vPiex = 0;

			penLightGreen = new Pen(Color.LimeGreen,1);

			penBlack = new Pen(Color.Black,1);
			if(this.bHighlight==false)
			{
				penLightGreen.Dispose();
				penLightGreen=new Pen(Color.Silver,1);
			}			
			//画功能区尺寸
			this.xwidth = this.Width;
			this.yheight = this.Height;
			///清空显示区
			g.FillRectangle(Brushes.Black,hPiex,vPiex,xwidth,yheight);
			g.DrawRectangle(penBlack,hPiex,vPiex,xwidth,yheight);
			///画垂直方向格线
			for (int i=1;i<liVlineCount;i++)
			{
				g.DrawLine(penLightGreen
					,hPiex+i*xwidth/liVlineCount,vPiex
					,hPiex+i*xwidth/liVlineCount,vPiex+yheight);
			}
			///画水平方向格线
			for (int i=1;i<liHlineCount;i++)
			{
				g.DrawLine(penLightGreen
					,hPiex,vPiex+i*yheight/liHlineCount
					,hPiex+xwidth,vPiex+i*yheight/liHlineCount);
			}			
			penLightGreen.Dispose();
			penBlack.Dispose();
		}
		private void wavepaint()
		{
			///量程上下限转换值
			int vMax,vMin ;
			int pw1;	///当前一次更新线序号
			int pw2;	///下一次更新线序号
			int pw0;	///上一次更新线序号
			int pw;
			Pen penWave,penPoint,penAlarmMax,penAlarmMin,penpAlarmMax,penpAlarmMin;
			penAlarmMax = null;	///MainAlarmMax  范围警线光点颜色
			penAlarmMin = null;	///MainAlarmMin  范围警线光点颜色
			penpAlarmMax = null;
			penpAlarmMin = null;
			pw = liVlineCount * giPpunit ;///总保存数据
			penWave = null;
			penPoint = null;
			
			int alarmMax,alarmMin,palarmMax,palarmMin;

			penWave = new Pen(Color.Yellow,2);
			penPoint = new Pen(Color.Red,2);
			penAlarmMax = new Pen(Color.Red,1);
			penAlarmMin = new Pen(Color.Aqua,1);
			penpAlarmMax= new Pen(Color.Magenta,1);
			penpAlarmMin = new Pen(Color.DodgerBlue,1);
			
			///转换量程到显示区	
			vMax=Convert.ToInt32(100*this.iVh);
			vMin=Convert.ToInt32(100*this.iVl);
			// An empty or inverted range draws only the grid.
			if (vMax>vMin)
			{
				//画功能区尺寸
				this.xwidth = this.Width;
				this.yheight = this.Height;
			
				alarmMax=decimal.ToInt32(100*this.dAlarmMax);
				alarmMin=decimal.ToInt32(100*this.dAlarmMin);
				alarmMax=(vMax-alarmMax)*yheight/(vMax-vMin);
				alarmMin=(vMax-alarmMin)*yheight/(vMax-vMin);

				palarmMax=decimal.ToInt32(100*this.dpAlarmMax);
				palarmMin=decimal.ToInt32(100*this.dpAlarmMin);
				palarmMax=(vMax-palarmMax)*yheight/(vMax-vMin);
				palarmMin=(vMax-palarmMin)*yheight/(vMax-vMin);
				this.g.DrawLine(penAlarmMax,0,alarmMax,xwidth,alarmMax);
				this.g.DrawLine(penAlarmMin,0,alarmMin,xwidth,alarmMin);
				this.g.DrawLine(penpAlarmMax,0,palarmMax,xwidth,palarmMax);
				this.g.DrawLine(penpAlarmMin,0,palarmMin,xwidth,palarmMin);
			
			
				//如果采样数据多于一次则分别绘制两部分曲线
				if(giWavewn>0)
				{
					// pw1 is the newest slot: the one before giWavewn, or pw right after a wrap.
					pw1=giWavewn-1;
				}
				else
				{
					pw1=pw;
				}
				if(pw1>=0)
				{
					if(giWavewn>1)
					{
						pw0=giWavewn-1;
						// Tension 0 draws straight segments; giWavewn-1 segments from offset 0
						// join slots 0..giWavewn-1, the newest stretch on the left, which needs at
						// least two points.
						this.g.DrawCurve
							(penWave,pointWave,0
							,pw0,0);
					}
					// Once the ring has filled, the older stretch from slot giWavewn to pw-1 is
					// drawn on its own, leaving a gap after the newest point. With pw 100 and
					// giWavewn 30: slots 0..29, then 30..99.
					if((giWaven>=pw)&(giWavewn<pw-1))
					{
						pw2=giWavewn;

						this.g.DrawCurve
							(penWave,pointWave,pw2
							,pw-pw2-1,0);
					}

					if(giWaven>0)
					{
						// A 2 by 2 full circle marks the newest sample.
						this.g.DrawPie(penPoint
							,pointWave[pw1].X-1
							,pointWave[pw1].Y-1,2,2,0,360);
					}
				}
			}
			penWave.Dispose();
			penPoint.Dispose();
			penAlarmMax.Dispose();
			penAlarmMin.Dispose();
			penpAlarmMax.Dispose();
			penpAlarmMin.Dispose();
		}
		///采样有效数据后更新显示数值
		private void setvalue()
		{
			int pw, ix, iy ;
			decimal yh;
			///总保存数据
			pw=liVlineCount * giPpunit ;
			// giWaven counts the stored samples and stops at pw, though after a wrap slot pw holds
			// one too; vtp rescales slots 0 to giWaven.
			if(giWaven < pw)
			{
				giWaven = giWaven + 1;
			}
			else
			{
				giWaven = pw ;
			}
			
			///画功能区尺寸
			this.xwidth = this.Width;
			this.yheight = this.Height;

			///当前点水平坐标
			ix=xwidth*giWavewn/pw;
			iy=0;
			//转换量程到显示区
			if(this.iVh>this.iVl)
			{
				// Top is iVh, bottom iVl: range 0..100, height 120 and value 25 give
				// (100-25)*120/100 = 90. Convert.ToInt32 rounds halves to even; out-of-range
				// values land off the panel.
				yh=(this.iVh-this.dValue)*yheight/(this.iVh-this.iVl);
				iy=System.Convert.ToInt32(yh);
			}
			// Value and point go into the same slot so vtp can rebuild the point later.
			this.iaWave[giWavewn]=this.dValue;
			pointWave[giWavewn]=new System.Drawing.Point(ix, iy);
			giWavewn = giWavewn+1;
			// The ring wraps only after slot pw, so pw+1 slots (0..100 by default) are used.
			if(giWavewn > pw)
			{
				giWavewn = 0 ;
			}
			// Refresh repaints synchronously, so the new point shows before Value's setter
			// returns.
			this.Refresh();
		}
		// Hands the samples to the print buffers of frmData, which have this ring's size and layout.
		public void getwave(frmData frmdata)
		{
			for (int i=0;i<iaWave.Length;i++)
			{
				// All iaWave.Length slots are copied, spare ones included; iWave gets each value
				// rounded to a short (halves to even), and Convert.ToInt16 throws
				// OverflowException outside -32768..32767.
				frmdata.dWave[i]=this.iaWave[i];
				frmdata.iWave[i]=System.Convert.ToInt16(this.iaWave[i]);
			}
			// The fill count and next write slot are copied as well.
			frmdata.giWaven=giWaven;
			frmdata.giWavewn=giWavewn;
		}
		///计算量程与显示关系坐标比值
		private void vtp()
		{
			int ix, iy;
			decimal yh;
			///垂直格元数量
			int pw=liVlineCount * giPpunit ;
			///画功能区尺寸
			this.xwidth = this.Width;
			this.yheight = this.Height;
			// With an empty or inverted range the stored points are left unchanged.
			if(this.iVh>this.iVl)
			{
				// Slots 0 to giWaven are rebuilt from their stored values, using the current size
				// and range: after a wrap slot pw holds a sample too; before one, slot giWaven is
				// still empty and setvalue overwrites it.
				for (int i=0;i<=giWaven;i++)
				{
					ix=xwidth*i/pw;
					// Same mapping as setvalue, so a point rebuilt here matches one written there.
					yh=(this.iVh-this.iaWave[i])*yheight/(this.iVh-this.iVl);
					iy=System.Convert.ToInt32(yh);
					this.pointWave[i]=new System.Drawing.Point(ix, iy);
				}
			}
			this.Refresh();
		}
	}
}
