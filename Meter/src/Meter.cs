/*
 * Draws a quarter-circle analog gauge on a panel. OnPaintBackground clears the panel to white,
 * then paintbackground draws the scale arc, five labelled ticks, the coloured alarm bands and the
 * caption texts. OnPaint then draws the needle for Value on top of that. Both paint paths store
 * the current Graphics in the field g, and paintbackground sets xwidth and yheight, which
 * dlalarmpaint reads, so dlalarmpaint must run inside paintbackground. Property setters only store
 * values and never invalidate, so callers must repaint to show a change. The two small subclasses
 * expose HScroll read-only and turn on buffered user painting.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace Meter {
	public partial class Meter : Panel 
	{
	
		
		private IContainer components;
		
		/// <summary>
		/// Full-scale value: the scale runs from 0 up to this value across 90 degrees.
		/// </summary>
		private decimal dmaxlc;
		private decimal dValue;
		private decimal dAlarmMax,dAlarmMin;
		/// <summary>
		/// Inner limits of the normal band; the outer limits dAlarmMax and dAlarmMin surround it.
		/// </summary>
		private decimal dpAlarmMax,dpAlarmMin;
		private string cUnit;
		private string cBt1;
		private string cBt2;
		private bool bHighlight;// true 鮮艷 false 黑暗
		/// <summary>
		/// When true, the scale starts at -1 and uses a fixed 0.0222 units per degree instead of
		/// dmaxlc/90.
		/// </summary>
		private bool bPf;
		/// <summary>
		/// Client size cached by the paint routines and read by dlalarmpaint.
		/// </summary>
		private int xwidth;
		private int yheight;
		/// <summary>
		/// Only valid during a paint call, because it is taken from PaintEventArgs each time.
		/// </summary>
		private Graphics g;
		public Meter()
		{
			// 該調用是 Windows.Forms 表單設計器所必需的。
			InitializeComponent();
			this.initdata();
			// These styles together make background and needle paint in one buffered pass, which
			// avoids flicker between the white fill and the redraw.
			this.SetStyle(ControlStyles.UserPaint|ControlStyles.DoubleBuffer|ControlStyles.AllPaintingInWmPaint,true);
			this.UpdateStyles();
        }

		/// <summary> 
		/// 清除任何使用中的資源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// 此為設計工具所需的方法 - 請勿使用程式以及
		/// 以程式碼編輯器修改此方法的原始檔。
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion
		private void initdata()
		{
			
			cUnit="V";
			cBt1="相电压";
			cBt2="L1-N";
			
			dValue=0;
			dmaxlc=300;
			dAlarmMax=250;
			dAlarmMin=180;
			dpAlarmMax=230;
			dpAlarmMin=210;
			bHighlight=true;
			bPf=false;
		}
		public decimal MaxLc
		{
			get {return dmaxlc;}
			set 
			{
				dmaxlc=value;
			}
		}

		public decimal Value
		{
			
			get {return dValue;}
			set 
			{
				// An equal value leaves the field untouched, and neither branch requests a
				// repaint.
				if (dValue==value){}
				else
				{										
					dValue=value;					
				}
			}
		}		
		public decimal AlarmMax
		{
			get {return dAlarmMax;}
			set 
			{
				
				dAlarmMax=value;
			}
		}
		public decimal AlarmMin
		{
			get {return dAlarmMin;}
			set 
			{
				dAlarmMin=value;				
			}
		}
		public decimal pAlarmMax
		{
			get {return dpAlarmMax;}
			set 
			{
				
				dpAlarmMax=value;
			}
		}
		public decimal pAlarmMin
		{
			get {return dpAlarmMin;}
			set 
			{
				dpAlarmMin=value;				
			}
		}
		public string Unit
		{
			get{return cUnit;}
			set
			{
				cUnit=value;
			}
		}
		public string Bt1
		{
			get{return cBt1;}
			set
			{
				cBt1=value;
			}
		}

		public string Bt2
		{
			get{return cBt2;}
			set
			{
				cBt2=value;
			}
		}
		public bool Highlight
		{
			get{return bHighlight;}
			set{bHighlight=value;}
		}
		public bool Pf
		{
			get{return bPf;}
			set{bPf=value;}
		}
		protected override  void OnPaint(PaintEventArgs e)
		{
			
			
			base.OnPaint(e);
			this.g=e.Graphics;//建立顯示物件

			if (this.Width>0&&this.Height>0)
			{
				paintvalue();								
			}
			
		}
		protected override  void OnPaintBackground(PaintEventArgs e)
		{
			
				
			this.g=e.Graphics;//建立顯示物件
			if (this.Width>0&&this.Height>0)
			{
				e.Graphics.FillRectangle(Brushes.White, 0, 0, this.Width, this.Height); 
				paintbackground();
			}
			
			
				
		}
		/// <summary>
		/// Converts each limit to degrees by dividing by iHsz (value per degree) and rounding. It
		/// clamps the results to 0..90 and draws five back-to-back arcs from 180 degrees: outer,
		/// warning, normal, warning, outer. With the defaults, iHsz is 300/90 ≈ 3.33, so the limits
		/// 180, 210, 230 and 250 give 54, 63, 69 and 75 degrees. The sweeps are then 54, 9, 6, 6
		/// and 15.
		/// </summary>
		private void dlalarmpaint(string cBt1,int iDlen,decimal iHsz,float kdhd,int ixl,int iyl)
		{
						

			int start=0;
			int start1=0;
			int sweepmax=180;
			int sweep1=0;
			int sweep2=0;
			int sweep3=0;
			int sweep4=0;


			Pen mPenHl=null;
			Pen mPenL=null;
			Pen mPenN=null;
			
			
			int xtmpmin=0;
			int xtmpmax=0;
			int xtmpmaxm=90;
			int xtmpminm=90;
			

			decimal dtmpmin,dtmpmax,dtmpmaxm,dtmpminm;
			
			
					
			if(this.bHighlight==true)
			{
				mPenHl=new Pen(Color.Lime,kdhd);	
				mPenL=new Pen(Color.Yellow,kdhd);
				mPenN=new Pen(Color.Magenta,kdhd);
			}
			else{
				mPenHl=new Pen(Color.Gainsboro,kdhd);	
				mPenL=new Pen(Color.Silver,kdhd);
				mPenN=new Pen(Color.Gray,kdhd);
			}

							
				dtmpmin=this.dAlarmMin/iHsz;
				
				xtmpmin=System.Convert.ToInt32(dtmpmin);
			
				dtmpminm=this.dpAlarmMin/iHsz;
				
				xtmpminm=System.Convert.ToInt32(dtmpminm);
				dtmpmaxm=this.dpAlarmMax/iHsz;
				
				xtmpmaxm=System.Convert.ToInt32(dtmpmaxm);
				dtmpmax=this.dAlarmMax/iHsz;
				
				xtmpmax=System.Convert.ToInt32(dtmpmax);
				
			
				if(xtmpmin<0)xtmpmin=0;
				if(xtmpminm<0)xtmpminm=0;
				if(xtmpmaxm>90)xtmpmaxm=90;
				if(xtmpmax>90)xtmpmax=90;

				
				// Keeps the inner band inside the outer band after clamping.
				if(xtmpminm<xtmpmin)xtmpminm=xtmpmin;
				if(xtmpmaxm>xtmpmax)xtmpmaxm=xtmpmax;

			
				start=xtmpmin;
				// The rectangle has radius iDlen+4 and the same centre as the scale arc, so the
				// bands lie 4 px outside it.
				g.DrawArc(mPenN,(xwidth-iDlen)/2-ixl,(yheight-iDlen)/2+2-iyl,(iDlen+ixl)*2,(iDlen+iyl)*2,sweepmax,start);
			
				start1=xtmpmin+180;
				sweep1=xtmpminm-xtmpmin;
				g.DrawArc(mPenL,(xwidth-iDlen)/2-ixl,(yheight-iDlen)/2+2-iyl,(iDlen+ixl)*2,(iDlen+iyl)*2,start1,sweep1);
				
				sweepmax=xtmpminm+180;				
				sweep2=xtmpmaxm-xtmpminm;
				g.DrawArc(mPenHl,(xwidth-iDlen)/2-ixl,(yheight-iDlen)/2+2-iyl,(iDlen+ixl)*2,(iDlen+iyl)*2,sweepmax,sweep2);

				sweepmax=xtmpmaxm+180;				
				sweep3=xtmpmax-xtmpmaxm;
				g.DrawArc(mPenL,(xwidth-iDlen)/2-ixl,(yheight-iDlen)/2+2-iyl,(iDlen+ixl)*2,(iDlen+iyl)*2,sweepmax,sweep3);
				sweepmax=xtmpmax+180;				
				sweep4=90-xtmpmax;
				g.DrawArc(mPenN,(xwidth-iDlen)/2-ixl,(yheight-iDlen)/2+2-iyl,(iDlen+ixl)*2,(iDlen+iyl)*2,sweepmax,sweep4);
				mPenHl.Dispose();
				mPenL.Dispose();
				mPenN.Dispose();
		}
		private void paintbackground()
		{
			decimal dxHsz;
			decimal xs1;
			int centerx;
			int centery;
			int iDlen;
			double dratio;
			Pen mPen=null;
			SolidBrush mBrush=null;
			Font mFont=new Font("Arial",8);

			// Value per degree. The default 300 gives 300/90 ≈ 3.33.
			dxHsz=dmaxlc/90;
			xs1=0;
			if(this.bPf){
				xs1=-1;
				dxHsz=(decimal)0.0222;
			}
			xwidth=this.Width;
			yheight=this.Height;
			if (xwidth>yheight)
			{
				// Radius is four fifths of the smaller side, so the quarter arc fits the panel.
				iDlen=yheight*4/5;
			}
			else
			{
				iDlen=xwidth*4/5;
			}
			// The centre sits right of and below the middle, because the arc extends left and up
			// from it. For example, a 200x100 panel gives iDlen 80 and centre (140, 92), so the
			// arc spans x 60..140 and y 12..92.
			centerx=(xwidth+iDlen)/2;
			centery=(yheight+iDlen+4)/2;
			if(this.bHighlight==true)
			{
				mPen=new Pen(Color.Black,1);
				mBrush=new SolidBrush(Color.Black);
			}
			else{
				mPen=new Pen(Color.Gray,1);
				mBrush=new SolidBrush(Color.Gray);
			}
			// The quarter scale from 180 to 270 degrees, with a tick and a figure at each quarter.
			g.DrawArc(mPen,centerx-iDlen,centery-iDlen,iDlen*2,iDlen*2,180,90);
			for(int i=0;i<=4;i++)
			{
				// Ticks fall every 22.5 degrees from 180 to 270 and point 6 px inward.
				dratio=Math.PI*(180+i*22.5)/180;
				g.DrawLine(mPen,(int)(centerx+iDlen*Math.Cos(dratio)),(int)(centery+iDlen*Math.Sin(dratio)),(int)(centerx+(iDlen-6)*Math.Cos(dratio)),(int)(centery+(iDlen-6)*Math.Sin(dratio)));
				// Each label is the start value plus i quarters of the range. The defaults give 0,
				// 75, 150, 225 and 300, placed inside the tick with small fixed offsets.
				g.DrawString((xs1+(dmaxlc-xs1)*i/4).ToString("0.##"),mFont,mBrush,(float)(centerx+(iDlen-24)*Math.Cos(dratio)-8),(float)(centery+(iDlen-16)*Math.Sin(dratio)-6));
			}
			// The bands are drawn with a 4 px pen, 4 px outside the scale.
			dlalarmpaint(cBt1,iDlen,dxHsz,4,4,4);
			g.DrawString(cBt1,mFont,mBrush,2,2);
			g.DrawString(cBt2,mFont,mBrush,2,14);
			g.DrawString(cUnit,mFont,mBrush,centerx-iDlen/2,centery-16);
			mPen.Dispose();
			mBrush.Dispose();
			mFont.Dispose();
		}
		private void paintvalue()
		{
			decimal dxHsz;
			int centerx;
			int centery;
			int bw;
			double dratio=0;

			decimal xs1,xs2;
			int paint1,paint2,paint3,paint4;


			double dr;
			
			int iDlen;
			
			int startx;
			
			Pen mPen=null;
			Pen mPen1=null;

			SolidBrush transbrush=null;
						
			dxHsz=dmaxlc/90;
			xwidth=this.Width;
			yheight=this.Height;

			xs2=0;
			if(this.bPf){
				// xs2 shifts the value so the scale start maps to 180 degrees.
				xs1=-1;
				xs2=xs1;
				dxHsz=(decimal)0.0222;
				
			}
	
			if(this.bHighlight==true)
			{
				mPen=new Pen(Color.Red,1);	
				mPen1=new Pen(Color.Red,4);
			}
			else{
				mPen=new Pen(Color.Black,1);	
				mPen1=new Pen(Color.Black,3);
			}	
			
			// The same radius and centre formulas as paintbackground, so the needle pivots on the
			// arc's centre.
			if (xwidth>yheight)
			{
				iDlen=yheight*4/5;
			}
			else
			{
				iDlen=xwidth*4/5;
			}
			startx=8;
			bw=8;			
			centerx=(xwidth+iDlen)/2;
			centery=(yheight+iDlen+4)/2;
			

			// Needle angle in degrees. For example, Value 150 with 3.33 per degree gives 180+45 =
			// 225, midway along the scale. The value is not clamped, so values outside the range
			// point beyond the quarter.
			dr=180+(double)((dValue-xs2)/dxHsz);
			dratio=Math.PI*dr/180;
			paint1=(int)(centerx+(iDlen+startx)*Math.Cos(dratio));
			paint2=(int)(centery+(iDlen+startx)*Math.Sin(dratio));
			
			// The thick segment covers only the inner half of the needle length.
			paint3=(int)(centerx+(iDlen+startx)*Math.Cos(dratio)/2);
			paint4=(int)(centery+(iDlen+startx)*Math.Sin(dratio)/2);
			
			g.DrawLine(mPen,paint1,paint2,centerx,centery);

			g.DrawLine(mPen1,paint3,paint4,centerx,centery);


		
			transbrush=new SolidBrush(Color.Black);
			// A 10 px hub disc covers the point where the two needle lines meet.
			g.FillEllipse(transbrush,centerx-5,centery-5,10,10);
			mPen.Dispose();
			mPen1.Dispose();
			transbrush.Dispose();

		}
	}
	
	/// <summary>
	/// Panel that exposes its protected HScroll flag through a read-only public property.
	/// </summary>
	public class myPanel : System.Windows.Forms.Panel
	{
		
		/// <summary> 
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.Container components;
		public myPanel()
		{
			// 該調用是 Windows.Forms 表單設計器所必需的。
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
		}
		#endregion

		public bool myHScroll
		{
			get{return base.HScroll;}
		}

	}
	/// <summary>
	/// PictureBox with the same buffered user-painting styles as Meter.
	/// </summary>
	public class myPictureBox : System.Windows.Forms.PictureBox
	{
		/// <summary> 
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.Container components;

		public myPictureBox()
		{
			// 該調用是 Windows.Forms 表單設計器所必需的。
			InitializeComponent();
			this.SetStyle(ControlStyles.UserPaint|ControlStyles.DoubleBuffer|ControlStyles.AllPaintingInWmPaint,true);
			this.UpdateStyles();

		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
		}
		#endregion
		
	}
}
