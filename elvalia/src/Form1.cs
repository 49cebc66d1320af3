/*
 * Main window of a monitoring tool that talks to one controller over a serial port, a modem or a
 * TCP connection, and shows what it reads as gauges, wave views, lamps and meter controls. Reads
 * and writes are queued in one of two ways. On the NET line they become Meter.sendingdata items in
 * alSendData and go out through sendtonet. On other lines they become string rows in sdArray,
 * which timer1 works through via sendarray. Replies are parsed into the readdata table of the
 * shared frmdata object and passed to recadd, and the display methods redraw from that table.
 * Settings dialogs pause the live line or playback, run modally, rebuild the affected panels, then
 * restore the earlier mode.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

using Meter;

namespace elvalia
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared data object that nearly every display, parse and dialog method here reads or
		/// fills; dialogs receive this same instance, so their edits show up here without copying.
		/// </summary>
		public frmData frmdata=new frmData ();
		/// <summary>
		/// Debug window. It is shown from the help button only when a marker file exists, and its
		/// textBox4 supplies the delay used by rsenddata.
		/// </summary>
		private frmdebug frmDebug;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.ImageList imageList3;
		private System.Windows.Forms.ImageList imageList16;
		private System.Windows.Forms.ImageList iglToolbar;
		private System.Windows.Forms.ImageList imlEC;
		/// <summary>
		/// jktimer is stopped before every one-off read or write so that a background poll does not
		/// mix into the queue being built.
		/// </summary>
		private System.Timers.Timer jktimer;
		/// <summary>
		/// Runs every 500 ms once timerstart is called; it is stopped while a serial batch is
		/// driven by timer1 and restarted at the end of monitor_disp.
		/// </summary>
		private System.Timers.Timer alarmTimer;
		/// <summary>
		/// Drives the serial queue. It is started only after at least one row is in sdArray
		/// (giSum&gt;0).
		/// </summary>
		private System.Timers.Timer timer1;
		private System.Windows.Forms.ToolTip tipWaveplay;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel pnlBtn;
		private System.Windows.Forms.Button btnMute;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Button btnTest;
		private System.Windows.Forms.Button btnMan;
		private System.Windows.Forms.Button btnAuto;
		private System.Windows.Forms.Button btnLine;
		private System.Windows.Forms.Button btnAlright;
		private System.Windows.Forms.Button btnAlleft;
		private System.Windows.Forms.Button btnAlup;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.ComboBox cmbcontroller;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.NumericUpDown nudID;
		private System.Windows.Forms.Button btnAdj;
		private System.Windows.Forms.RadioButton rbnNet;
		private System.Windows.Forms.RadioButton rbnModem;
		private System.Windows.Forms.RadioButton rbnCom;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox txtPhoneNumber;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Panel pnlSetup;
		private System.Windows.Forms.Button btnSetCom;
		private System.Windows.Forms.Button btnSetModem;
		private System.Windows.Forms.GroupBox gbxContro;
		private System.Windows.Forms.GroupBox gbxLine;
		private System.Windows.Forms.ComboBox cmbModbus;
		private System.Windows.Forms.ComboBox cmbComPort;
		private System.Windows.Forms.TextBox txtStaus;
		private System.Windows.Forms.NumericUpDown nudjk1;
		private System.Windows.Forms.Button btnSet;
		private System.Windows.Forms.Button btnAdr;
		private System.Windows.Forms.Button btnPrn;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.Button btnWri;
		private System.Windows.Forms.Panel pnlAdr;
		private System.Windows.Forms.Button btnAdrCos;
		private System.Windows.Forms.Button btnBitAdr;
		private System.Windows.Forms.Button btnLampAdr;
		private System.Windows.Forms.Button btnStausAdr;
		private System.Windows.Forms.Button btnSetAdr;
		private System.Windows.Forms.Button btnAlarmAdr;
		private System.Windows.Forms.Button btnPowerAdr;
		private System.Windows.Forms.Button btnAdjAdr;
		private System.Windows.Forms.Button btnAlcodeAdr;
		private System.Windows.Forms.Button btnAdr1;
		private System.Windows.Forms.Button btnAdr2;
		private System.Windows.Forms.Button btnIoData;
		private System.Windows.Forms.Button btnSetList;
		private System.Windows.Forms.Button btnSetList1;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Button btnAbout;
		private System.Windows.Forms.Button btnRead;
		private System.Windows.Forms.CheckBox chkRec;
		private System.Windows.Forms.Button btnPlay;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton tbbPlay;
		private System.Windows.Forms.ToolBarButton tbbTop;
		private System.Windows.Forms.ToolBarButton tbbBottom;
		private System.Windows.Forms.ToolBarButton tbbStop;
		private System.Windows.Forms.ToolBarButton toolBarButton5;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton tbbSetup;
		private System.Windows.Forms.ToolBarButton tbbOpen;
		private System.Windows.Forms.ToolBarButton tbbReturn;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.Panel pnlDl0;
		/// <summary>
		/// The six gauges numbered 1 to 6 by dlanypaint: a, b and c form the top row, d, e and f
		/// the bottom row.
		/// </summary>
		private Meter.Meter pnl0a;
		private Meter.Meter pnl0b;
		private Meter.Meter pnl0c;
		private Meter.Meter pnl0d;
		private Meter.Meter pnl0e;
		private Meter.Meter pnl0f;
		private System.Windows.Forms.Panel pnl01;
		private System.Windows.Forms.Panel pnl04;
		private System.Windows.Forms.Panel pnl00;
		private System.Windows.Forms.Button btnD0l;
		private System.Windows.Forms.ComboBox cmbWave;
		private System.Windows.Forms.ComboBox cmbWave1;
		private System.Windows.Forms.ComboBox cmbWave2;
		private System.Windows.Forms.ComboBox cmbWave3;
		private System.Windows.Forms.Label label71;
		private System.Windows.Forms.Label label92;
		private System.Windows.Forms.Label label95;
		private System.Windows.Forms.Label label96;
		private System.Windows.Forms.Label label97;
		private System.Windows.Forms.Label label98;
		private System.Windows.Forms.Label label70;
		private System.Windows.Forms.Label label77;
		private System.Windows.Forms.Label label80;
		private System.Windows.Forms.Label label81;
		private System.Windows.Forms.Label label83;
		private System.Windows.Forms.Label label86;
		private System.Windows.Forms.Label label99;
		private System.Windows.Forms.ComboBox cmbLc1;
		private System.Windows.Forms.ComboBox cmbLc2;
		private System.Windows.Forms.ComboBox cmbLc3;
		private System.Windows.Forms.ComboBox cmbYb;
		private System.Windows.Forms.ComboBox cmbLc6;
		private System.Windows.Forms.ComboBox cmbLc5;
		private System.Windows.Forms.ComboBox cmbLc4;
		private System.Windows.Forms.ComboBox cmbWave6;
		private System.Windows.Forms.ComboBox cmbWave4;
		private System.Windows.Forms.ComboBox cmbWave5;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label lblYbh1;
		private System.Windows.Forms.Label lblYbph1;
		private System.Windows.Forms.Label lblYbl1;
		private System.Windows.Forms.Label lblYbpl1;
		private System.Windows.Forms.Label lblYbl2;
		private System.Windows.Forms.Label lblYbpl2;
		private System.Windows.Forms.Label lblYbph2;
		private System.Windows.Forms.Label lblYbh2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		/// <summary>
		/// Serial port used by the non-NET line; handlers open it on demand before sending and
		/// close it when the form is closed.
		/// </summary>
		private ComIO.ComPort axMSComm1;
		private System.Windows.Forms.Label lblNo;
		private System.Windows.Forms.Button btnEC;
		private System.Windows.Forms.GroupBox gbxTest;
		private System.Windows.Forms.Label lbl112;
		private System.Windows.Forms.NumericUpDown nudTestAdr;
		private System.Windows.Forms.NumericUpDown nudTestLen;
		private System.Windows.Forms.Label lbl113;
		private System.Windows.Forms.NumericUpDown nudTestData0;
		private System.Windows.Forms.Label lbl114;
		private System.Windows.Forms.NumericUpDown nudTestData1;
		private System.Windows.Forms.Button btnTestRead;
		private System.Windows.Forms.Button btnWrite;
		private System.Windows.Forms.Label lblSn;
		private System.Windows.Forms.Button btnExpansion;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel pnlMeter1;
		private System.Windows.Forms.Panel pnlMeter;
		/// <summary>
		/// Wave views. gbWave4 to gbWave6 follow the top-row item combos cmbWave1 to cmbWave3, and
		/// gbWave1 to gbWave3 follow the bottom-row combos cmbWave4 to cmbWave6.
		/// </summary>
		private Meter.gbWave gbWave1;
		private System.Windows.Forms.Button btneWave;
		private System.Windows.Forms.Panel pnleWave;
		private Meter.gbWave gbWave2;
		private System.Windows.Forms.Panel pnleWave2;
		private Meter.gbWave gbWave3;
		private System.Windows.Forms.Panel pnleWave1;
		private Meter.gbWave gbWave6;
		private Meter.gbWave gbWave5;
		private Meter.gbWave gbWave4;
		private System.Windows.Forms.Button btnCont;
		private System.Windows.Forms.Label nudYbh2;
		private System.Windows.Forms.Label nudYbl2;
		private System.Windows.Forms.Label nudYbph2;
		private System.Windows.Forms.Label nudYbpl1;
		private System.Windows.Forms.Label nudYbph1;
		private System.Windows.Forms.Label nudYbl1;
		private System.Windows.Forms.Label nudYbh1;
		private System.Windows.Forms.Label nudYbpl2;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.ComponentModel.IContainer components;

		private System.Collections.Hashtable rtuclients;
		private System.Net.Sockets.TcpListener rtulistener;
		private System.Collections.Hashtable clients;
		private System.Threading.Thread rtulistenerThread;
		private System.Net.Sockets.TcpClient clientsendto;
		/// <summary>
		/// Recreated on every drawForm call and disposed at its end, so it holds no valid surface
		/// between paints.
		/// </summary>
		private System.Drawing.Graphics g;
		/// <summary>
		/// Set true by lineorplay and false by noline; wavehighlight and every meter control built
		/// in setMeterPanel copy it.
		/// </summary>
		private bool bhighlight;
		/// <summary>
		/// Port number parsed from a "COMn" entry by skipping its first three characters, so
		/// "COM12" gives 12.
		/// </summary>
		private int intComPort;

		string cSetting=""; 
		string cBaudRate="";
		string cDataBits="";
		string cParity="";
		string cStopBits="";
		string cFlowControl="";
		string cComPort="";
		string cLanguage="";
		string currentpath;
		string gcurrentpath;

		/// <summary>
		/// cType is the controller type. It filters dtMeter and dtSensor in setMeterPanel and is
		/// handed to every settings dialog.
		/// </summary>
		string cType;
		/// <summary>
		/// Station number as text; request builders convert it and cap it at 247.
		/// </summary>
		string cID;

		decimal gdMonitorTime=0;
		string gcMonitorOn="";  
		string gcPreDial=""; 
		string gcSufDial=""; 
		string gcPreHangup=""; 
		string gcSufHangup=""; 
		string gcOriginate=""; 
		string gcLineType="";  
		string gcPhoneNumber=""; 
		string gcDescription=""; 
		string gcModBusType="";
		string gcProductName="";
		DataRow datarow;

		/// <summary>
		/// Command words stored as the first column of each sdArray row, telling the serial sender
		/// whether the row reads or writes.
		/// </summary>
		string cREAD;
		string cWRITE;
		/// <summary>
		/// Raw ASCII reply parsed by rece_read_asc: station at offsets 1-2, function at 3-4,
		/// address at 5-8, byte count at 9-10, data from 11.
		/// </summary>
		byte[] breceive;
		byte[] breceive1;
		int receive1_point_now=0,receive1_point_start=0;
		int giType=0;
		int giSent=0;
		int giTimes=0;
		/// <summary>
		/// Serial send queue; each row holds command, hex address, length and data text. giSum
		/// counts filled rows, giNowsend is the row being sent and giSent counts attempts on it.
		/// </summary>
		string[,] sdArray;
		int giSum=0;
		int giNowsend=0;
		int giresend=0;
		int giwait=0;
		int giRt=0;
		private string gcReadType="";
		private string gcSetType="";
		private string gcAddress="";
		System.IO.DirectoryInfo didata;

		/// <summary>
		/// Lookup table read by the check-byte loop in SendtoRtu. The index there is the XOR of two
		/// bytes, so it always lies between 0 and 255.
		/// </summary>
		private static byte[] auchCRCHi={ 
											  0, 193, 129,  64,   1, 192, 128,  65,   1, 192, 128,  65,   0, 193, 129,  64, 
											  1, 192, 128,  65,   0, 193, 129,  64,   0, 193, 129,  64,   1, 192, 128,  65, 
											  1, 192, 128,  65,   0, 193, 129,  64,   0, 193, 129,  64,   1, 192, 128,  65, 
											  0, 193, 129,  64,   1, 192, 128,  65,   1, 192, 128,  65,   0, 193, 129,  64, 
											  1, 192, 128,  65,   0, 193, 129,  64,   0, 193, 129,  64,   1, 192, 128,  65, 
											  0, 193, 129,  64,   1, 192, 128,  65,   1, 192, 128,  65,   0, 193, 129,  64, 
											  0, 193, 129,  64,   1, 192, 128,  65,   1, 192, 128,  65,   0, 193, 129,  64, 
											  1, 192, 128,  65,   0, 193, 129,  64,   0, 193, 129,  64,   1, 192, 128,  65, 
											  1, 192, 128,  65,   0, 193, 129,  64,   0, 193, 129,  64,   1, 192, 128,  65, 
											  0, 193, 129,  64,   1, 192, 128,  65,   1, 192, 128,  65,   0, 193, 129,  64, 
											  0, 193, 129,  64,   1, 192, 128,  65,   1, 192, 128,  65,   0, 193, 129,  64, 
											  1, 192, 128,  65,   0, 193, 129,  64,   0, 193, 129,  64,   1, 192, 128,  65, 
											  0, 193, 129,  64,   1, 192, 128,  65,   1, 192, 128,  65,   0, 193, 129,  64, 
											  1, 192, 128,  65,   0, 193, 129,  64,   0, 193, 129,  64,   1, 192, 128,  65, 
											  1, 192, 128,  65,   0, 193, 129,  64,   0, 193, 129,  64,   1, 192, 128,  65, 
											  0, 193, 129,  64,   1, 192, 128,  65,   1, 192, 128,  65,   0, 193, 129,  64
										  };
		/// <summary>
		/// Companion table to auchCRCHi, indexed the same way; it supplies the next low check byte
		/// in SendtoRtu.
		/// </summary>
		private static byte[] auchCRCLo = {	
											   0, 192, 193,   1, 195,   3,   2, 194, 198,   6, 
											   7, 199,   5, 197, 196,   4, 204,  12,  13, 205, 
											  15, 207, 206,  14,  10, 202, 203,  11, 201,   9, 
											   8, 200, 216,  24,  25, 217,  27, 219, 218,  26, 
											  30, 222, 223,  31, 221,  29,  28, 220, 20, 212,  
											  213, 21,  215, 23,  22, 214, 210, 18, 19,  211, 
											  17,  209, 208, 16,  240, 48,  49,  241, 51, 243,
											  242, 50,  54,  246, 247, 55,  245, 53, 52,  244, 
											  60,  252, 253, 61,  255, 63,  62,  254, 250, 58, 
											  59,  251, 57,  249, 248, 56,  40,  232, 233, 41, 
											  235, 43,  42,  234, 238, 46,  47,  239, 45,  237, 
											  236, 44,  228, 36,  37,  229, 39,  231, 230, 38,
											  34,  226, 227, 35,  225, 33,  32,  224, 160, 96, 
											  97,  161, 99,  163, 162, 98,  102, 166, 167, 103, 
											  165, 101, 100, 164, 108, 172, 173, 109, 175, 111, 
											  110, 174, 170, 106, 107, 171, 105, 169, 168, 104, 
											  120, 184, 185, 121, 187, 123, 122, 186, 190, 126, 
											  127, 191, 125, 189, 188, 124, 180, 116, 117, 181, 
											  119, 183, 182, 118, 114, 178, 179, 115, 177, 113,
											  112, 176, 80,  144, 145,  81, 147,  83,  82, 146, 
											  150, 86,  87, 151,  85, 149, 148,  84, 156,  92, 
											  93, 157,  95, 159, 158,  94, 90, 154, 155,  91, 
											  153, 89,  88, 152, 136,  72,  73, 137,  75, 139,
											  138, 74,  78, 142, 143,  79, 141,  77,  76, 140,  
											  68, 132, 133,  69, 135,  71,  70, 134, 130,  66, 
											  67, 131,  65, 129, 128,  64
										   };
		private static int READ_BUFFER_SIZE=255;
	
		private byte uchCRCHi ;
		private byte uchCRCLo ;

		/// <summary>
		/// NET send queue of Meter.sendingdata. setreadal, setwriteal and setwriteal1 append to it,
		/// and one-off requests clear it first.
		/// </summary>
		ArrayList alSendData = new ArrayList();
		private bool bcomio=false;
		private int iResponseTime=10;
		/// <summary>
		/// Lets panel1_Paint show the parameter window only on the first paint of panel1.
		/// </summary>
		private bool bfirstdisp=true;
		/// <summary>
		/// Set after dialogs that can change addresses or item lists, so other code can tell that
		/// address data was edited.
		/// </summary>
		private bool badrchanged=false;

		private string gcModemrece;
		private int idailnumber;
		private int irecfailenumber;
		private int ibtndelay;
		private int gisentwait;

		/// <summary>
		/// Drag threshold around the mouse-down point; Rectangle.Empty means no drag is in
		/// progress.
		/// </summary>
		private System.Drawing.Rectangle dragBoxFromMouseDown;

		int toolbarpx=0;
		int toolbarpy=0;
		int mousepx=0;
		int mousepy=0;

		/// <summary>
		/// Maps two-digit keys to buttons: "00" to "06" are the command buttons from setlampht,
		/// "10" to "98" status lamps paired with labels in htlbl.
		/// </summary>
		Hashtable htbtn;
		Hashtable htlbl;
		/// <summary>
		/// Meter controls currently on pnlMeter, keyed by meter type plus display order (for
		/// example "Lamp0"); setMeterPanel disposes and rebuilds them.
		/// </summary>
		Hashtable htMeters;
		string lcBackColor;
		string[] saddress;
		/// <summary>
		/// htbtnCode gives the lamp code checked for a command button; htbtnImage1 and htbtnImage2
		/// hold the images shown when that lamp is off or on.
		/// </summary>
		Hashtable htbtnCode;
		Hashtable htbtnImage1;
		Hashtable htbtnImage2;

		TcpClient clientController=null;
		Meter.tcpConnection client=null;
		byte[] readBuffer1=null;

		bool bNetSentOver=false;

		private frmSetParam frmsetparam;
		/// <summary>
		/// Parameter handed from itemTabControl1_LineButtonClicked to the setonedata worker thread,
		/// which reads its address and length and fills iValueOld.
		/// </summary>
		private Meter.parameter gparameter=new Meter.parameter();

		/// <summary>
		/// Pending writes keyed by decimal register address text; setsend_array groups consecutive
		/// keys into block writes.
		/// </summary>
		Hashtable htSenddata=new System.Collections.Hashtable();

		/// <summary>
		/// Bounds of the keys in htSenddata. setsend_array treats 65535 as the minimum or 0 as the
		/// maximum as "nothing to send".
		/// </summary>
		int iminsendadr;
		int imaxsendadr;

		private frmSetCalib frmadjust;

		public Form1()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Disposes the designer components before the base form releases its own handle.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Debug action: opens the serial port when closed, sends one fixed request through
		/// senddata, then flushes the port buffers.
		/// </summary>
		private void frmDebug_button1_Click(object sender, System.EventArgs e)
		{
			if (!axMSComm1.PortOpen)
			{
				axMSComm1.PortOpen=true;
			}
			senddata("03","1000","50","");
				axMSComm1.FlushBuffers();
		}
		/// <summary>
		/// Runs the repeated debug send on its own thread so the window keeps painting during the
		/// sleeps.
		/// </summary>
		private void frmDebug_button2_Click(object sender, System.EventArgs e)
		{
			System.Threading.Thread tdsenddata=null;

			tdsenddata=new System.Threading.Thread(new System.Threading.ThreadStart(this.rsenddata));
			tdsenddata.Start();
		}
		/// <summary>
		/// Sends the same fixed request twenty times, sleeping between sends. The delay is read
		/// from the debug window on each pass, so it can be changed while running, and it must
		/// parse as an integer number of milliseconds.
		/// </summary>
		private void rsenddata()
		{
			if (!axMSComm1.PortOpen)
			{
				axMSComm1.PortOpen=true;
			}
			for (int i=0;i<20;i++)
			{
				senddata("03","1000","50","");
				int itime=System.Convert.ToInt32(frmDebug.textBox4.Text);
				axMSComm1.FlushBuffers();
				System.Threading.Thread.Sleep(itime);
			}
		}
		/// <summary>
		/// Redraws the border and keeps the owned parameter window laid over pnlDl0. Its location
		/// is converted to screen coordinates, its width leaves out panel5 and its height covers
		/// the gauges, the meter strip and 5 pixels.
		/// </summary>
		private void Form1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			drawForm();
			Point ptTmp;
			ptTmp=new Point(pnlDl0.Location.X,pnlDl0.Location.Y);
			ptTmp=this.PointToScreen(ptTmp);
			frmsetparam.Location=ptTmp;
			frmsetparam.Width=pnlDl0.Width-panel5.Width;
			frmsetparam.Height=pnlDl0.Height+pnlMeter.Height+5;
		}
		/// <summary>
		/// Draws a gold rounded border two pixels wide directly on the form. Corner arcs of radius
		/// 10 sit inside a box inset 10 pixels from left and top, right edge at Width-20 and bottom
		/// at Height-40. For an 800 by 600 form the right arcs start at x=760 and the bottom edge
		/// is at y=560.
		/// </summary>
		private void drawForm()
		{
			int radius;
			Pen newPen;
			float startAngle;
			float sweepAngle;
			newPen=null;
			
			newPen=new Pen(Color.Gold,2);
			g=this.CreateGraphics();
			int gwidth=this.Width-10;
			int gheight=this.Height-8;

			int iL=10;
			int iW=this.Width-20;
			int iT=10;
			int iB=this.Height-40;
			radius=10;

			Rectangle rt=new Rectangle(iL,iT,radius*2,radius*2);
			startAngle=180;
			sweepAngle=90;
			// Arcs run clockwise from startAngle, so 180 with a 90 degree sweep is the top-left
			// corner; the next three calls draw top-right, bottom-left and bottom-right.
			g.DrawArc(newPen,rt,startAngle,sweepAngle);
			rt=new Rectangle(iW-radius*2,iT,radius*2,radius*2);
			startAngle=270;
			sweepAngle=90;
			g.DrawArc(newPen,rt,startAngle,sweepAngle);
			rt=new Rectangle(iL,iB-radius*2,radius*2,radius*2);
			startAngle=90;
			sweepAngle=90;
			g.DrawArc(newPen,rt,startAngle,sweepAngle);
			rt=new Rectangle(iW-radius*2,iB-radius*2,radius*2,radius*2);
			startAngle=0;
			sweepAngle=90;
			g.DrawArc(newPen,rt,startAngle,sweepAngle);
			// Straight edges start at radius-1 and stop at radius+1 from the corners, overlapping
			// each arc by one pixel so no gap shows.
			g.DrawLine(newPen,iL+radius-1,iT,iW-radius+1,iT);
			g.DrawLine(newPen,iL,iT+radius-1,iL,iB-radius+1);

			g.DrawLine(newPen,iL+radius-1,iB,iW-radius+1,iB);
			g.DrawLine(newPen,iW,iT+radius-1,iW,iB-radius+1);
			newPen.Dispose();
			g.Dispose();
		}

		/// <summary>
		/// On the first paint, and only when frmdata.bMask is set, shows the parameter window as an
		/// owned, borderless, non-closable form over the gauge area. bfirstdisp is cleared after
		/// the first paint whether or not the window was shown.
		/// </summary>
		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (bfirstdisp&&frmdata.bMask)
			{
				this.AddOwnedForm(frmsetparam);
				frmsetparam.MinimizeBox=false ;
				frmsetparam.MaximizeBox=false;
				frmsetparam.ControlBox=false ;
				frmsetparam.ShowInTaskbar=false ;
				frmsetparam.btnClose.Enabled=false;
				frmsetparam.Text="";
				frmsetparam.Show();
				Point ptTmp;
				ptTmp=new Point(pnlDl0.Location.X,pnlDl0.Location.Y);
				ptTmp=this.PointToScreen(ptTmp);
				frmsetparam.Location=ptTmp;
				frmsetparam.Width=pnlDl0.Width-panel5.Width;
				frmsetparam.Height=pnlDl0.Height+pnlMeter.Height+5;
			}
			bfirstdisp=false;
		}
		/// <summary>
		/// Every repaint of the gauge area refreshes all six gauges from current data.
		/// </summary>
		private void pnlDl0_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			dlanypaint(1);
			dlanypaint(2);
			dlanypaint(3);
			dlanypaint(4);
			dlanypaint(5);
			dlanypaint(6);
		}
		/// <summary>
		/// Fills gauge ipnl (1 to 6) from its item combo and range combo. The range index is turned
		/// into a full-scale value. Labels, unit and value come from frmdata for the selected item.
		/// Alarm limits are computed against that full scale. Highlight is on while the line is
		/// live or playback mode is on.
		/// </summary>
		private void dlanypaint(int ipnl)
		{
			int iWaveSelect=0; 
			bool Pf=false;
			string Bt1=null ; 
			string Bt2=null;
			string Unit=null;
			decimal ivaluel,ivaluepl,ivalueph,ivalueh;
			int iLc=0;
			decimal MaxLc=1500;
			bool bhigh;
			if(!Module.bline&&!Module.bplay)
			{
				bhigh=false;
			}
			else
			{
				bhigh=true;
			}

			decimal dParamValue;
			
			// The gauge size is published to Module from pnl0a alone, since all six gauges are
			// sized the same by pnlDl0sizechange.
			Module.xwidth=pnl0a.Width;
			Module.yheight=pnl0a.Height;

				switch(ipnl)
				{
					case 1:
						iWaveSelect=cmbWave1.SelectedIndex;
						iLc=cmbLc1.SelectedIndex;
						break;
					case 2:
						iWaveSelect=cmbWave2.SelectedIndex;
						iLc=cmbLc2.SelectedIndex;
						break;
					case 3:
						iWaveSelect=cmbWave3.SelectedIndex;
						iLc=cmbLc3.SelectedIndex;
						break;
					case 4:
						iWaveSelect=cmbWave4.SelectedIndex;
						iLc=cmbLc4.SelectedIndex;
						break;
					case 5:
						iWaveSelect=cmbWave5.SelectedIndex;
						iLc=cmbLc5.SelectedIndex;
						break;
					case 6:
						iWaveSelect=cmbWave6.SelectedIndex;
						iLc=cmbLc6.SelectedIndex;
						break;
				}
				// Range indexes match the labels built in setcombobox. Index 1 is -1.0 to 1.0,
				// shown as a power-factor style gauge with full scale 1. Index 0 (blank) and any
				// index outside 0 to 11, including -1 for no selection, leave the default of 1500.
				switch(iLc)
				{
					case 0:
						MaxLc=1500;
						break;
					case 1:
						MaxLc=1;
						Pf=true;
						break;
					case 2:
						MaxLc=60;
						break;
					case 3:
						MaxLc=300;
						break;
					case 4:
						MaxLc=450;
						break;
					case 5:
						MaxLc=600;
						break;
					case 6:
						MaxLc=1500;
						break;
					case 7:
						MaxLc=3000;
						break;
					case 8:
						MaxLc=4500;
						break;
					case 9:
						MaxLc=6000;
						break;
					case 10:
						MaxLc=7500;
						break;
					case 11:
						MaxLc=9000;
						break;
				}
			
			// Bt2, Unit and the value are read from frmdata fields right after the lookup for this
			// item, and the four limits right after getalarmvalue; keep each read after its call.
			Bt1=frmdata.getNameFromdtMeter1(iWaveSelect);
			Bt2=frmdata.cshortname;
			Unit=frmdata.cUnit;
			dParamValue=frmdata.dParamValue;
			frmdata.getalarmvalue(iWaveSelect,MaxLc);
			ivaluel=frmdata.ivaluel;
			ivaluepl=frmdata.ivaluepl;
			ivalueph=frmdata.ivalueph;
			ivalueh=frmdata.ivalueh;
			switch(ipnl)
			{
				case 1:
					pnl0a.Bt1=Bt1;
					pnl0a.Bt2=Bt2;
					pnl0a.MaxLc=MaxLc;
					pnl0a.Unit=Unit;
					pnl0a.Value=dParamValue;
					pnl0a.AlarmMax=ivalueh;
					pnl0a.pAlarmMax=ivalueph;
					pnl0a.AlarmMin=ivaluel;
					pnl0a.pAlarmMin=ivaluepl;
					pnl0a.Highlight=bhigh;
					pnl0a.Pf=Pf;
					pnl0a.Refresh();
					break;

				case 2:
					pnl0b.Bt1=Bt1;
					pnl0b.Bt2=Bt2;
					pnl0b.MaxLc=MaxLc;
					pnl0b.Unit=Unit;
					pnl0b.Value=dParamValue;
					pnl0b.AlarmMax=ivalueh;
					pnl0b.pAlarmMax=ivalueph;
					pnl0b.AlarmMin=ivaluel;
					pnl0b.pAlarmMin=ivaluepl;
					pnl0b.Highlight=bhigh;
					pnl0b.Pf=Pf;
					pnl0b.Refresh();

					break;
				case 3:
					pnl0c.Bt1=Bt1;
					pnl0c.Bt2=Bt2;
					pnl0c.MaxLc=MaxLc;
					pnl0c.Unit=Unit;
					pnl0c.Value=dParamValue;
					pnl0c.AlarmMax=ivalueh;
					pnl0c.pAlarmMax=ivalueph;
					pnl0c.AlarmMin=ivaluel;
					pnl0c.pAlarmMin=ivaluepl;
					pnl0c.Highlight=bhigh;
					pnl0c.Pf=Pf;
					pnl0c.Refresh();
					break;
				case 4:
					pnl0d.Bt1=Bt1;
					pnl0d.Bt2=Bt2;
					pnl0d.MaxLc=MaxLc;
					pnl0d.Unit=Unit;
					pnl0d.Value=dParamValue;
					pnl0d.AlarmMax=ivalueh;
					pnl0d.pAlarmMax=ivalueph;
					pnl0d.AlarmMin=ivaluel;
					pnl0d.pAlarmMin=ivaluepl;
					pnl0d.Highlight=bhigh;
					pnl0d.Pf=Pf;
					pnl0d.Refresh();
					break;
				case 5:
					pnl0e.Bt1=Bt1;
					pnl0e.Bt2=Bt2;
					pnl0e.MaxLc=MaxLc;
					pnl0e.Unit=Unit;
					pnl0e.Value=dParamValue;
					pnl0e.AlarmMax=ivalueh;
					pnl0e.pAlarmMax=ivalueph;
					pnl0e.AlarmMin=ivaluel;
					pnl0e.pAlarmMin=ivaluepl;
					pnl0e.Highlight=bhigh;
					pnl0e.Pf=Pf;
					pnl0e.Refresh();
					break;
				case 6:
					pnl0f.Bt1=Bt1;
					pnl0f.Bt2=Bt2;
					pnl0f.MaxLc=MaxLc;
					pnl0f.Unit=Unit;
					pnl0f.Value=dParamValue;
					pnl0f.AlarmMax=ivalueh;
					pnl0f.pAlarmMax=ivalueph;
					pnl0f.AlarmMin=ivaluel;
					pnl0f.pAlarmMin=ivaluepl;
					pnl0f.Highlight=bhigh;
					pnl0f.Pf=Pf;
					pnl0f.Refresh();
					break;
			}
		}
		private void Form1_SizeChanged(object sender, System.EventArgs e)
		{
			DoSizechange();
		}
		/// <summary>
		/// Lays out the six gauges in three columns and two rows. After 322 pixels are set aside,
		/// the width is split in three; after 16, the height is split in two. For a 1000 by 500
		/// area each gauge is 226 by 242, columns are 4 pixels apart and the second row starts at
		/// y=252.
		/// </summary>
		private void pnlDl0sizechange()
		{
			pnlDl0.Width=panel1.Width;
			pnlDl0.Height=panel1.Location.Y-6-pnlDl0.Location.Y;
			int iWpnl,iHpnl;
			iWpnl=(pnlDl0.Width-322)/3;
			iHpnl=(pnlDl0.Height-16)/2;
			pnl0a.Width=iWpnl;
			pnl0a.Height=iHpnl;

			pnl01.Height=iHpnl;
			pnl04.Height=iHpnl;

			pnl0b.Width=iWpnl;
			pnl0b.Height=iHpnl;

			pnl0c.Width=iWpnl;
			pnl0c.Height=iHpnl;

			pnl0d.Width=iWpnl;
			pnl0d.Height=iHpnl;

			pnl0e.Width=iWpnl;
			pnl0e.Height=iHpnl;

			pnl0f.Width=iWpnl;
			pnl0f.Height=iHpnl;

			pnl0a.Location=new Point(pnl01.Location.X+pnl01.Width+6,6);
			pnl0b.Location=new Point(pnl0a.Location.X+iWpnl+4,6);
			pnl0c.Location=new Point(pnl0b.Location.X+iWpnl+4,6);
			pnl0d.Location=new Point(pnl0a.Location.X,iHpnl+10);
			pnl0e.Location=new Point(pnl0b.Location.X,iHpnl+10);
			pnl0f.Location=new Point(pnl0c.Location.X,iHpnl+10);

			pnl04.Location=new Point(pnl01.Location.X,pnl0d.Location.Y);
			// pnl00 keeps its x position and is moved so that its top is 22 pixels above the
			// bottom of the second row.
			pnl00.Location=new Point(pnl00.Location.X,pnl0d.Location.Y+iHpnl-22);
		}
		/// <summary>
		/// Sizes the wave page to the same area as the gauge page, gives pnleWave1 the top half and
		/// sets four of the six wave views to a third of the width each; the return button sits 28
		/// pixels above the bottom.
		/// </summary>
		private void pnleWavesizechange()
		{
			pnleWave.Width=panel1.Width;
			pnleWave.Height=panel1.Location.Y-6-pnlDl0.Location.Y;

			pnleWave1.Height=pnleWave.Height/2;

			gbWave1.Width=pnleWave.Width/3;
			gbWave2.Width=pnleWave.Width/3;
			gbWave4.Width=pnleWave.Width/3;
			gbWave5.Width=pnleWave.Width/3;
			
			btneWave.Location=new Point(2,pnleWave.Height-28);
		}
		/// <summary>
		/// Rebuilds the port list from GetComs. Element 0 is the count and the names follow, each
		/// trimmed to start at "COM". If element 0 cannot be parsed the count stays 0, the
		/// exception goes to dispexception and the list is left empty. For {"2","Serial
		/// (COM1)","COM3"} the list becomes COM1, COM3.
		/// </summary>
		private void cmbComPort_DropDown(object sender, System.EventArgs e)
		{
			int iComs;  
			string sComs;    
			string[] sCOMArray=null;
			int iComstart;
			sComs=null;
			sCOMArray=axMSComm1.GetComs();
			iComs=0;	 			
			try
			{	 
				iComs=Convert.ToInt32(sCOMArray[0]);
			}
			catch(System.Exception ex){	dispexception(ex);}
			cmbComPort.Items.Clear();
			for(int i=1;i<iComs+1;i++)
			{
				sComs=Convert.ToString(sCOMArray[i]);
				iComstart =sComs.IndexOf("COM");
				if(iComstart>=0)
				{
					cmbComPort.Items.Add(sComs.Substring(iComstart));
				}
			}	
		}
		private void cmbComPort_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			intComPort=Convert.ToInt32(Convert.ToString(cmbComPort.SelectedItem).Substring(3));
		}
		/// <summary>
		/// The chosen Modbus variant is mirrored into frmdata, which uses it outside this form.
		/// </summary>
		private void cmbModbus_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			gcModBusType=Convert.ToString(cmbModbus.SelectedItem);
			frmdata.gcModBusType=gcModBusType;
		}
		/// <summary>
		/// Toggles between the wave page and the gauge page; image index 2 or 3 shows which is
		/// active. When neither page is visible nothing changes.
		/// </summary>
		private void btnAlleft_Click(object sender, System.EventArgs e)
		{
			if(pnleWave.Visible)
			{
				pnleWave.Visible=false;
				pnlDl0.Visible=true;
				btnAlleft.ImageIndex=2;
			}
			else if(pnlDl0.Visible)
			{
				btnAlleft.ImageIndex=3;
				pnleWave.Visible=true;					
				pnlDl0.Visible=false;
			}
		}
		/// <summary>
		/// Saves pending records and closes the serial port before closing the form, so recorded
		/// data is flushed while the port can still be released.
		/// </summary>
		private void btnAlright_Click(object sender, System.EventArgs e)
		{
			frmdata.saverecdata();
			if (axMSComm1.PortOpen)
			{
				axMSComm1.PortOpen=false;
			}
			this.Close();
		}
		/// <summary>
		/// The parameter window needs type, language and data set before initfrmSetParam runs.
		/// </summary>
		private void inifrmsetparam()
		{
			frmsetparam.controller_type=cType;
			frmsetparam.cLanguage=cLanguage;
			frmsetparam.frmdata=frmdata;
			frmsetparam.initfrmSetParam();
			
		}
		/// <summary>
		/// Loads the current wave data into gbWave1's meter before printing.
		/// </summary>
		private void btnPrn_Click(object sender, System.EventArgs e)
		{
			Meter.printOut printout=null;
			printout=new Meter.printOut();
			printout.frmdata=frmdata;
			gbWave1.oMeter1.getwave(frmdata);
			printout.printclick();
		}
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			frmdata.savevalue("hsn" ,"hsn file (*.hsn)|*.hsn|xml file (*.xml)|*.xml|All files (*.*)|*.*",0);
		}
		/// <summary>
		/// After a file is loaded every display is refreshed, because the file can change monitor,
		/// setup, alarm and calibration values at once.
		/// </summary>
		private void btnLoad_Click(object sender, System.EventArgs e)
		{
			frmdata.loadvalue("hsn" ,"hsn file (*.hsn)|*.hsn|xml file (*.xml)|*.xml|All files (*.*)|*.*",0);
			monitor_disp();
			setup_disp();
			power_alarm_disp();
			adj_disp();
		}
		/// <summary>
		/// Picks the help file by language and by frmdata.bDispLogo, then shows the debug window
		/// when a marker file exists in the current directory.
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e)
		{			
			String cHelpFile;
			String cHelpFileEn;
			 cHelpFileEn=null;
			cHelpFile=null; 
			cHelpFile="gu.chm";
			cHelpFileEn="gue.chm";
			if (!frmdata.bDispLogo)
			{
				cHelpFile="gu1.chm";
				cHelpFileEn="gue1.chm";
			}
			if (cLanguage.Equals("English"))
			{
				Help.ShowHelp(this,cHelpFileEn);
			}
			else
			{
				Help.ShowHelp(this,cHelpFile);
			}
					

			if (File.Exists("torvato"))
			{
				frmDebug.Show();
			}
		}
		/// <summary>
		/// Settings are written out with wsetupini before the About box opens.
		/// </summary>
		private void btnAbout_Click(object sender, System.EventArgs e)
		{
			about frmabout=null;
			wsetupini();
			frmabout=new about();
			frmabout.controller_type=cType;
			frmabout.frmdata=frmdata;
			frmabout.cLanguage=cLanguage;
			frmabout.ShowDialog(this);	

		}
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start("IExplore.exe", linkLabel1.Text);
		}
		/// <summary>
		/// Opens the controller address dialog, using the pattern shared by the settings dialogs
		/// below. The playback and line state are captured first. In playback mode a running
		/// playback is paused with playrec(false) and resumed afterwards. Otherwise an open line is
		/// closed through btnLine_Click and reopened with a second call afterwards. Address data is
		/// reloaded from XML before the earlier mode is restored.
		/// </summary>
		private void btnBitAdr_Click(object sender, System.EventArgs e)
		{
			Meter.frmController frmcontroller=null;
			frmcontroller=new Meter.frmController();
			frmcontroller.controller_type=cType;
			frmcontroller.frmdata=frmdata;
			frmcontroller.dsSys1=frmdata.dssys;
			bool bplaying=Module.bplaying;
			bool bline=Module.bline;
			if (Module.bplay)
			{
				if(bplaying)
				{
					playrec(false);
				}
				else
				{
				}
			}
			else
			{
				if(bline)
				{
					btnLine_Click(null,null);
				}
				else
				{
				}
			}
			frmcontroller.ShowDialog();	
			badrchanged=true;
			loadxmldata();
			if (Module.bplay)
			{
				if(bplaying)
				{
					playrec(true);
				}
				else
				{
				}
			}
			else
			{
				if(bline)
				{
					btnLine_Click(null,null);
				}
				else
				{
				}
			}
	
		}
		/// <summary>
		/// Same pause and restore as btnBitAdr_Click; after the lamp dialog the lamps and the meter
		/// panel are rebuilt while still paused.
		/// </summary>
		private void btnLampAdr_Click(object sender, System.EventArgs e)
		{
			Meter.frmSetLamp frmsetlamp=null;
			frmsetlamp=new Meter.frmSetLamp();
			frmsetlamp.controller_type=cType;
			frmsetlamp.frmdata=frmdata;
			frmsetlamp.dsSys1=frmdata.dssys;
			bool bplaying=Module.bplaying;
			bool bline=Module.bline;
			if (Module.bplay)
			{
				if(bplaying)
				{
					playrec(false);
				}
				else
				{
				}
			}
			else
			{
				if(bline)
				{
					btnLine_Click(null,null);
				}
				else
				{
				}
			}
			frmsetlamp.ShowDialog();
			setlamp();
			setMeterPanel();
			if (Module.bplay)
			{
				if(bplaying)
				{
					playrec(true);
				}
				else
				{
				}
			}
			else
			{
				if(bline)
				{
					btnLine_Click(null,null);
				}
				else
				{
				}
			}

		}
		private void btnStausAdr_Click(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// After the meter dialog, lamps, meter controls, combo lists and wave views are rebuilt in
		/// that order: setpnleWave copies indexes from the combos that setcombobox has just
		/// refilled.
		/// </summary>
		private void btnSetAdr_Click(object sender, System.EventArgs e)
		{	
			Meter.frmSetMeter frmsetmeter=null;
			frmsetmeter=new Meter.frmSetMeter();
			frmsetmeter.controller_type=cType;
			frmsetmeter.cLanguage=frmdata.cLanguage;
			frmsetmeter.frmdata=frmdata;
			frmsetmeter.dsSys1=frmdata.dssys;
			bool bplaying=Module.bplaying;
			bool bline=Module.bline;
			if (Module.bplay)
			{
				if(bplaying)
				{
					playrec(false);
				}
				else
				{
				}
			}
			else
			{
				if(bline)
				{
					btnLine_Click(null,null);
				}
				else
				{
				}
			}
			frmsetmeter.ShowDialog();
			setlamp();
			setMeterPanel();
			setcombobox();
			setpnleWave();
			
			if (Module.bplay)
			{
				if(bplaying)
				{
					playrec(true);
				}
				else
				{
				}
			}
			else
			{
				if(bline)
				{
					btnLine_Click(null,null);
				}
				else
				{
				}
			}


		}
		/// <summary>
		/// Same pause and restore as btnBitAdr_Click; nothing is rebuilt afterwards, only
		/// badrchanged is set.
		/// </summary>
		private void btnSetList_Click(object sender, System.EventArgs e)
		{
			Meter.frmComboData frmcombodata=null;
			frmcombodata=new Meter.frmComboData();
			frmcombodata.frmdata=frmdata;
			frmcombodata.dsSys1=frmdata.dssys;
			bool bplaying=Module.bplaying;
			bool bline=Module.bline;
			if (Module.bplay)
			{
				if(bplaying)
				{
					playrec(false);
				}
				else
				{
				}
			}
			else
			{
				if(bline)
				{
					btnLine_Click(null,null);
				}
				else
				{
				}
			}
			frmcombodata.ShowDialog();
			badrchanged=true;
			if (Module.bplay)
			{
				if(bplaying)
				{
					playrec(true);
				}
				else
				{
				}
			}
			else
			{
				if(bline)
				{
					btnLine_Click(null,null);
				}
				else
				{
				}
			}
		}
		/// <summary>
		/// Same pattern as btnSetList_Click, for the combo list editor.
		/// </summary>
		private void btnSetList1_Click(object sender, System.EventArgs e)
		{
			Meter.frmSetComboList frmcombodata=null;
			frmcombodata=new Meter.frmSetComboList();
			frmcombodata.frmdata=frmdata;
			frmcombodata.dsSys1=frmdata.dssys;

			bool bplaying=Module.bplaying;
			bool bline=Module.bline;
			if (Module.bplay)
			{
				if(bplaying)
				{
					playrec(false);
				}
				else
				{
				}
			}
			else
			{
				if(bline)
				{
					btnLine_Click(null,null);
				}
				else
				{
				}
			}

			frmcombodata.ShowDialog();
			badrchanged=true;
			if (Module.bplay)
			{
				if(bplaying)
				{
					playrec(true);
				}
				else
				{
				}
			}
			else
			{
				if(bline)
				{
					btnLine_Click(null,null);
				}
				else
				{
				}
			}

			
			
		}
		private void btnAlarmAdr_Click(object sender, System.EventArgs e)
		{

		}
		private void btnPowerAdr_Click(object sender, System.EventArgs e)
		{

		}
		/// <summary>
		/// Sensor dialog with the same pause and restore; nothing on this form is rebuilt
		/// afterwards.
		/// </summary>
		private void btnAdjAdr_Click(object sender, System.EventArgs e)
		{
			Meter.frmSetSensor frmsetsensor=null;
			frmsetsensor=new Meter.frmSetSensor();
			frmsetsensor.controller_type=cType;
			frmsetsensor.dsSys1=frmdata.dssys;
			frmsetsensor.frmdata=frmdata;
			frmsetsensor.cLanguage=cLanguage;
			bool bplaying=Module.bplaying;
			bool bline=Module.bline;
			if (Module.bplay)
			{
				if(bplaying)
				{
					playrec(false);
				}
				else
				{
				}
			}
			else
			{
				if(bline)
				{
					btnLine_Click(null,null);
				}
				else
				{
				}
			}
			frmsetsensor.ShowDialog();
			if (Module.bplay)
			{
				if(bplaying)
				{
					playrec(true);
				}
				else
				{
				}
			}
			else
			{
				if(bline)
				{
					btnLine_Click(null,null);
				}
				else
				{
				}
			}

		}

		/// <summary>
		/// Error code dialog with the same pause and restore and no rebuild.
		/// </summary>
		private void btnAlcodeAdr_Click(object sender, System.EventArgs e)
		{
			Meter.frmSetErrorCode frmseterrorcode=null;
			frmseterrorcode=new Meter.frmSetErrorCode();
			frmseterrorcode.controller_type=cType;
			frmseterrorcode.frmdata=frmdata;
			frmseterrorcode.dsSys1=frmdata.dssys;
			bool bplaying=Module.bplaying;
			bool bline=Module.bline;
			if (Module.bplay)
			{
				if(bplaying)
				{
					playrec(false);
				}
				else
				{
				}
			}
			else
			{
				if(bline)
				{
					btnLine_Click(null,null);
				}
				else
				{
				}
			}
			frmseterrorcode.ShowDialog();
			if (Module.bplay)
			{
				if(bplaying)
				{
					playrec(true);
				}
				else
				{
				}
			}
			else
			{
				if(bline)
				{
					btnLine_Click(null,null);
				}
				else
				{
				}
			}
		}
		/// <summary>
		/// Page dialog; sets badrchanged and rebuilds nothing.
		/// </summary>
		private void btnAdr1_Click(object sender, System.EventArgs e)
		{
			Meter.frmSetPage frmsetpage=null;
			frmsetpage=new Meter.frmSetPage();
			frmsetpage.controller_type=cType;
			frmsetpage.frmdata=frmdata;
			frmsetpage.dsSys1=frmdata.dssys;
			bool bplaying=Module.bplaying;
			bool bline=Module.bline;
			if (Module.bplay)
			{
				if(bplaying)
				{
					playrec(false);
				}
				else
				{
				}
			}
			else
			{
				if(bline)
				{
					btnLine_Click(null,null);
				}
				else
				{
				}
			}
			frmsetpage.ShowDialog();	
			badrchanged=true;
			if (Module.bplay)
			{
				if(bplaying)
				{
					playrec(true);
				}
				else
				{
				}
			}
			else
			{
				if(bline)
				{
					btnLine_Click(null,null);
				}
				else
				{
				}
			}

		}
		/// <summary>
		/// Item dialog. bEN follows the current language, and afterwards the same four rebuilds as
		/// btnSetAdr_Click run while the line is still paused.
		/// </summary>
		private void btnAdr2_Click(object sender, System.EventArgs e)
		{

			Meter.frmSetItem frmsetitem=null;
			frmsetitem=new Meter.frmSetItem();
			frmsetitem.controller_type=cType;
			frmsetitem.frmdata=frmdata;
			frmsetitem.dsSys1=frmdata.dssys;

			if (cLanguage.Equals("English"))
			{
				frmsetitem.bEN=true;
			}
			else
			{
				frmsetitem.bEN=false;
			}
			bool bplaying=Module.bplaying;
			bool bline=Module.bline;
			if (Module.bplay)
			{
				if(bplaying)
				{
					playrec(false);
				}
				else
				{
				}
			}
			else
			{
				if(bline)
				{
					btnLine_Click(null,null);
				}
				else
				{
				}
			}
			frmsetitem.ShowDialog();	
			badrchanged=true;
			setlamp();
			setMeterPanel();
			setcombobox();
			setpnleWave();
			if (Module.bplay)
			{
				if(bplaying)
				{
					playrec(true);
				}
				else
				{
				}
			}
			else
			{
				if(bline)
				{
					btnLine_Click(null,null);
				}
				else
				{
				}
			}


		}
		/// <summary>
		/// Dynamic type dialog, handled exactly as btnAdr2_Click.
		/// </summary>
		private void btnExpansion_Click(object sender, System.EventArgs e)
		{
			Meter.frmSetDynamic frmsetdynamic=null;
			frmsetdynamic=new Meter.frmSetDynamic();
			frmsetdynamic.controller_type=cType;
			frmsetdynamic.frmdata=frmdata;
			frmsetdynamic.dsSys1=frmdata.dssys;


			if (cLanguage.Equals("English"))
			{
				frmsetdynamic.bEN=true;
			}
			else
			{
				frmsetdynamic.bEN=false;
			}
			bool bplaying=Module.bplaying;
			bool bline=Module.bline;
			if (Module.bplay)
			{
				if(bplaying)
				{
					playrec(false);
				}
				else
				{
				}
			}
			else
			{
				if(bline)
				{
					btnLine_Click(null,null);
				}
				else
				{
				}
			}
			frmsetdynamic.ShowDialog();
			badrchanged=true;
			setlamp();
			setMeterPanel();
			setcombobox();
			setpnleWave();
			if (Module.bplay)
			{
				if(bplaying)
				{
					playrec(true);
				}
				else
				{
				}
			}
			else
			{
				if(bline)
				{
					btnLine_Click(null,null);
				}
				else
				{
				}
			}

		}
		/// <summary>
		/// Data import and export dialog, owned by this form; address data is reloaded from XML
		/// before the earlier mode is restored.
		/// </summary>
		private void btnIoData_Click(object sender, System.EventArgs e)
		{
			Meter.frmDataIO frmdataio=null;
			frmdataio=new Meter.frmDataIO();
			frmdataio.frmdata=frmdata;
			bool bplaying=Module.bplaying;
			bool bline=Module.bline;
			if (Module.bplay)
			{
				if(bplaying)
				{
					playrec(false);
				}
				else
				{
				}
			}
			else
			{
				if(bline)
				{
					btnLine_Click(null,null);
				}
				else
				{
				}
			}
			frmdataio.ShowDialog(this);	
			loadxmldata();
			if (Module.bplay)
			{
				if(bplaying)
				{
					playrec(true);
				}
				else
				{
				}
			}
			else
			{
				if(bline)
				{
					btnLine_Click(null,null);
				}
				else
				{
				}
			}

		}
		/// <summary>
		/// Parses an ASCII reply in breceive. Every field is hex text, converted digit by digit:
		/// subtract 48, then 7 more when above 9, which maps "0" to "9" and uppercase "A" to "F".
		/// For example the count "1A" gives 1*16+10 = 26 bytes. Only function "03" replies are
		/// stored. Module.rstat is set to 0x88 for every reply so that sendarray moves on.
		/// </summary>
		private void rece_read_asc()
		{
			int n,iDigit;
			object[] objvalues;
			System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
			char[] charReceived = new char[2];
			char[] charFunction = new char[2];
			char[] charAddress = new char[4];
			char[] charStation = new char[2];
			char[] charData;
			string cStation;
			string cFunction;
			string cAddress;
			string cData;
			DataRow rw=null; 
			string cFile=null;
			cAddress=null;
			cFunction=null;
			charData=null;
			cStation=null; 
			cData=null;
			rw=null; 
			cFile=null;
			asciiEncoding.GetChars(breceive,1,2,charStation,0);
			cStation=new string(charStation);
			asciiEncoding.GetChars(breceive,3,2,charFunction,0);
			cFunction=new string(charFunction);
			asciiEncoding.GetChars(breceive,5,4,charAddress,0);
			cAddress=new string(charAddress);
			n=breceive[9]-48;
			if (n >9)
			{
				n =n -7;
			}
			int iByteCount=n*16;
			n=breceive[10]-48;
			if (n >9)
			{
				n =n -7;
			}
			iByteCount+=n ;

			if (cFunction.Equals("03")&&cAddress.Length>1)
			{
				charData = new char[iByteCount*2];
				charData.Initialize();
				asciiEncoding.GetChars(breceive,11,iByteCount*2,charData,0);
				cData=new string(charData);
				// The array holds three header fields (address, count, raw text) plus one slot per
				// data byte. The row's 19 columns take the first 16 data bytes, the record all.
				objvalues=new object[Math.Max(19,iByteCount+3)];
				objvalues[0]=cAddress;
				objvalues[1]=Math.Min(iByteCount,16);
				objvalues[2]=cData;
				for(n=0;n <iByteCount;n++)
				{
					iDigit=breceive[11+n*2] - 48;
					if (iDigit >9)
					{
						iDigit =iDigit -7;
					}
					int iHigh=iDigit*16;
					iDigit=breceive[12+n*2] - 48;
					if (iDigit >9)
					{
						iDigit =iDigit -7;
					}
					objvalues[n+3]=iHigh+iDigit;
				}
				// The first 19 slots go into readdata as one row, with BeginLoadData and
				// EndLoadData around it. All slots from index 3 go to recadd, keyed by the numeric
				// hex address.
				frmdata.dssys.readdata.BeginLoadData();
				object[] rowvalues=new object[19];
				Array.Copy(objvalues,rowvalues,19);
				rw=frmdata.dssys.readdata.LoadDataRow(rowvalues, true);
				frmdata.dssys.readdata.EndLoadData();
				frmdata.dssys.readdata.AcceptChanges();
				recadd(Convert.ToInt32(cAddress,16),iByteCount,objvalues,3);
				cFile=gcurrentpath+"\\contdata.xml";
			}
			Module.rstat=0x88;
		}
		/// <summary>
		/// Called for each serial step. After a completed reply (rstat 0x88) or a third attempt the
		/// queue moves to the next row. When giNowsend reaches giSum the batch ends: with giSum 3
		/// and giNowsend moving from 2 to 3, doneWithSent runs instead of another send.
		/// </summary>
		private void sendarray()
		{
			if (Module.rstat==0x88||giSent>=3)
			{
				giSent=0;
				giNowsend=giNowsend+1;
			}
			if (giSum>giNowsend)
			{
				sendCurrentData();
			}
			else
			{
				doneWithSent();
			}
		}
		/// <summary>
		/// Appends a row only when an address is given. sdArray must already have room: ReadOneAdr
		/// and setpsw1 allocate ten rows, and an eleventh row would index past the array.
		/// </summary>
		private void setsendarray(string lcrw,string lcsc,string lclen,string lccommand)
		{
			if (lcsc.Length>=1)
			{
				sdArray[giSum,0]=lcrw;
				sdArray[giSum,1]=lcsc;
				sdArray[giSum,2]=lclen;
				sdArray[giSum,3]=lccommand;
				giSum=giSum+1;
			}
		}
		/// <summary>
		/// Empties readdata and leaves a single row with address "0000", then shows the controller
		/// type in the combo.
		/// </summary>
		private void cleardatarin()
		{
			DataRow rw=null;
			string cFile=null;
			cFile=gcurrentpath+"\\contdata.xml";
			frmdata.dssys.readdata.Rows.Clear();
			rw=frmdata.dssys.readdata.NewRow();
			rw["addr"]="0000";
			frmdata.dssys.readdata.Rows.Add(rw);
			frmdata.dssys.readdata.AcceptChanges();
			cmbcontroller.Text=cType;
		}
		private void timerstart()
		{
			alarmTimer.Interval=500;
			alarmTimer.AutoReset=true;
			alarmTimer.Enabled=true;
			alarmTimer.Start();
		}
		/// <summary>
		/// Queues reads of the setting and calibration ranges, as sendingdata items on the NET line
		/// or as sdArray rows otherwise.
		/// </summary>
		private void getalldata()
		{
			if(this.gcLineType.Equals("NET"))
			{
				this.getsetadr();
				this.getadjadr();
			}
			else
			{
				this.getsetadr1();
				this.getadjadr1();
			}
		}
		/// <summary>
		/// Queues one NET write from text. clen is a decimal byte count rounded up to registers
		/// ("5" gives 3), and concommand must hold exactly that many comma-separated decimal
		/// values, or nothing is queued. Each value is stored high byte first; negatives wrap by
		/// 65536, so -1 becomes FF FF.
		/// </summary>
		private void setsarraynet(string conadd, string clen, string concommand)
		{
			int iLen;
			int ivalue;
			int iadr;
			int iWhy=204;
			byte[] baData=null;
			string[] sValues=null;
			char[] separator=null;
			iLen=1;
			try
			{
				iLen=(System.Convert.ToInt32(clen)+1)>>1;
			}
			catch(System.Exception ex)
			{
				iLen=1;
				dispexception(ex);
			}
			iadr=Convert.ToInt32(conadd,16);
			separator=new char[1];
			separator[0]=',';
			sValues=concommand.Split(separator);
			if (iLen==sValues.Length)
			{
				baData=new byte[iLen*2];
				for(int i=0;i<iLen;i++)
				{
					ivalue=System.Convert.ToInt32(sValues[i]);
					if (ivalue<0)
					{
						ivalue=ivalue+65536;
					}
					baData[i*2]=(byte)(ivalue>>8);
					baData[i*2+1]=(byte)(ivalue&0xFF);
				}
				setwriteal(iadr,iLen,iWhy,baData);
			}
		}
		private void setsarray(string conadd, string clen, string concommand)
		{
			// A write is followed by a read of the same range, so the displayed value comes from
			// the controller. setsarray1 queues only the write.
			if(this.gcLineType.Equals("NET"))
			{
				setsarraynet(conadd,clen,concommand);
				setreadal(Convert.ToInt32(conadd,16),(Convert.ToInt32(clen)+1)>>1,202);
			}
			else
			{
				setsendarray(cWRITE,conadd,clen,concommand);
				setsendarray(cREAD,conadd,clen,concommand);
			}
		}
		/// <summary>
		/// Write only, with no read back; setsarray queues the read as well.
		/// </summary>
		private void setsarray1(string conadd, string clen, string concommand)
		{
			if(this.gcLineType.Equals("NET"))
			{
				setsarraynet(conadd,clen,concommand);
			}
			else
			{
				setsendarray(cWRITE,conadd,clen,concommand);
			}
		}
		/// <summary>
		/// Each window is refreshed only if it has been created.
		/// </summary>
		private void adj_disp()
		{
			if (frmsetparam!=null)
			{
				dispParam();
			}
			if (frmadjust!=null)
			{
				dispAdjustValue();
			}
		}
		/// <summary>
		/// Refreshes the setup windows, sets the serial-number label for the current language and
		/// copies the number from "csno" into frmdata.cNo.
		/// </summary>
		private void setup_disp()
		{
			string cNo=null;
			if (frmsetparam!=null)
			{
				dispParam();
			}
			if (frmadjust!=null)
			{
				dispAdjustValue();
			}
			cNo=frmdata.readvalue("csno");
			if (cLanguage.Equals("English"))
			{
				lblSn.Text="SN:";
			}
			else if (cLanguage.Equals("Big5"))
			{
				lblSn.Text="絪腹:";
			}
			else
			{
				lblSn.Text="编号:";
			}
			lblNo.Text=cNo;
			frmdata.cNo=lblNo.Text;
		}
		/// <summary>
		/// The meter controls are rebuilt only when frmdata.getdata reports a change.
		/// </summary>
		private void getdata()
		{
			if (frmdata.getdata())
			{
				setMeterPanel();
			}
		}
		/// <summary>
		/// Copies the number from "csno" to the label and into frmdata.cNo.
		/// </summary>
		private void power_alarm_disp()
		{
			string cNo=null;
			cNo=frmdata.readvalue("csno");
			lblNo.Text=cNo;
			frmdata.cNo=lblNo.Text;
		}
		/// <summary>
		/// Redraws the lamps from readdata. A command button shows htbtnImage2 when its lamp code
		/// is on and htbtnImage1 otherwise. A status lamp turns red or blue, by
		/// frmdata.lcBackColor, when on, and black on silver when off. The alarm timer is then
		/// restarted and gauges, waves and meter controls are redrawn.
		/// </summary>
		private void monitor_disp()
		{
			string cKey=null;
			string cCode=null;
			string cLampKey=null;
			System.Windows.Forms.Button btnLamp=null;
			System.Windows.Forms.Button btnState=null;
			System.Windows.Forms.Label lblState=null;
			Color colorOn=Color.White;
			for(int i=0;i<7;i++)
			{
				// Keys "00" to "06" are the mode and command buttons registered in setlampht.
				// Status lamps use keys "10" to "98".
				cKey=i.ToString().PadLeft(2,'0');
				if (htbtn.Contains(cKey))
				{
					btnLamp=(System.Windows.Forms.Button)htbtn[cKey];
					if (htbtnCode.Contains(cKey))
					{
						cCode=Convert.ToString(htbtnCode[cKey]);
						if (frmdata.getlamp(cCode))
						{
							if (htbtnImage2.Contains(cKey))
							{
								btnLamp.BackgroundImage=(Image)htbtnImage2[cKey];
							}
						}
						else if (htbtnImage1.Contains(cKey))
						{
							btnLamp.BackgroundImage=(Image)htbtnImage1[cKey];
						}
					}
				}
			}
			// Monitor polls are "Monitor", or "Monitor_Alarm" when askAllData reads everything.
			if (gcReadType.StartsWith("Monitor"))
			{
				Color colorOff=Color.Silver;
				for(int i=10;i<99;i++)
				{
					cLampKey=i.ToString().PadLeft(2,'0');
					if (htbtn.Contains(cLampKey)&&htlbl.Contains(cLampKey))
					{
						btnState=(System.Windows.Forms.Button)htbtn[cLampKey];
						lblState=(System.Windows.Forms.Label)htlbl[cLampKey];
						if (frmdata.getlamp(cLampKey))
						{
							if (frmdata.lcBackColor.Equals("Red"))
							{
								btnState.ImageIndex=1;
								lblState.BackColor=Color.Red;
							}
							else
							{
								btnState.ImageIndex=2;
								lblState.BackColor=Color.Blue;
							}
							lblState.ForeColor=colorOn;
						}
						else
						{
							btnState.ImageIndex=0;
							lblState.BackColor=Color.Black;
							lblState.ForeColor=colorOff;
						}
					}
				}
			}
			alarmTimer.Start();
			disppb();
			dispwave();
			dispyb();
		}
		/// <summary>
		/// Order matters: getdata may rebuild the meter controls before monitor_disp draws into
		/// them.
		/// </summary>
		private void refreshdata()
		{
			getdata();
			monitor_disp();
			power_alarm_disp();
			// A monitor poll reads only the monitor ranges: the parameter and calibration windows
			// keep what is typed in them.
			if (!gcReadType.Equals("Monitor"))
			{
				setup_disp();
				adj_disp();
			}
		}
		/// <summary>
		/// The write box starts from whatever value was last read.
		/// </summary>
		private void nudTestData0_ValueChanged(object sender, System.EventArgs e)
		{
			nudTestData1.Value=nudTestData0.Value;
		}
		/// <summary>
		/// Shows the stored value for the address in the test box, converted to hex text first.
		/// </summary>
		private void testdisp()
		{
			string cAddress=null;
			cAddress=frmdata.StrtoHexStr(Convert.ToString(nudTestAdr.Value),2);
			nudTestData0.Value=frmdata.readTestValue(cAddress);
		}
		/// <summary>
		/// The seven command buttons send codes "00" to "06", the same keys they are stored under
		/// in htbtn.
		/// </summary>
		private void btnCont_Click(object sender, System.EventArgs e)
		{
			btncommand("00");
		}
		private void btnAuto_Click(object sender, System.EventArgs e)
		{
			btncommand("01");
		}
		private void btnMan_Click(object sender, System.EventArgs e)
		{
			btncommand("02");
		}
		private void btnTest_Click(object sender, System.EventArgs e)
		{
			btncommand("03");
		}
		private void btnStart_Click(object sender, System.EventArgs e)
		{
			btncommand("04");
		}
		private void btnStop_Click(object sender, System.EventArgs e)
		{
			btncommand("05");
		}
		private void btnMute_Click(object sender, System.EventArgs e)
		{
			btncommand("06");
		}
		private void recdatasave()
		{
			// Once the buffer passes 1 MiB the records are written out by saverecdata.
			if (frmdata.irecno>1048576)
			{
				frmdata.saverecdata();
			}
		}
		/// <summary>
		/// Saves the current records, then asks frmdata to load others. The trackbar at
		/// toolBar1.Controls[0] is reset to span the loaded records, and an open line is closed.
		/// Playback mode is then entered in a paused state and the first record is shown.
		/// </summary>
		private void loadrec()
		{
			System.Windows.Forms.TrackBar tbrRec;
			Meter.recArray recarray=frmdata.recarray;
			frmdata.saverecdata();
			frmdata.loadrec();
			// A cancelled choice keeps the records, and the window stays as it was.
			if (frmdata.recarray==recarray)
			{
				return;
			}
			Module.irecsum=frmdata.recarray.Count;
			tbrRec=(System.Windows.Forms.TrackBar)toolBar1.Controls[0];
			// With n records the trackbar runs from 0 to n-1; an empty set keeps a single position
			// 0.
			if (Module.irecsum>0)
			{
				tbrRec.Maximum=Module.irecsum-1;
			}
			else
			{
				tbrRec.Maximum=0;
			}
			tbrRec.Minimum=0;
			tbrRec.Value=0;
			if (Module.bline)
			{
				btnLine_Click(null,null);
			}
			lineorplay();
			// The line is closed and playback mode on, so the rest of the form treats the data
			// as recorded.
			tbbPlay.Enabled=true;
			tbbPlay.ImageIndex=9;
			Module.bplaying=false;
			tbbPlay.ToolTipText="播放";
			Module.bplay=true;
			frmdata.bplay=Module.bplay;
			toolBar1.Controls[1].Text="记录时间：";
			rec_disp(0);
		}
		/// <summary>
		/// Shows the playback toolbar at a fixed spot in front of the other controls and starts the
		/// 500 ms alarm timer.
		/// </summary>
		private void btnPlay_Click(object sender, System.EventArgs e)
		{
			toolBar1.Location=new Point(54,0);
			toolBar1.Visible=true;
			toolBar1.BringToFront();
			timerstart();
		}
		/// <summary>
		/// Turning recording off flushes what has been buffered so far.
		/// </summary>
		private void chkRec_CheckedChanged(object sender, System.EventArgs e)
		{
			Module.brec=chkRec.Checked;
			if (!Module.brec)
			{
				frmdata.saverecdata();
			}
		}
		/// <summary>
		/// Ends a drag and repaints the form so the border drawn by drawForm is restored where the
		/// toolbar was.
		/// </summary>
		private void toolBar1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			dragBoxFromMouseDown=Rectangle.Empty;
			this.Refresh();
		}
		/// <summary>
		/// Moves the toolbar once the cursor leaves the drag box. The mouse position is relative to
		/// the toolbar, which moves with it, so the offset from the mouse-down point is the
		/// movement since the last event. On the first move the toolbar goes to the front, panel1
		/// is placed at index 4, and the toolbar is undocked.
		/// </summary>
		private void toolBar1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int idx,idy;
			int ix,iy;
			if ((e.Button & MouseButtons.Left)==MouseButtons.Left && dragBoxFromMouseDown!=Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X,e.Y))
			{
				idx=e.X-mousepx;
				idy=e.Y-mousepy;
				ix=toolBar1.Location.X+idx;
				iy=toolBar1.Location.Y+idy;
				if (this.Controls.IndexOf(toolBar1)!=0)
				{
					this.SuspendLayout();
					this.Controls.SetChildIndex(toolBar1,0);
					this.Controls.SetChildIndex(panel1,4);
					this.ResumeLayout();
				}
				toolBar1.Dock=DockStyle.None;
				toolBar1.Location=new Point(ix,iy);
			}
		}
		/// <summary>
		/// Records a drag box of twice the system drag size around the press point, plus the press
		/// point and the toolbar's starting position.
		/// </summary>
		private void toolBar1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Size dragSize=SystemInformation.DragSize;
			dragBoxFromMouseDown=new Rectangle(e.X-dragSize.Width,e.Y-dragSize.Height,dragSize.Width*2,dragSize.Height*2);
			mousepx=e.X;
			mousepy=e.Y;
			toolbarpx=toolBar1.Location.X;
			toolbarpy=toolBar1.Location.Y;
		}
		/// <summary>
		/// The trackbar selects a record only while the play button is enabled, which is the case
		/// after loadrec.
		/// </summary>
		private void tbrRec_Scroll(object sender, System.EventArgs e)
		{
			if (tbbPlay.Enabled)
			{
				Module.iplayrecno=((System.Windows.Forms.TrackBar)toolBar1.Controls[0]).Value;
				rec_disp(Module.iplayrecno);
			}
		}
		/// <summary>
		/// Enables the seven command buttons and turns highlighting on for gauges and waves; used
		/// for both a live line and playback.
		/// </summary>
		private void lineorplay()
		{
			txtStaus.Text="";
			btnCont.Enabled=true;
			btnAuto.Enabled=true;
			btnMan.Enabled=true;
			btnTest.Enabled=true;
			btnStop.Enabled=true;
			btnStart.Enabled=true;
			btnMute.Enabled=true;
			bhighlight=true;
			setPbHighlight(true);
			wavehighlight();
		}
		/// <summary>
		/// Reverse of lineorplay. ListenOrNot is passed true, which leaves the listener thread
		/// running.
		/// </summary>
		private void noline()
		{
			ListenOrNot(true);
			bhighlight=false;
			setPbHighlight(false);
			wavehighlight();
			btnCont.Enabled=false;
			btnAuto.Enabled=false;
			btnMan.Enabled=false;
			btnTest.Enabled=false;
			btnStop.Enabled=false;
			btnStart.Enabled=false;
			btnMute.Enabled=false;
		}
		/// <summary>
		/// Refills every selector. Meter names go to cmbWave and cmbYb, item names to the six item
		/// combos and to the twelve range labels that match the MaxLc cases in dlanypaint. By
		/// default the top row shows the first meter and the bottom row the third, when at least
		/// three exist.
		/// </summary>
		private void setcombobox()
		{
			object[] aMeterNames=null;
			object[] aItemNames=null;
			object[] aRanges=null;
			cmbWave.Items.Clear();
			cmbYb.Items.Clear();
			cmbWave1.Items.Clear();
			cmbWave2.Items.Clear();
			cmbWave3.Items.Clear();
			cmbWave4.Items.Clear();
			cmbWave5.Items.Clear();
			cmbWave6.Items.Clear();
			frmdata.geteMeter();
			aMeterNames=new object[frmdata.aceMeterName.Count];
			frmdata.aceMeterName.CopyTo(aMeterNames);
			aItemNames=new object[frmdata.aceItemName.Count];
			frmdata.aceItemName.CopyTo(aItemNames);
			cmbWave.Items.AddRange(aMeterNames);
			cmbYb.Items.AddRange(aMeterNames);
			cmbWave1.Items.AddRange(aItemNames);
			cmbWave2.Items.AddRange(aItemNames);
			cmbWave3.Items.AddRange(aItemNames);
			cmbWave4.Items.AddRange(aItemNames);
			cmbWave5.Items.AddRange(aItemNames);
			cmbWave6.Items.AddRange(aItemNames);
			aRanges=new object[12];
			aRanges[0]="";
			aRanges[1]="-1.0～1.0";
			aRanges[2]="0～60";
			aRanges[3]="0～300";
			aRanges[4]="0～450";
			aRanges[5]="0～600";
			aRanges[6]="0～1500";
			aRanges[7]="0～3000";
			aRanges[8]="0～4500";
			aRanges[9]="0～6000";
			aRanges[10]="0～7500";
			aRanges[11]="0～9000";
			cmbLc1.Items.Clear();
			cmbLc2.Items.Clear();
			cmbLc3.Items.Clear();
			cmbLc4.Items.Clear();
			cmbLc5.Items.Clear();
			cmbLc6.Items.Clear();
			cmbLc1.Items.AddRange(aRanges);
			cmbLc2.Items.AddRange(aRanges);
			cmbLc3.Items.AddRange(aRanges);
			cmbLc4.Items.AddRange(aRanges);
			cmbLc5.Items.AddRange(aRanges);
			cmbLc6.Items.AddRange(aRanges);
			if (aItemNames.Length>0&&cmbWave.Items.Count>0)
			{
				cmbWave.SelectedIndex=0;
				setcmbWaveSelect(1,cmbWave.SelectedIndex);
			}
			if (aItemNames.Length>2&&cmbYb.Items.Count>2)
			{
				cmbYb.SelectedIndex=2;
				setcmbWaveSelect(2,cmbYb.SelectedIndex);
			}
		}
		private void btnD0l_Click(object sender, System.EventArgs e)
		{
			pnlDl0.Visible=false;
			pnleWave.Visible=true;
		}
		/// <summary>
		/// Redraws all six gauges, then reapplies both meter selections so that alarm labels and
		/// values follow the new data.
		/// </summary>
		private void dispyb()
		{
			dlanypaint(1);
			dlanypaint(2);
			dlanypaint(3);
			dlanypaint(4);
			dlanypaint(5);
			dlanypaint(6);
			setcmbWaveSelect(1,cmbWave.SelectedIndex);
			setcmbWaveSelect(2,cmbYb.SelectedIndex);
		}
		/// <summary>
		/// Looks up the meter row by controller type and meter id. Its three phase items and their
		/// ranges fill one row of combos, panel 1 for the top and anything else for the bottom.
		/// Each of the four alarm fields gets a short name, a value and a visibility from
		/// frmdata.bnull, all read right after the lookup for that field.
		/// </summary>
		private void setcmbWaveSelect(int ipnl,int iSelectedIndex)
		{
			DataRow rw=null;
			object[] keys=null;
			// An empty selection (-1) has no meter set to show.
			if (iSelectedIndex<0)
			{
				return;
			}
			frmdata.cLanguage=cLanguage;
			keys=new object[2];
			keys[0]=frmdata.controller_type;
			keys[1]=frmdata.aceMeterId[iSelectedIndex];
			rw=frmdata.dssys.dtMeter.Rows.Find(keys);
			if (rw!=null)
			{
				if (ipnl==1)
				{
					cmbWave1.SelectedItem=frmdata.getNameFromdtMeter(rw["cPhaseAItem"]);
					cmbLc1.SelectedIndex=frmdata.ilcindex;
					cmbWave2.SelectedItem=frmdata.getNameFromdtMeter(rw["cPhaseBItem"]);
					cmbLc2.SelectedIndex=frmdata.ilcindex;
					cmbWave3.SelectedItem=frmdata.getNameFromdtMeter(rw["cPhaseCItem"]);
					cmbLc3.SelectedIndex=frmdata.ilcindex;
					lblYbh1.Text=frmdata.shortname(frmdata.getNameFromdtAdr(rw["cAlarm1"]));
					lblYbh1.Visible=frmdata.bnull;
					nudYbh1.Visible=frmdata.bnull;
					nudYbh1.Text=frmdata.dParamValue.ToString();
					lblYbph1.Text=frmdata.shortname(frmdata.getNameFromdtAdr(rw["cAlarm2"]));
					lblYbph1.Visible=frmdata.bnull;
					nudYbph1.Visible=frmdata.bnull;
					nudYbph1.Text=frmdata.dParamValue.ToString();
					lblYbpl1.Text=frmdata.shortname(frmdata.getNameFromdtAdr(rw["cAlarm3"]));
					lblYbpl1.Visible=frmdata.bnull;
					nudYbpl1.Visible=frmdata.bnull;
					nudYbpl1.Text=frmdata.dParamValue.ToString();
					lblYbl1.Text=frmdata.shortname(frmdata.getNameFromdtAdr(rw["cAlarm4"]));
					lblYbl1.Visible=frmdata.bnull;
					nudYbl1.Visible=frmdata.bnull;
					nudYbl1.Text=frmdata.dParamValue.ToString();
				}
				else
				{
					cmbWave4.SelectedItem=frmdata.getNameFromdtMeter(rw["cPhaseAItem"]);
					cmbLc4.SelectedIndex=frmdata.ilcindex;
					cmbWave5.SelectedItem=frmdata.getNameFromdtMeter(rw["cPhaseBItem"]);
					cmbLc5.SelectedIndex=frmdata.ilcindex;
					cmbWave6.SelectedItem=frmdata.getNameFromdtMeter(rw["cPhaseCItem"]);
					cmbLc6.SelectedIndex=frmdata.ilcindex;
					lblYbh2.Text=frmdata.shortname(frmdata.getNameFromdtAdr(rw["cAlarm1"]));
					lblYbh2.Visible=frmdata.bnull;
					nudYbh2.Visible=frmdata.bnull;
					nudYbh2.Text=frmdata.dParamValue.ToString();
					lblYbph2.Text=frmdata.shortname(frmdata.getNameFromdtAdr(rw["cAlarm2"]));
					lblYbph2.Visible=frmdata.bnull;
					nudYbph2.Visible=frmdata.bnull;
					nudYbph2.Text=frmdata.dParamValue.ToString();
					lblYbpl2.Text=frmdata.shortname(frmdata.getNameFromdtAdr(rw["cAlarm3"]));
					lblYbpl2.Visible=frmdata.bnull;
					nudYbpl2.Visible=frmdata.bnull;
					nudYbpl2.Text=frmdata.dParamValue.ToString();
					lblYbl2.Text=frmdata.shortname(frmdata.getNameFromdtAdr(rw["cAlarm4"]));
					lblYbl2.Visible=frmdata.bnull;
					nudYbl2.Visible=frmdata.bnull;
					nudYbl2.Text=frmdata.dParamValue.ToString();
				}
			}
		}
		/// <summary>
		/// Changing the top meter redraws gauges 1 to 3 and points wave views 4 to 6 at the same
		/// items.
		/// </summary>
		private void cmbWave_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			setcmbWaveSelect(1,cmbWave.SelectedIndex);
			dlanypaint(1);
			dlanypaint(2);
			dlanypaint(3);
			gbWave4.comboBox1.SelectedIndex=cmbWave1.SelectedIndex;
			gbWave5.comboBox1.SelectedIndex=cmbWave2.SelectedIndex;
			gbWave6.comboBox1.SelectedIndex=cmbWave3.SelectedIndex;
		}
		private void cmbYb_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			setcmbWaveSelect(2,cmbYb.SelectedIndex);
			dlanypaint(4);
			dlanypaint(5);
			dlanypaint(6);
			gbWave1.comboBox1.SelectedIndex=cmbWave4.SelectedIndex;
			gbWave2.comboBox1.SelectedIndex=cmbWave5.SelectedIndex;
			gbWave3.comboBox1.SelectedIndex=cmbWave6.SelectedIndex;
		}
		/// <summary>
		/// The range follows the chosen item. The wave view is synced only when its list has that
		/// many entries; the other item combos below do the same.
		/// </summary>
		private void cmbWave1_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			cmbLc1.SelectedIndex=frmdata.getlcindex1(cmbWave1.SelectedIndex);
			dlanypaint(1);
			if (gbWave4.comboBox1.Items.Count>cmbWave1.SelectedIndex)
			{
				gbWave4.comboBox1.SelectedIndex=cmbWave1.SelectedIndex;
			}
		}
		private void cmbWave2_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			cmbLc2.SelectedIndex=frmdata.getlcindex1(cmbWave2.SelectedIndex);
			dlanypaint(2);
			if (gbWave5.comboBox1.Items.Count>cmbWave2.SelectedIndex)
			{
				gbWave5.comboBox1.SelectedIndex=cmbWave2.SelectedIndex;
			}
		}
		private void cmbWave3_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			cmbLc3.SelectedIndex=frmdata.getlcindex1(cmbWave3.SelectedIndex);
			dlanypaint(3);
			if (gbWave6.comboBox1.Items.Count>cmbWave3.SelectedIndex)
			{
				gbWave6.comboBox1.SelectedIndex=cmbWave3.SelectedIndex;
			}
		}
		private void cmbWave4_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			cmbLc4.SelectedIndex=frmdata.getlcindex1(cmbWave4.SelectedIndex);
			dlanypaint(4);
			if (gbWave1.comboBox1.Items.Count>cmbWave4.SelectedIndex)
			{
				gbWave1.comboBox1.SelectedIndex=cmbWave4.SelectedIndex;
			}
		}
		private void cmbWave5_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			cmbLc5.SelectedIndex=frmdata.getlcindex1(cmbWave5.SelectedIndex);
			dlanypaint(5);
			if (gbWave2.comboBox1.Items.Count>cmbWave5.SelectedIndex)
			{
				gbWave2.comboBox1.SelectedIndex=cmbWave5.SelectedIndex;
			}
		}
		private void cmbWave6_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			cmbLc6.SelectedIndex=frmdata.getlcindex1(cmbWave6.SelectedIndex);
			dlanypaint(6);
			if (gbWave3.comboBox1.Items.Count>cmbWave6.SelectedIndex)
			{
				gbWave3.comboBox1.SelectedIndex=cmbWave6.SelectedIndex;
			}
		}
		/// <summary>
		/// Remembers the chosen range for the item so that getlcindex1 returns it next time, then
		/// redraws the gauge.
		/// </summary>
		private void cmbLc1_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			frmdata.setlcindex1(cmbWave1.SelectedIndex,cmbLc1.SelectedIndex);
			dlanypaint(1);
		}
		private void cmbLc2_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			frmdata.setlcindex1(cmbWave2.SelectedIndex,cmbLc2.SelectedIndex);
			dlanypaint(2);
		}
		private void cmbLc3_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			frmdata.setlcindex1(cmbWave3.SelectedIndex,cmbLc3.SelectedIndex);
			dlanypaint(3);
		}
		private void cmbLc4_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			frmdata.setlcindex1(cmbWave4.SelectedIndex,cmbLc4.SelectedIndex);
			dlanypaint(4);
		}
		private void cmbLc5_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			frmdata.setlcindex1(cmbWave5.SelectedIndex,cmbLc5.SelectedIndex);
			dlanypaint(5);
		}
		private void cmbLc6_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			frmdata.setlcindex1(cmbWave6.SelectedIndex,cmbLc6.SelectedIndex);
			dlanypaint(6);
		}
		private void pnl01_Enter(object sender, System.EventArgs e)
		{
			pnl01.BackColor=Color.Aqua;
		}
		private void pnl01_Leave(object sender, System.EventArgs e)
		{
			pnl01.BackColor=Color.Silver;
		}
		private void pnl04_Enter(object sender, System.EventArgs e)
		{
			pnl04.BackColor=Color.Aqua;
		}
		private void pnl04_Leave(object sender, System.EventArgs e)
		{
			pnl04.BackColor=Color.Silver;
		}
		/// <summary>
		/// Copies each item selection into its paired wave view when the list is long enough. A
		/// selection of -1 passes the check and clears the view's choice.
		/// </summary>
		private void setwaveindex()
		{
			if (gbWave4.comboBox1.Items.Count>cmbWave1.SelectedIndex)
			{
				gbWave4.comboBox1.SelectedIndex=cmbWave1.SelectedIndex;
			}
			if (gbWave5.comboBox1.Items.Count>cmbWave2.SelectedIndex)
			{
				gbWave5.comboBox1.SelectedIndex=cmbWave2.SelectedIndex;
			}
			if (gbWave6.comboBox1.Items.Count>cmbWave3.SelectedIndex)
			{
				gbWave6.comboBox1.SelectedIndex=cmbWave3.SelectedIndex;
			}
			if (gbWave1.comboBox1.Items.Count>cmbWave4.SelectedIndex)
			{
				gbWave1.comboBox1.SelectedIndex=cmbWave4.SelectedIndex;
			}
			if (gbWave2.comboBox1.Items.Count>cmbWave5.SelectedIndex)
			{
				gbWave2.comboBox1.SelectedIndex=cmbWave5.SelectedIndex;
			}
			if (gbWave3.comboBox1.Items.Count>cmbWave6.SelectedIndex)
			{
				gbWave3.comboBox1.SelectedIndex=cmbWave6.SelectedIndex;
			}
		}
		/// <summary>
		/// Wave lists must be filled before their indexes are set, so setwaveItems runs first.
		/// </summary>
		private void setpnleWave()
		{
			gbWave1.frmdata=frmdata;
			gbWave2.frmdata=frmdata;
			gbWave3.frmdata=frmdata;
			gbWave4.frmdata=frmdata;
			gbWave5.frmdata=frmdata;
			gbWave6.frmdata=frmdata;
			setwaveItems();
			setwaveindex();
		}
		/// <summary>
		/// Fills all six wave views with the same item list fetched from frmdata.
		/// </summary>
		private void setwaveItems()
		{
			object[] aItemNames=null;
			frmdata.getWaveItemArray();
			gbWave1.comboBox1.Items.Clear();
			gbWave2.comboBox1.Items.Clear();
			gbWave3.comboBox1.Items.Clear();
			gbWave4.comboBox1.Items.Clear();
			gbWave5.comboBox1.Items.Clear();
			gbWave6.comboBox1.Items.Clear();
			aItemNames=new object[frmdata.aceItemName.Count];
			frmdata.aceItemName.CopyTo(aItemNames);
			gbWave1.comboBox1.Items.AddRange(aItemNames);
			gbWave2.comboBox1.Items.AddRange(aItemNames);
			gbWave3.comboBox1.Items.AddRange(aItemNames);
			gbWave4.comboBox1.Items.AddRange(aItemNames);
			gbWave5.comboBox1.Items.AddRange(aItemNames);
			gbWave6.comboBox1.Items.AddRange(aItemNames);
		}
		private void btneWave_Click(object sender, System.EventArgs e)
		{
			pnlDl0.Visible=true;
			pnleWave.Visible=false;
		}
		private void dispwave()
		{
			gbWave1.readdata();
			gbWave2.readdata();
			gbWave3.readdata();
			gbWave4.readdata();
			gbWave5.readdata();
			gbWave6.readdata();
		}
		/// <summary>
		/// Copies the line or playback highlight into all six wave views.
		/// </summary>
		private void wavehighlight()
		{
			gbWave1.Highlight=bhighlight;
			gbWave2.Highlight=bhighlight;
			gbWave3.Highlight=bhighlight;
			gbWave4.Highlight=bhighlight;
			gbWave5.Highlight=bhighlight;
			gbWave6.Highlight=bhighlight;
		}
		/// <summary>
		/// Creates the lamp lookup tables and registers the seven command buttons under "00" to
		/// "06"; the other tables start empty.
		/// </summary>
		private void setlampht()
		{
			htbtn=new System.Collections.Hashtable();
			htlbl=new System.Collections.Hashtable();
			htbtnImage1=new System.Collections.Hashtable();
			htbtnImage2=new System.Collections.Hashtable();
			htbtnCode=new System.Collections.Hashtable();			
			htbtn.Add("00",btnCont);
			htbtn.Add("01",btnAuto);
			htbtn.Add("02",btnMan);
			htbtn.Add("03",btnTest);
			htbtn.Add("04",btnStart);
			htbtn.Add("05",btnStop);
			htbtn.Add("06",btnMute);
			saddress=new string[20];
		}
		/// <summary>
		/// Disposes and rebuilds the meter strip from dtMeter rows of this controller type, sorted
		/// by iDispNumber descending. bDisplay sets visibility (visible when null). bDisplay1
		/// overrides it when both dynamic flags are true. The calibration button is enabled only
		/// when sensor rows exist for the type.
		/// </summary>
		private void setMeterPanel()
		{
			string cMeterType=null;
			string cKey=null;
			string cFilter=null;
			bool bvisible;
			int iNo;
			DataView dvMeter=null;
			DataView dvSensor=null;
			Meter.gbLamp gblamp=null;
			Meter.gbOp gbop=null;
			Meter.gbZs gbzs=null;
			Meter.gbAlarmCode gbalarmcode=null;
			Meter.gbT gbt=null;
			Meter.gbV gbv=null;
			Meter.gbOl gbol=null;
			Meter.gbList gblist=null;
			pnlMeter.Visible=false;
			foreach (Control meter in htMeters.Values)
			{
				meter.Dispose();
			}
			pnlMeter.Controls.Clear();
			htMeters.Clear();
			iNo=0;
			// Single quotes in the type are doubled so that the filter expression stays valid.
			cFilter="controller_type = '"+(cType+"").Replace("'","''")+"'";
			dvMeter=new DataView(frmdata.dssys.dtMeter,cFilter,"iDispNumber DESC",DataViewRowState.CurrentRows);
			foreach(DataRowView drv in dvMeter)
			{
				if (drv["cMeterType"]!=null)
				{
					// A DBNull type becomes an empty string and matches no branch, but iNo still
					// advances. Type names must match the strings below exactly, including
					// "Tempearture".
					cMeterType=Convert.ToString(drv["cMeterType"]);
					bvisible=true;
					if (drv["bDisplay"]!=System.DBNull.Value)
					{
						bvisible=Convert.ToBoolean(drv["bDisplay"]);
					}
					if (drv["bDynamicType"]!=System.DBNull.Value&&Convert.ToBoolean(drv["bDynamicType"])&&drv["bTypeControlDisplay"]!=System.DBNull.Value&&Convert.ToBoolean(drv["bTypeControlDisplay"])&&drv["bDisplay1"]!=System.DBNull.Value)
					{
						bvisible=Convert.ToBoolean(drv["bDisplay1"]);
					}
					cKey=cMeterType+iNo.ToString();
					if (cMeterType.Equals("Lamp"))
					{
						gblamp=new Meter.gbLamp();
						gblamp.controller_type=cType;
						gblamp.dsSys1=frmdata.dssys;
						gblamp.cMeterId=Convert.ToString(drv["cMeterId"]);
						gblamp.cLanguage=cLanguage;
						gblamp.Highlight=bhighlight;
						gblamp.Dock=DockStyle.Left;
						gblamp.Visible=bvisible;
						pnlMeter.Controls.Add(gblamp);
						htMeters.Add(cKey,gblamp);
					}
					if (cMeterType.Equals("Pressure"))
					{
						gbop=new Meter.gbOp();
						gbop.controller_type=cType;
						gbop.dsSys1=frmdata.dssys;
						gbop.cMeterId=Convert.ToString(drv["cMeterId"]);
						gbop.cLanguage=cLanguage;
						gbop.Highlight=bhighlight;
						gbop.Dock=DockStyle.Left;
						if (frmdata.bDispLogo)
						{
							gbop.Company="Torledor";
						}
						else
						{
							gbop.Company="Pressure";
						}
						gbop.Visible=bvisible;
						pnlMeter.Controls.Add(gbop);
						htMeters.Add(cKey,gbop);
					}
					if (cMeterType.Equals("Speed"))
					{
						gbzs=new Meter.gbZs();
						gbzs.controller_type=cType;
						gbzs.dsSys1=frmdata.dssys;
						gbzs.cMeterId=Convert.ToString(drv["cMeterId"]);
						gbzs.cLanguage=cLanguage;
						gbzs.Highlight=bhighlight;
						gbzs.Dock=DockStyle.Left;
						if (frmdata.bDispLogo)
						{
							gbzs.Company="Torledor";
						}
						else
						{
							gbzs.Company="Speed";
						}
						gbzs.Visible=bvisible;
						pnlMeter.Controls.Add(gbzs);
						htMeters.Add(cKey,gbzs);
					}
					if (cMeterType.Equals("Alarm"))
					{
						gbalarmcode=new Meter.gbAlarmCode();
						gbalarmcode.controller_type=cType;
						gbalarmcode.dsSys1=frmdata.dssys;
						gbalarmcode.cMeterId=Convert.ToString(drv["cMeterId"]);
						gbalarmcode.cLanguage=cLanguage;
						gbalarmcode.Highlight=bhighlight;
						gbalarmcode.Dock=DockStyle.Left;
						gbalarmcode.Visible=bvisible;
						pnlMeter.Controls.Add(gbalarmcode);
						htMeters.Add(cKey,gbalarmcode);
					}
					if (cMeterType.Equals("Tempearture"))
					{
						gbt=new Meter.gbT();
						gbt.controller_type=cType;
						gbt.dsSys1=frmdata.dssys;
						gbt.cMeterId=Convert.ToString(drv["cMeterId"]);
						gbt.cLanguage=cLanguage;
						gbt.Highlight=bhighlight;
						gbt.Dock=DockStyle.Left;
						gbt.Visible=bvisible;
						pnlMeter.Controls.Add(gbt);
						htMeters.Add(cKey,gbt);
					}
					if (cMeterType.Equals("Voltage"))
					{
						gbv=new Meter.gbV();
						gbv.controller_type=cType;
						gbv.dsSys1=frmdata.dssys;
						gbv.cMeterId=Convert.ToString(drv["cMeterId"]);
						gbv.cLanguage=cLanguage;
						gbv.Highlight=bhighlight;
						gbv.Dock=DockStyle.Left;
						gbv.Visible=bvisible;
						pnlMeter.Controls.Add(gbv);
						htMeters.Add(cKey,gbv);
					}
					if (cMeterType.Equals("Oil"))
					{
						gbol=new Meter.gbOl();
						gbol.controller_type=cType;
						gbol.dsSys1=frmdata.dssys;
						gbol.cMeterId=Convert.ToString(drv["cMeterId"]);
						gbol.cLanguage=cLanguage;
						gbol.Highlight=bhighlight;
						gbol.Dock=DockStyle.Left;
						gbol.Visible=bvisible;
						pnlMeter.Controls.Add(gbol);
						htMeters.Add(cKey,gbol);
					}
					if (cMeterType.Equals("List"))
					{
						gblist=new Meter.gbList();
						gblist.controller_type=cType;
						gblist.dsSys1=frmdata.dssys;
						gblist.cMeterId=Convert.ToString(drv["cMeterId"]);
						gblist.cLanguage=cLanguage;
						gblist.Highlight=bhighlight;
						gblist.Dock=DockStyle.Left;
						gblist.Visible=bvisible;
						pnlMeter.Controls.Add(gblist);
						htMeters.Add(cKey,gblist);
					}
					iNo=iNo+1;
				}
			}
			pnlMeter.Visible=true;
			// In mask mode the strip stays hidden, because the parameter window covers that area.
			if (frmdata.bMask)
			{
				pnlMeter.Visible=!frmdata.bMask;
			}
			dvSensor=new DataView(frmdata.dssys.dtSensor,cFilter,"iDispNumber DESC",DataViewRowState.CurrentRows);
			if (dvSensor.Count>0)
			{
				btnAdj.Enabled=true;
			}
			else
			{
				btnAdj.Enabled=false;
			}
		}
		/// <summary>
		/// Records which page is showing as 7, 8 or 9 (the last match wins), then hides all three;
		/// setpnlvisible restores it, falling back to the gauge page.
		/// </summary>
		private void getpnlvisible()
		{
			if (pnlDl0.Visible)
			{
				Module.pnlvisible=7;
			}
			if (pnlAdr.Visible)
			{
				Module.pnlvisible=8;
			}
			if (pnleWave.Visible)
			{
				Module.pnlvisible=9;
			}
			pnlDl0.Visible=false;
			pnlAdr.Visible=false;
			pnleWave.Visible=false;
		}
		private void setpnlvisible()
		{
			pnlDl0.Visible=false;
			pnlAdr.Visible=false;
			pnleWave.Visible=false;
			switch(Module.pnlvisible)
			{
				case 7:
					pnlDl0.Visible=true;
					break;
				case 8:
					pnlAdr.Visible=true;
					break;
				case 9:
					pnleWave.Visible=true;
					break;
				default:
					pnlDl0.Visible=true;
					break;
			}
		}
		/// <summary>
		/// Cycles the language by button image: 0 to English, 1 to Chinese, any other to Big5. The
		/// choice is saved and the form and any open parameter window are relabelled.
		/// </summary>
		private void btnEC_Click(object sender, System.EventArgs e)
		{
			Module.bchange=true;
			if (btnEC.ImageIndex==0)
			{
				btnEC.ImageIndex=1;
				cLanguage="English";
			}
			else if (btnEC.ImageIndex==1)
			{
				btnEC.ImageIndex=2;
				cLanguage="Chinese";
			}
			else
			{
				btnEC.ImageIndex=0;
				cLanguage="Big5";
			}
			frmdata.cLanguage=cLanguage;
			wsetupini();
			setlanguage();
			setPbLanguage();
			if (frmsetparam!=null)
			{
				frmsetparam.setlanguage(cLanguage);
			}
		}
		/// <summary>
		/// Answers a connection by queueing reads of the monitor, setting and calibration ranges.
		/// The connection's read flags are set and its write flags cleared so its handler knows
		/// what is pending, then sending starts at item 0.
		/// </summary>
		private void askAllData(Meter.tcpConnection sender)
		{
			this.jktimer.Stop();
			this.gcReadType="Monitor_Alarm";
			alSendData.Clear();
			this.getjkadr();
			this.getsetadr();
			this.getadjadr();
			sender.Rjk=true;
			sender.Radj=true;
			sender.Rset=true;
			sender.Wadj=false;
			sender.Wset=false;
			this.sendtonet(sender,0);
		}
		/// <summary>
		/// Splits a register range into reads of at most frmdata.gisendsum registers, which must be
		/// positive. (0,1) means no range and queues nothing. With gisendsum 40, address 256 and
		/// 100 registers it queues (256,40), (296,40) and (336,20).
		/// </summary>
		private void setreadal(int iadrs,int ilen,int iwhy)
		{
			Meter.sendingdata sdata=null;
			if (iadrs!=0||ilen!=1)
			{
				int iCount;
				int iStart=iadrs;
				int iStation=Math.Min(247,Convert.ToInt32(cID));
				while (ilen>0)
				{
					iStart=iadrs;
					if (ilen>frmdata.gisendsum)
					{
						iCount=frmdata.gisendsum;
						ilen=ilen-frmdata.gisendsum;
						iadrs=iadrs+frmdata.gisendsum;
					}
					else
					{
						iCount=ilen;
						ilen=0;
					}
					sdata=new Meter.sendingdata(iStation,iStart,iCount);
					sdata.Why=iwhy;
					alSendData.Add(sdata);
				}
			}
		}
		/// <summary>
		/// Splits a write into blocks of at most frmdata.giwritesum registers, taking two bytes
		/// each from sdata. Nothing is queued when sdata holds fewer than ilen*2 bytes. With
		/// giwritesum 10, 25 registers and 50 bytes the blocks are 10, 10 and 5 registers (20, 20
		/// and 10 bytes).
		/// </summary>
		private void setwriteal(int iadrs,int ilen,int iwhy,byte[] sdata)
		{
			int iRemain;
			int iBytes;
			int iCount;
			int iOffset;
			byte[] bData=null;
			Meter.sendingdata sd=null;
			int iStart=iadrs;
			int iStation=Math.Min(247,Convert.ToInt32(cID));
			iOffset=0;
			iRemain=sdata.Length;
			if (ilen*2<=iRemain)
			{
				while (ilen>0)
				{
					iStart=iadrs;
					if (ilen>frmdata.giwritesum)
					{
						iCount=frmdata.giwritesum;
						iBytes=frmdata.giwritesum*2;
						if (iRemain<frmdata.giwritesum*2)
						{
							iBytes=iRemain;
						}
						bData=new byte[iBytes];
						for (int i=0;i<iBytes;i++)
						{
							bData[i]=sdata[iOffset+i];
						}
						ilen=ilen-frmdata.giwritesum;
						iadrs=iadrs+frmdata.giwritesum;
						iOffset=iOffset+iBytes;
						iRemain=iRemain-iBytes;
					}
					else
					{
						iCount=ilen;
						ilen=0;
						iBytes=iCount*2;
						if (iRemain<iCount*2)
						{
							iBytes=iRemain;
						}
						bData=new byte[iBytes];
						for (int i=0;i<iBytes;i++)
						{
							bData[i]=sdata[iOffset+i];
						}
					}
					sd=new Meter.sendingdata(iStation,iStart,iCount,bData);
					sd.Why=iwhy;
					alSendData.Add(sd);
				}
			}
		}
		/// <summary>
		/// Reason codes tag each queued read: 201 monitor, 202 setting, 203 calibration; each group
		/// can have up to three ranges.
		/// </summary>
		private void getjkadr()
		{
			setreadal(frmdata.giadrJks,frmdata.giadrJkLen,201);
			setreadal(frmdata.giadrJks1,frmdata.giadrJkLen1,201);
			setreadal(frmdata.giadrJks2,frmdata.giadrJkLen2,201);
		}
		private void getsetadr()
		{
			setreadal(frmdata.giadrSets,frmdata.giadrSetLen,202);
			setreadal(frmdata.giadrSets1,frmdata.giadrSetLen1,202);
			setreadal(frmdata.giadrSets2,frmdata.giadrSetLen2,202);
		}
		private void getadjadr()
		{
			setreadal(frmdata.giadrAdjs,frmdata.giadrAdjLen,203);
			setreadal(frmdata.giadrAdjs1,frmdata.giadrAdjLen1,203);
			setreadal(frmdata.giadrAdjs2,frmdata.giadrAdjLen2,203);
		}
		private void debugtext(int n)
		{
		}
		/// <summary>
		/// Stores a function 3 reply. Byte 2 is the byte count, capped at what arrived after the
		/// 3-byte header. Each register is updated or added in readdata, keyed by its lowercase hex
		/// address without padding (4130 gives "1022"), and starts at the address recorded by
		/// SendtoRtu. An odd last byte is ignored. Reason 209 also puts the first register into the
		/// test box.
		/// </summary>
		private void saverecedata(Meter.tcpConnection sender,byte[] readBuffer,int datanum)
		{
			DataRow rw=null;
			DataRow rwnew=null;
			if (readBuffer.Length>2&&datanum>2&&readBuffer[1]==3)
			{
				int iadr;
				int ibytes=readBuffer[2];
				int iavail=Math.Min(datanum,readBuffer.Length)-3;
				if (ibytes>iavail)
				{
					ibytes=iavail;
				}
				int istart=sender.Radr;
				for (int i=0;i<ibytes/2;i++)
				{
					iadr=istart+i;
					rw=frmdata.dssys.readdata.Rows.Find(Convert.ToString(iadr,16));
					if (rw!=null)
					{
						rw["dalen"]=2;
						rw["rdata"]=Convert.ToString(readBuffer[i*2+3]*256+readBuffer[i*2+4]);
						rw["r0"]=readBuffer[i*2+3];
						rw["r1"]=readBuffer[i*2+4];
					}
					else
					{
						rwnew=frmdata.dssys.readdata.NewRow();
						rwnew["addr"]=Convert.ToString(iadr,16);
						rwnew["dalen"]=2;
						rwnew["rdata"]=Convert.ToString(readBuffer[i*2+3]*256+readBuffer[i*2+4]);
						rwnew["r0"]=readBuffer[i*2+3];
						rwnew["r1"]=readBuffer[i*2+4];
						frmdata.dssys.readdata.Rows.Add(rwnew);
					}
				}
				frmdata.dssys.readdata.AcceptChanges();
				recadd(istart,ibytes,readBuffer,3);
				if (sender.Why==209&&ibytes>=2)
				{
					nudTestData0.Value=new decimal(readBuffer[3]*256+readBuffer[4]);
				}
			}
		}
		/// <summary>
		/// Frames a request and sends it. A read (function 3) is 8 bytes; a write (function 16) is
		/// 9 plus the byte count in bdata[6], so two registers give 13. Two check bytes are
		/// computed over all bytes before them and stored high byte first. Address, count and
		/// function are kept on the connection so the reply can be matched.
		/// </summary>
		private void SendtoRtu(Meter.tcpConnection sender,byte[] bdata)
		{
			int ilen=0;
			int icrclen;
			int index;
			byte crcHi,crcLo;
			int idatalen=bdata.Length;
			if (idatalen>6)
			{
				if (bdata[1]==3)
				{
					ilen=8;
				}
				else if (bdata[1]==16)
				{
					ilen=bdata[6]+9;
				}
				icrclen=ilen-2;
				crcHi=0xFF;
				crcLo=0xFF;
				for (int i=0;i<icrclen;i++)
				{
					index=crcHi^bdata[i];
					crcHi=(byte)(crcLo^auchCRCHi[index]);
					crcLo=auchCRCLo[index];
				}
				bdata[icrclen]=crcHi;
				bdata[icrclen+1]=crcLo;
				sender.Radr=(short)(bdata[2]*256+bdata[3]);
				sender.Rnum=(short)(bdata[4]*256+bdata[5]);
				sender.Fc=bdata[1];
				sender.SendByteData(bdata,ilen);
			}
		}
		/// <summary>
		/// Probe sent to mark a connection as not yet online: station 1, function 3, one register
		/// at 16*256+34 = 4130, reason 200. The reconnect count is raised, and the two 255 bytes
		/// are overwritten by SendtoRtu.
		/// </summary>
		private void askRtuNo(Meter.tcpConnection sender)
		{
			byte[] bdata=null;
			bdata=new byte[8];
			bdata[0]=1;
			bdata[1]=3;
			bdata[2]=16;
			bdata[3]=34;
			bdata[4]=0;
			bdata[5]=1;
			bdata[6]=255;
			bdata[7]=255;
			sender.Rtuadr=bdata[0];
			sender.Fc=bdata[1];
			sender.Radr=(short)(bdata[2]*256+bdata[3]);
			sender.Rnum=(short)(bdata[4]*256+bdata[5]);
			sender.Sentnum=1;
			sender.Why=200;
			sender.bOnLined=false;
			sender.iRconnectSum=(short)(sender.iRconnectSum+1);
			SendtoRtu(sender,bdata);
		}
		/// <summary>
		/// Shows the exception with inner exception, target method, stack trace and time only when
		/// a marker file exists on C:\; otherwise it stays silent.
		/// </summary>
		private void dispexception(System.Exception e)
		{
			string cExceptionMsg=null;
			string cmsg=null;
			if (System.IO.File.Exists(@"C:\torvato"))
			{
				cExceptionMsg=e.Message+"\r\n  ";
				cExceptionMsg=cExceptionMsg+e.InnerException+"\r\n  ";
				cExceptionMsg=cExceptionMsg+e.TargetSite.ToString()+"\r\n  ";
				System.Windows.Forms.MessageBoxButtons ms=MessageBoxButtons.OK;
				DateTime dst=DateTime.Now;
				cExceptionMsg=cExceptionMsg+e.StackTrace+"\r\n    __Time:"+System.Convert.ToString(dst);
				
				cmsg=e.Source;
				cExceptionMsg="\r\n"+cExceptionMsg;
				DialogResult result=MessageBox.Show(cExceptionMsg,cmsg,ms );

			}
		}
		/// <summary>
		/// Only a false argument has an effect: it aborts the listener thread if it is still
		/// running.
		/// </summary>
		private void ListenOrNot(bool byn)
		{
			if (!byn&&rtulistenerThread.IsAlive)
			{
				rtulistenerThread.Abort();
			}
		}
		/// <summary>
		/// Serial form of setreadal: queues read rows with hex address and hex byte count. With
		/// gisendsum 40, address 256 and 50 registers the rows are ("100","50") and ("128","14").
		/// </summary>
		private void setreadal1(int iadrs,int ilen)
		{
			int iBytes;
			int iStart;
			string cAdr=null;
			string cLen=null;
			string cCommand=null;
			if (iadrs!=0||ilen!=1)
			{
				iStart=iadrs;
				int iStation=Math.Min(247,Convert.ToInt32(cID));
				cCommand=" ";
				while (ilen>0)
				{
					iStart=iadrs;
					if (ilen>frmdata.gisendsum)
					{
						iBytes=frmdata.gisendsum*2;
						ilen=ilen-frmdata.gisendsum;
						iadrs=iadrs+frmdata.gisendsum;
					}
					else
					{
						iBytes=ilen*2;
						ilen=0;
					}
					cAdr=Convert.ToString(iStart,16);
					cLen=Convert.ToString(iBytes,16);
					setsendarray(cREAD,cAdr,cLen,cCommand);
				}
			}
		}
		/// <summary>
		/// Splits ilen register values into blocks of at most giwritesum. On the NET line each
		/// block becomes a sendingdata with bytes high first and reason 204. Otherwise it becomes a
		/// write row holding the values as comma-separated decimals. Nothing is queued when sdata
		/// has fewer than ilen values.
		/// </summary>
		private void setwriteal1(int iadrs,int ilen,int[] sdata)
		{
			string cData=null;
			int iCount;
			int ivalue;
			byte[] bData=null;
			int iOffset;
			int iStart;
			int iRemain;
			Meter.sendingdata sd=null;
			string cAdr=null;
			string cLen=null;
			iStart=iadrs;
			int iStation=Math.Min(247,Convert.ToInt32(cID));
			int iWhy=204;
			cData=" ";
			iOffset=0;
			iRemain=sdata.Length;
			if (ilen<=iRemain)
			{
				while (ilen>0)
				{
					iStart=iadrs;
					cData=string.Empty;
					if (ilen>frmdata.giwritesum)
					{
						iCount=frmdata.giwritesum;
						if (gcLineType.Equals("NET"))
						{
							bData=new byte[iCount*2];
							for (int i=0;i<iCount;i++)
							{
								ivalue=sdata[iOffset+i];
								if (ivalue<0)
								{
									ivalue=ivalue+65536;
								}
								bData[i*2]=(byte)((ivalue&0xFF00)/256);
								bData[i*2+1]=(byte)(ivalue&0xFF);
							}
						}
						else
						{
							for (int i=0;i<iCount;i++)
							{
								if (cData.Length>0)
								{
									cData=cData+",";
								}
								cData=cData+sdata[iOffset+i].ToString();
							}
						}
						ilen=ilen-frmdata.giwritesum;
						iadrs=iadrs+frmdata.giwritesum;
						iOffset=iOffset+frmdata.giwritesum;
					}
					else
					{
						iCount=ilen;
						ilen=0;
						if (gcLineType.Equals("NET"))
						{
							bData=new byte[iCount*2];
							for (int i=0;i<iCount;i++)
							{
								ivalue=sdata[iOffset+i];
								if (ivalue<0)
								{
									ivalue=ivalue+65536;
								}
								bData[i*2]=(byte)((ivalue&0xFF00)/256);
								bData[i*2+1]=(byte)(ivalue&0xFF);
							}
						}
						else
						{
							for (int i=0;i<iCount;i++)
							{
								if (cData.Length>0)
								{
									cData=cData+",";
								}
								cData=cData+sdata[iOffset+i].ToString();
							}
						}
					}
					cAdr=Convert.ToString(iStart,16);
					cLen=Convert.ToString(iCount*2,16);
					if (gcLineType.Equals("NET"))
					{
						sd=new Meter.sendingdata(iStation,iStart,iCount,bData);
						sd.Why=iWhy;
						alSendData.Add(sd);
					}
					else
					{
						setsendarray(cWRITE,cAdr,cLen,cData);
					}
				}
			}
		}
		private void getjkadr1()
		{
			setreadal1(frmdata.giadrJks,frmdata.giadrJkLen);
			setreadal1(frmdata.giadrJks1,frmdata.giadrJkLen1);
			setreadal1(frmdata.giadrJks2,frmdata.giadrJkLen2);
		}
		private void getsetadr1()
		{
			setreadal1(frmdata.giadrSets,frmdata.giadrSetLen);
			setreadal1(frmdata.giadrSets1,frmdata.giadrSetLen1);
			setreadal1(frmdata.giadrSets2,frmdata.giadrSetLen2);
		}
		private void getadjadr1()
		{
			setreadal1(frmdata.giadrAdjs,frmdata.giadrAdjLen);
			setreadal1(frmdata.giadrAdjs1,frmdata.giadrAdjLen1);
			setreadal1(frmdata.giadrAdjs2,frmdata.giadrAdjLen2);
		}
		/// <summary>
		/// Hooks the parameter window's events. Each call adds another subscription, so it must run
		/// once per window or each click would be handled more than once.
		/// </summary>
		private void setfrmSetParam()
		{
			frmsetparam.itemTabControl1.LineButtonClicked+= new Meter.itemTabControl.LineButtonClickedEventHandler(this.itemTabControl1_LineButtonClicked);
			frmsetparam.itemTabControl1.LineButtonClicked1+= new Meter.itemTabControl.LineButtonClicked1EventHandler(this.itemTabControl1_LineButtonClicked1);
			frmsetparam.itemTabControl1.LineButtonClicked2+= new Meter.itemTabControl.LineButtonClicked2EventHandler(this.itemTabControl1_LineButtonClicked2);
			frmsetparam.itemTabControl1.LineButtonClicked3+= new Meter.itemTabControl.LineButtonClicked3EventHandler(this.itemTabControl1_LineButtonClicked3);
			frmsetparam.btnSetup.Click+= new System.EventHandler(this.frmsetparam_btnSetup_Click);
			frmsetparam.btnRead.Click+= new System.EventHandler(this.frmsetparam_btnRead_Click);
		}
		/// <summary>
		/// Queues a read of one address and starts it at once. The serial branch replaces sdArray
		/// and starts timer1; the NET branch clears the queue and sends with reason 209, or reports
		/// a connection failure when there is no client.
		/// </summary>
		private void ReadOneAdr(string conadd,string clen)
		{
			string concommand=null;
			concommand=" ";
			this.jktimer.Stop();
			if(!this.gcLineType.Equals("NET"))
			{
				this.alarmTimer.Stop();
				this.resettimer1();
				// Gives the serial reply twice the normal wait.
				this.giwait=this.giRt*2;
			}
			else
			{
				alSendData.Clear();
			}
			if(this.gcLineType.Equals("NET"))
			{
				int iadr;
				int iLen;
				int iWhy=209;
				iadr=Convert.ToInt32(conadd,16);
				// The length arrives as a decimal byte count and is rounded up to whole registers;
				// the address arrives as hex.
				iLen=(Convert.ToInt32(clen)+1)>>1;
				setreadal(iadr,iLen,iWhy);
				if (client!=null)
				{
					if (alSendData.Count>0)
					{
						sendtonet(this.client,0);
					}
				}
				else
				{
					connectfail();
				}
			}
			else
			{
				this.sdArray=new string [10,4];
				this.gcReadType="ReadOneAdr";
				this.setsendarray(this.cREAD,conadd,clen,concommand);
				if(this.giSum>0)
				{
					this.alarmTimer.Stop();
					this.jktimer.Stop();
					this.timer1.Start();
				}
			}
		}
		private void setonedata()
		{
			DataRow rw=null; 
			Meter.frmMessageBox  frmmessagebox=null;
			string  cAddress,cLen;
			string  cBuffer;
			int i,ivalue;
			string concommand;

			cBuffer=null;
			cAddress=null; 
			cLen=null;
			rw=null; 
			frmmessagebox=null;

			// This runs on a worker thread. It polls for up to 50×30 ms, about 1.5 s, for the read
			// to finish, then writes on the UI thread. On a timeout it shows the current status
			// text instead of writing.
			for (int j = 0; j < 50; j++)
			{
				System.Threading.Thread.Sleep(30);
				if(frmdata.breadok.Equals("true"))
				{
					concommand=" ";
					ivalue=0;
					cAddress=this.gparameter.cAddress;
					cLen=this.gparameter.cLen;
					rw=frmdata.dssys.readdata.Rows.Find(cAddress);
					if (rw!=null&&rw["r0"]!=System.DBNull.Value)
					{
						if(rw["dalen"]!=System.DBNull.Value)
						{
							// The old value is built from bytes r0 onward, high byte first:
							// r0=0x12 and r1=0x34 give 4660.
							short iBytes=System.Convert.ToInt16(rw["dalen"]);
							for(i=0;i<iBytes;i++)
							{
								cBuffer="r"+System.Convert.ToString(i);
								if(rw[cBuffer]!=System.DBNull.Value)
								{
									int ir=System.Convert.ToInt16(rw[cBuffer]);
									ivalue=ivalue*256+ir;
								}
							}
						}			
						this.gparameter.iValueOld=ivalue;
						this.Invoke(new MethodInvoker(delegate { this.writeonedata(this.gparameter); }));
					}
					break;
				}
			}
			if(frmdata.breadok.Equals("true"))
			{
			}
			else
			{
				frmmessagebox=new Meter.frmMessageBox ();
				frmmessagebox.label1.Text=txtStaus.Text;
				frmmessagebox.ShowDialog();
			}
		}
		private void itemTabControl1_LineButtonClicked(Meter.parameter param)
		{
			string	concommand,conadd,clen;
			System.Threading.Thread tdsetonedata;
			conadd=null;
			clen=null; 
			concommand=null;
			tdsetonedata=null;
			// When the parameter has a mark flag set and a mark value, its current value is read
			// first and the worker has the write done once that read finishes. Otherwise the
			// value is written at once.
			if(!(param.obMarkValue==System.DBNull.Value || param.oiMarkValue==System.DBNull.Value)&&System.Convert.ToBoolean(param.obMarkValue))
			{
				
				concommand=" ";
				conadd=param.cAddress;
				clen=param.cLen;
				frmdata.breadok="sending";
				gparameter=param;
				ReadOneAdr(conadd, clen);	
				tdsetonedata=new System.Threading.Thread(new System.Threading.ThreadStart(this.setonedata));
				tdsetonedata.Start();

			}
			else
			{
				this.writeonedata(param);
			}
		}
		/// <summary>
		/// An item button writes its group, named by the item's code, through the same path as the
		/// Setup button.
		/// </summary>
		private void itemTabControl1_LineButtonClicked3(Meter.itemButton item)
		{
			this.frmsetparam_wp(item.cCode);
		}
		/// <summary>
		/// Sends one password value. The serial branch queues a single write row and starts timer1.
		/// The NET branch clears the queue, packs the value into one register with reason 0 and
		/// sends it. For "1234" (0x04D2) the bytes are 04 then D2.
		/// </summary>
		private void  setpsw1(string conadd, string clen, string concommand)
		{
			this.jktimer.Stop();
			if(!this.gcLineType.Equals("NET"))
			{
				this.gcReadType="SetPassword";
				this.resettimer1();
				this.sdArray=new string [10,4];
				this.setsendarray(this.cWRITE,conadd,clen,concommand);
				if(this.giSum>0)
				{
					this.alarmTimer.Stop();
					this.jktimer.Stop();
					this.timer1.Start();
				}
			}
			else
			{
				alSendData.Clear();
				int highadr;
				int lowadr;
				int iadr;
				int iLen=1;
				int iWhy=0;
				byte[] bleft=null;
				byte[] baData=new byte[2];
				iadr=Convert.ToInt32(conadd,16);
				lowadr=0;
				highadr=0;
				// BitConverter returns bytes in machine order. On a little-endian machine bleft[0]
				// is the low byte, so it goes second and this single register is sent high byte first.
				bleft=BitConverter.GetBytes(Convert.ToInt32(concommand));
				if(bleft.Length>0)
				{
					baData[1]=bleft[0];
					if (bleft.Length>=2)
					{
						highadr=bleft[1];
					}
					else
					{
						highadr=0;
					}
					baData[0]=(byte)highadr;
					setwriteal(iadr,iLen,iWhy,baData);										
				}
				if (alSendData.Count>0)
				{
					sendtonet(this.client,0);
				}
			}
		}
		private void dispParam()
		{
			frmsetparam.readdata();
		}
		private void frmsetparam_btnSetup_Click(object sender, System.EventArgs e)
		{
			frmsetparam_wp("");
		}
		private void frmsetparam_btnRead_Click(object sender, System.EventArgs e)
		{
			readsetall();
		}
		/// <summary>
		/// Groups consecutive addresses in htSenddata into block writes, starting each run at
		/// aData[0] again. With keys 10, 11, 12, 15 and 16 it queues (10,3) and (15,2).
		/// </summary>
		private void setsend_array()
		{
			int iCount;
			int[] aData=null;
			if (iminsendadr!=65535&&imaxsendadr!=0)
			{
				int iStart=iminsendadr;
				iCount=0;
				aData=new int[imaxsendadr+1-iminsendadr];
				for (int i=iminsendadr;i<imaxsendadr+1;i++)
				{
					if (htSenddata.Contains(i.ToString()))
					{
						if (iCount==0)
						{
							iStart=i;
						}
						aData[iCount]=Convert.ToInt32(htSenddata[i.ToString()]);
						iCount=iCount+1;
					}
					else
					{
						if (iCount>0)
						{
							setwriteal1(iStart,iCount,aData);
						}
						iCount=0;
					}
				}
				if (iCount>0)
				{
					setwriteal1(iStart,iCount,aData);
				}
			}
		}
		/// <summary>
		/// After writes have been queued, appends reads of the setting, calibration and monitor
		/// ranges so the displays show what the controller stored, then starts sending. Nothing is
		/// sent when the queue is empty; on the NET line a missing client is reported as a
		/// connection failure.
		/// </summary>
		private void sendandreadalldata()
		{
			if(this.gcLineType.Equals("NET"))
			{
				if (client!=null)
				{
					if (this.alSendData.Count>0)
					{
						this.getsetadr();
						this.getadjadr();
						this.getjkadr();
						this.sendtonet(this.client,0);
					}
				}
				else
				{
					connectfail();
				}
			}
			else
			{
				if(this.giSum>0)
				{
					this.getsetadr1();
					this.getadjadr1();
					this.getjkadr1();
					this.alarmTimer.Stop();
					this.jktimer.Stop();
					this.timer1.Start();
				}
			}
		}
	
		/// <summary>
		/// Hooks the calibration window's events; like setfrmSetParam it must run only once per
		/// window.
		/// </summary>
		private void setfrmadjust()
		{
			frmadjust.btnSetup.Click+= new System.EventHandler(this.frmadjust_wriall_Click);
			frmadjust.btnRead.Click+= new System.EventHandler(this.frmadjust_readall_Click);
			frmadjust.itemTabSensor1.LineSensorClicked +=new Meter.itemTabSensor.LineSensorClickedEventHandler(this.itemTabSensor1_LineSensorClicked);

		}
		private void itemTabSensor1_LineSensorClicked(Meter.itemButton item)
		{
			this.sensorset(item.cCode);
		}
		private void dispAdjustValue()
		{
			frmadjust.readdata();
		}
		private void frmadjust_readall_Click(object sender, System.EventArgs e)
		{
			this.readsetall();
		}
		/// <summary>
		/// Setup with an empty code writes every sensor value; a single item click passes its own
		/// code.
		/// </summary>
		private void frmadjust_wriall_Click(object sender, System.EventArgs e)
		{
			this.sensorset("");
		}

	}


}
