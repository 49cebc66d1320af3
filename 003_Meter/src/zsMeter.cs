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

		private void kdpaint(System.Drawing.Pen kdpen,double kdangle,int bl1,int bl2)
		{
			double w = kdangle * Math.PI / (double)180;

			int y1;
			int x1;
			int y;
			int x;

			x1 = (int)(xwidth / 2 + (yheight / 2 - 20) * Math.Cos(w));
			y1 = (int)(yheight / 2 + (yheight / 2 - 20) * Math.Sin(w));

			x = (int)(xwidth / 2 + (yheight / 2 - 20) * Math.Cos(w) * bl1 / bl2);
			y = (int)(yheight / 2 + (yheight / 2 - 20) * Math.Sin(w) * bl1 / bl2);

			g.DrawLine(kdpen,x1,y1,x,y);
		}

	}
}
