/*
 * Edits the serial-line, controller, monitor and dial-line settings kept in setup.ini in the
 * working directory. On load the controller combo is bound to frmdata.dssys. The file is then
 * parsed into a flat key table, or an empty table is used when the file is absent. setsetting
 * copies each key, or its default, into a public field and shows it by checking the radio button
 * whose Tag matches. OK reverses this: the checked radios and the other controls are read back
 * into the fields, setup.ini is rewritten from them, and DialogResult is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO ;
using System.Collections;

namespace Meter
{
	/// <summary>
	/// Summary description for frmSetupCom.
	/// </summary>
	public partial class frmSetupCom : System.Windows.Forms.Form
	{
		public frmData frmdata;
		private System.Windows.Forms.GroupBox gbxDataBits;
		private System.Windows.Forms.RadioButton rbnDb8;
		private System.Windows.Forms.RadioButton rbnDb7;
		private System.Windows.Forms.GroupBox gbxBaudRate;
		private System.Windows.Forms.RadioButton rbnBr19200;
		private System.Windows.Forms.RadioButton rbnBr9600;
		private System.Windows.Forms.RadioButton rbnBr4800;
		private System.Windows.Forms.RadioButton rbnBr2400;
		private System.Windows.Forms.RadioButton rbnBr1200;
		private System.Windows.Forms.Button bntCancel;
		private System.Windows.Forms.Button bntOk;
		private System.Windows.Forms.GroupBox gbxStopBit;
		private System.Windows.Forms.RadioButton rbnSb2;
		private System.Windows.Forms.RadioButton rbnSb1;
		private System.Windows.Forms.GroupBox gbxEcho;
		private System.Windows.Forms.GroupBox gbxComPort;
		private System.Windows.Forms.RadioButton rbnCpcom4;
		private System.Windows.Forms.RadioButton rbnCpcom3;
		private System.Windows.Forms.RadioButton rbnCpcom2;
		private System.Windows.Forms.RadioButton rbnCpcom1;
		private System.Windows.Forms.GroupBox gbxParity;
		private System.Windows.Forms.RadioButton rbnPeven;
		private System.Windows.Forms.RadioButton rbnPodd;
		private System.Windows.Forms.RadioButton rbnPnone;
		private System.Windows.Forms.GroupBox gbxFlowControl;
		private System.Windows.Forms.RadioButton rbnFcxonrts;
		private System.Windows.Forms.RadioButton rbnFcrts;
		private System.Windows.Forms.RadioButton rbnFcxonxoff;
		private System.Windows.Forms.RadioButton rbnFcnone;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton rbnEon;
		private System.Windows.Forms.RadioButton rbnEoff;
		private System.Windows.Forms.NumericUpDown nudID;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox chkMonitor;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown nudTimer;
		private System.Windows.Forms.GroupBox gbxLineType;
		private System.Windows.Forms.GroupBox gbxPhone;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.RadioButton rbnModem;
		private System.Windows.Forms.RadioButton rbnCom;
		private System.Windows.Forms.TextBox txtPhoneNumber;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.ComboBox cmbcontroller;
		private System.Windows.Forms.RadioButton rbnCpcom5;
		private System.Windows.Forms.RadioButton rbnCpcom10;
		private System.Windows.Forms.RadioButton rbnCpcom9;
		private System.Windows.Forms.RadioButton rbnCpcom8;
		private System.Windows.Forms.RadioButton rbnCpcom7;
		private System.Windows.Forms.RadioButton rbnCpcom6;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.NumericUpDown nudRt;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Kept as fields so frmSetupCom_Closed can close them. getsetting and wsetupini each open
		/// a new stream here and close it themselves, so the Closed handler only matters when one
		/// of them stopped part way.
		/// </summary>
		public StreamWriter datatmpw;
		public StreamReader datatmpr;
		/// <summary>
		/// Each string field holds one setup.ini value as text, under the key named without the
		/// leading c (cBaudRate is BaudRate). intComPort and dMonitorTime are parsed copies of
		/// cComPort and cMonitorTime.
		/// </summary>
		public string cBaudRate;
		public string cDataBits;
		public string cParity;
		public string cStopBits;
		public int intComPort ;
		public string cFlowControl ;
		public  string cSetting ;
		public  string cComPort;
		public string cLanguage;
		public string cType;
		public string cID;
		public string cMonitorOn;
		public string cMonitorTime;
		public decimal dMonitorTime;
		public string cPreDial;
		public string cSufDial;
		public string cPreHangup;
		public string cSufHangup;
		public string cOriginate;
		public string cLineType;
		public string cPhoneNumber;
		public string cDescription;
		public string cModBusType;
		public string cResponseTime ;
		public string cProductName ;

		public frmSetupCom()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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

		/// <summary>
		/// Handler with no body; closing must come from the button's DialogResult or the form
		/// itself.
		/// </summary>
		private void bntCancel_Click(object sender, System.EventArgs e)
		{
			
		}

	

		/// <summary>
		/// frmdata must be assigned before the form is shown, because its dssys is bound here.
		/// </summary>
		private void frmSetupCom_Load(object sender, System.EventArgs e)
		{
			string cFile;
			// The Text binding writes the chosen controller type back into
			// data_address.controller_type, while the DataSource fills the list from the same
			// table.
			cmbcontroller.DataBindings.Add(new Binding("Text",frmdata.dssys,"data_address.controller_type"));
			// The same table feeds both the list items and the Text binding, so DisplayMember and
			// ValueMember are the one column.
			cmbcontroller.DataSource=frmdata.dssys.data_address;
			cmbcontroller.DisplayMember="controller_type";
			cmbcontroller.ValueMember="controller_type";


			cFile="setup.ini";
			// Reads saved settings when setup.ini exists in the working directory, otherwise loads
			// defaults. Either path must set cLanguage, or the Equals call below throws.
			if (File.Exists(cFile))
				getsetting();
			else
				setdefault();
			
			// Any value other than exactly "English" (case-sensitive) switches the captions to
			// Chinese. The designer text is kept for English.
			if (cLanguage.Equals("English"))
			{
			}
			else
			{
				label2.Text="控制器型号:";
				label3.Text="秒";
				label4.Text="监控时间间隔:";
				label5.Text="电话号码:";
				label6.Text="说    明:";
				label8.Text="应答时间:";
				groupBox1.Text="控制器";
				groupBox3.Text="监控定时";
				groupBox4.Text="监控";
				groupBox5.Text="通信";
				gbxBaudRate.Text="波特率";
				gbxDataBits.Text="数据位";
				gbxStopBit.Text="停止位";
				gbxParity.Text="校验";
				gbxComPort.Text="端口";
				gbxFlowControl.Text="数据流";
				gbxLineType.Text="连接类型";				      
				gbxPhone.Text="电话号码";
				rbnCom.Text="串行端口";
				bntOk.Text="确定(&O)";
				bntCancel.Text="取消(&C)";
				this.Text="通信设置";
			}
		}

		/// <summary>
		/// Closes whichever of the two streams was opened.
		/// </summary>
		private void frmSetupCom_Closed(object sender, System.EventArgs e)
		{
			// Only the stream that getsetting or wsetupini last assigned is seen here; a stream
			// that was already closed is closed again without effect.
			if (datatmpw!=null) datatmpw.Close();
			if (datatmpr!=null) datatmpr.Close();
		}

		/// <summary>
		/// Reads setup.ini, "[section]" and "key=value" lines; a key it lacks keeps its default.
		/// </summary>
		public void getsetting()
		{
			Hashtable ht=new Hashtable();
			string cLine;
			datatmpr=new StreamReader("setup.ini");
			while ((cLine=datatmpr.ReadLine())!=null)
			{
				// A line is kept only when '=' comes after at least one character and it is not a
				// section header. "BaudRate = 9600" gives key "BaudRate" and value "9600".
				// Sections are ignored, so keys are flat, and a key seen twice keeps its last
				// value.
				int i=cLine.IndexOf('=');
				if (i>0 && !cLine.StartsWith("["))
					ht[cLine.Substring(0,i).Trim()]=cLine.Substring(i+1).Trim();
			}
			datatmpr.Close();
			setsetting(ht);
		}

		public void setdefault()
		{
			setsetting(new Hashtable());
		}

		// Fills the fields from the keys read, or the defaults, and shows them in the controls.
		private void setsetting(Hashtable ht)
		{
			// The port number is whatever follows the first three characters. "COM10" gives 10; a
			// value shorter than three characters or not ending in digits throws here.
			cComPort=inivalue(ht,"ComPort","COM1");
			intComPort=Convert.ToInt32(cComPort.Substring(3));
			cBaudRate=inivalue(ht,"BaudRate","9600");
			cDataBits=inivalue(ht,"DataBits","8");
			cParity=inivalue(ht,"Parity","n");
			cStopBits=inivalue(ht,"StopBits","1");
			cFlowControl=inivalue(ht,"FlowControl","none");
			// The default matches the separate defaults in the order baud, parity, data bits, stop
			// bits, the same order bntOk_Click uses to rebuild it.
			cSetting=inivalue(ht,"Setting","9600,n,8,1");
			cType=inivalue(ht,"Type","1");
			cID=inivalue(ht,"ID","1");
			cModBusType=inivalue(ht,"ModBusType","RTU");
			cResponseTime=inivalue(ht,"ResponseTime","300");
			cProductName=inivalue(ht,"ProductName","");
			cMonitorOn=inivalue(ht,"MonitorOn","True");
			cMonitorTime=inivalue(ht,"MonitorTime","1");
			dMonitorTime=Convert.ToDecimal(cMonitorTime);
			cLineType=inivalue(ht,"LineType","COM");
			cPhoneNumber=inivalue(ht,"PhoneNumber","");
			cDescription=inivalue(ht,"Description","");
			cPreDial=inivalue(ht,"PreDial","");
			cSufDial=inivalue(ht,"SufDial","");
			cPreHangup=inivalue(ht,"PreHangup","");
			cSufHangup=inivalue(ht,"SufHangup","");
			cOriginate=inivalue(ht,"Originate","");
			// A missing Language key gives "Chinese", so the load handler switches the captions
			// unless the file says exactly "English".
			cLanguage=inivalue(ht,"Language","Chinese");

			// The port is matched by its number alone, so the port radios' Tags must be "1" to
			// "10" and not "COM1".
			setradio(gbxComPort,Convert.ToString(intComPort));
			setradio(gbxBaudRate,cBaudRate);
			setradio(gbxDataBits,cDataBits);
			setradio(gbxParity,cParity);
			setradio(gbxStopBit,cStopBits);
			setradio(gbxFlowControl,cFlowControl);
			setradio(gbxLineType,cLineType);
			// Selects the list item whose controller_type equals Type; if none matches, the
			// selection does not follow it.
			cmbcontroller.SelectedValue=cType;
			// NumericUpDown.Value throws ArgumentOutOfRangeException when the stored number lies
			// outside the control's Minimum and Maximum, and Convert throws on non-numeric text.
			nudID.Value=Convert.ToDecimal(cID);
			nudRt.Value=Convert.ToDecimal(cResponseTime);
			nudTimer.Value=dMonitorTime;
			// Only the exact text "True" checks the box. bntOk_Click writes
			// Convert.ToString(bool), which is "True" or "False", so the value survives a save and
			// reload.
			chkMonitor.Checked=cMonitorOn.Equals("True");
			txtPhoneNumber.Text=cPhoneNumber;
			txtDescription.Text=cDescription;
		}

		private string inivalue(Hashtable ht,string cKey,string cDefault)
		{
			// A present key wins even when its value is empty, so "PhoneNumber=" gives "" rather
			// than the default.
			return ht.ContainsKey(cKey)?(string)ht[cKey]:cDefault;
		}

		// The radio buttons carry their setting in Tag.
		private void setradio(GroupBox gbx,string cValue)
		{
			// Every control in the group is cast to RadioButton, so any other control there throws
			// InvalidCastException. Radios whose Tag differs are unchecked, so a value matching no
			// Tag leaves the whole group unchecked.
			foreach (RadioButton rbn in gbx.Controls)
				rbn.Checked=cValue.Equals(rbn.Tag);
		}

		private string getradio(GroupBox gbx,string cValue)
		{
			// Returns the first checked radio's Tag. If none is checked, the caller's current
			// value comes back, so the field keeps what it had.
			foreach (RadioButton rbn in gbx.Controls)
				if (rbn.Checked) return (string)rbn.Tag;
			return cValue;
		}

		/// <summary>
		/// Takes the choices into the fields and writes setup.ini back.
		/// </summary>
		private void bntOk_Click(object sender, System.EventArgs e)
		{
			// With the radio tagged "3" checked, intComPort becomes 3 and cComPort "COM3". With
			// none checked, the old number is kept.
			intComPort=Convert.ToInt32(getradio(gbxComPort,Convert.ToString(intComPort)));
			cComPort="COM"+intComPort;
			cBaudRate=getradio(gbxBaudRate,cBaudRate);
			cDataBits=getradio(gbxDataBits,cDataBits);
			cParity=getradio(gbxParity,cParity);
			cStopBits=getradio(gbxStopBit,cStopBits);
			cFlowControl=getradio(gbxFlowControl,cFlowControl);
			// Rebuilt from the four values just read, for example "9600,n,8,1", so it always
			// agrees with them when saved.
			cSetting=cBaudRate+","+cParity+","+cDataBits+","+cStopBits;
			cLineType=getradio(gbxLineType,cLineType);
			// Taken from the combo's Text rather than SelectedValue, so typed text that is not in
			// the list is saved too.
			cType=cmbcontroller.Text;
			cID=Convert.ToString(nudID.Value);
			cResponseTime=Convert.ToString(nudRt.Value);
			dMonitorTime=nudTimer.Value;
			cMonitorTime=Convert.ToString(dMonitorTime);
			cMonitorOn=Convert.ToString(chkMonitor.Checked);
			cPhoneNumber=txtPhoneNumber.Text;
			cDescription=txtDescription.Text;
			wsetupini();
			// Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
			// caller.
			this.DialogResult=DialogResult.OK;
		}

		/// <summary>
		/// Writes the fields to setup.ini; the main window writes its own choices through here too.
		/// </summary>
		public void wsetupini()
		{
			// StreamWriter with a path creates or overwrites the file. Section headers are written
			// for reading by eye; getsetting skips them, so a key may move between sections
			// without effect. ModBusType, ProductName and the dial fields are written back
			// unchanged, since this form has no control for them.
			datatmpw=new StreamWriter("setup.ini");
			datatmpw.WriteLine("[Com]");
			datatmpw.WriteLine("ComPort="+cComPort);
			datatmpw.WriteLine("BaudRate="+cBaudRate);
			datatmpw.WriteLine("DataBits="+cDataBits);
			datatmpw.WriteLine("Parity="+cParity);
			datatmpw.WriteLine("StopBits="+cStopBits);
			datatmpw.WriteLine("FlowControl="+cFlowControl);
			datatmpw.WriteLine("Setting="+cSetting);
			datatmpw.WriteLine("[Controller]");
			datatmpw.WriteLine("Type="+cType);
			datatmpw.WriteLine("ID="+cID);
			datatmpw.WriteLine("ModBusType="+cModBusType);
			datatmpw.WriteLine("ResponseTime="+cResponseTime);
			datatmpw.WriteLine("ProductName="+cProductName);
			datatmpw.WriteLine("[Monitor]");
			datatmpw.WriteLine("MonitorOn="+cMonitorOn);
			datatmpw.WriteLine("MonitorTime="+cMonitorTime);
			datatmpw.WriteLine("[Line]");
			datatmpw.WriteLine("LineType="+cLineType);
			datatmpw.WriteLine("PhoneNumber="+cPhoneNumber);
			datatmpw.WriteLine("Description="+cDescription);
			datatmpw.WriteLine("PreDial="+cPreDial);
			datatmpw.WriteLine("SufDial="+cSufDial);
			datatmpw.WriteLine("PreHangup="+cPreHangup);
			datatmpw.WriteLine("SufHangup="+cSufHangup);
			datatmpw.WriteLine("Originate="+cOriginate);
			datatmpw.WriteLine("[System]");
			datatmpw.WriteLine("Language="+cLanguage);
			datatmpw.Close();
		}
	}
}
