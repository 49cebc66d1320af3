using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace elvalia
{
	public partial class Form1
	{
		/// <summary>
		/// Start-up: the shared data, the settings from setup.ini, the data file and the windows
		/// that live as long as this one.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			frmdata.initdata();
			frmdata.dssys=new Meter.dsSys();
			gcurrentpath=AppDomain.CurrentDomain.BaseDirectory;
			frmdata.gcurrentpath=gcurrentpath;
			frmdata.gsystempath=gcurrentpath;
			rsetupini();
			cREAD="03";
			cWRITE="10";
			htMeters=new Hashtable();
			setlampht();
			loadxmldata();
			frmsetparam=new frmSetParam();
			inifrmsetparam();
			setfrmSetParam();
			frmDebug=new frmdebug();
			frmDebug.button1.Click+=new System.EventHandler(this.frmDebug_button1_Click);
			frmDebug.button2.Click+=new System.EventHandler(this.frmDebug_button2_Click);
			noline();
			setlanguage();
			setpnlvisible();
			DoSizechange();
		}
		/// <summary>
		/// setup.ini in the working folder, read by frmSetupCom, or its defaults when there is none.
		/// </summary>
		private Meter.frmSetupCom setupini()
		{
			Meter.frmSetupCom frmsetupcom=new Meter.frmSetupCom();
			if (File.Exists("setup.ini"))
			{
				frmsetupcom.getsetting();
			}
			else
			{
				frmsetupcom.setdefault();
			}
			return frmsetupcom;
		}
		/// <summary>
		/// Takes the settings of setup.ini into this window and frmdata.
		/// </summary>
		private void rsetupini()
		{
			Meter.frmSetupCom frmsetupcom=setupini();
			cSetting=frmsetupcom.cSetting;
			cBaudRate=frmsetupcom.cBaudRate;
			cDataBits=frmsetupcom.cDataBits;
			cParity=frmsetupcom.cParity;
			cStopBits=frmsetupcom.cStopBits;
			cFlowControl=frmsetupcom.cFlowControl;
			cComPort=frmsetupcom.cComPort;
			intComPort=frmsetupcom.intComPort;
			cLanguage=frmsetupcom.cLanguage;
			cType=frmsetupcom.cType;
			cID=frmsetupcom.cID;
			gdMonitorTime=frmsetupcom.dMonitorTime;
			gcMonitorOn=frmsetupcom.cMonitorOn;
			gcPreDial=frmsetupcom.cPreDial;
			gcSufDial=frmsetupcom.cSufDial;
			gcPreHangup=frmsetupcom.cPreHangup;
			gcSufHangup=frmsetupcom.cSufHangup;
			gcOriginate=frmsetupcom.cOriginate;
			gcLineType=frmsetupcom.cLineType;
			gcPhoneNumber=frmsetupcom.cPhoneNumber;
			gcDescription=frmsetupcom.cDescription;
			gcModBusType=frmsetupcom.cModBusType;
			gcProductName=frmsetupcom.cProductName;
			giRt=Convert.ToInt32(frmsetupcom.cResponseTime);
			frmsetupcom.Dispose();
			frmdata.cLanguage=cLanguage;
			frmdata.controller_type=cType;
			frmdata.cID=cID;
			frmdata.gcModBusType=gcModBusType;
			frmdata.gcProductName=gcProductName;
			nudID.Value=Convert.ToDecimal(cID);
			nudjk1.Value=gdMonitorTime;
			txtPhoneNumber.Text=gcPhoneNumber;
			cmbModbus.SelectedItem=gcModBusType;
			rbnCom.Checked=gcLineType.Equals("COM");
			rbnModem.Checked=gcLineType.Equals("MODEM");
			rbnNet.Checked=gcLineType.Equals("NET");
			// btnEC's image index stands for the language in use: 1 English, 2 Chinese, 0 Big5.
			btnEC.ImageIndex=cLanguage.Equals("English")?1:cLanguage.Equals("Big5")?0:2;
		}
		/// <summary>
		/// Writes this window's choices (language, controller, station, line) into setup.ini.
		/// </summary>
		private void wsetupini()
		{
			Meter.frmSetupCom frmsetupcom=setupini();
			frmsetupcom.cLanguage=cLanguage;
			frmsetupcom.cType=cType;
			frmsetupcom.cID=cID;
			frmsetupcom.cLineType=gcLineType;
			frmsetupcom.cPhoneNumber=txtPhoneNumber.Text;
			frmsetupcom.wsetupini();
			frmsetupcom.Dispose();
		}
		/// <summary>
		/// Loads setupdata.xml and takes the controller's address map from its data_address row,
		/// then rebuilds the displays.
		/// </summary>
		private void loadxmldata()
		{
			frmdata.dssys.Clear();
			frmdata.dssys.ReadXml(Path.Combine(gcurrentpath,frmdata.gcSetupFile));
			cmbcontroller.Items.Clear();
			foreach(DataRow rw in frmdata.dssys.data_address.Rows)
			{
				cmbcontroller.Items.Add(rw["controller_type"]);
			}
			datarow=frmdata.dssys.data_address.Rows.Find(cType);
			frmdata.datarow=datarow;
			frmdata.giadrJks=Convert.ToInt32(datarow["adrJks"]);
			frmdata.giadrJkLen=adrlen("adrJks","adrJke");
			frmdata.giadrJks1=Convert.ToInt32(datarow["adrJks1"]);
			frmdata.giadrJkLen1=adrlen("adrJks1","adrJke1");
			frmdata.giadrJks2=Convert.ToInt32(datarow["adrJks2"]);
			frmdata.giadrJkLen2=adrlen("adrJks2","adrJke2");
			frmdata.giadrSets=Convert.ToInt32(datarow["adrSets"]);
			frmdata.giadrSetLen=adrlen("adrSets","adrSete");
			frmdata.giadrSets1=Convert.ToInt32(datarow["adrSets1"]);
			frmdata.giadrSetLen1=adrlen("adrSets1","adrSete1");
			frmdata.giadrSets2=Convert.ToInt32(datarow["adrSets2"]);
			frmdata.giadrSetLen2=adrlen("adrSets2","adrSete2");
			frmdata.giadrAdjs=Convert.ToInt32(datarow["adrAdjs"]);
			frmdata.giadrAdjLen=adrlen("adrAdjs","adrAdje");
			frmdata.giadrAdjs1=Convert.ToInt32(datarow["adrAdjs1"]);
			frmdata.giadrAdjLen1=adrlen("adrAdjs1","adrAdje1");
			frmdata.giadrAdjs2=Convert.ToInt32(datarow["adrAdjs2"]);
			frmdata.giadrAdjLen2=adrlen("adrAdjs2","adrAdje2");
			frmdata.gisendsum=Convert.ToInt32(datarow["iRlen"]);
			frmdata.giwritesum=Convert.ToInt32(datarow["iWlen"]);
			cleardatarin();
			setlamp();
			setMeterPanel();
			setcombobox();
			setpnleWave();
			setup_disp();
		}
		/// <summary>
		/// Registers from the start column's address to the end column's; an unset range (0 to 0)
		/// gives length 1, which the queue builders skip.
		/// </summary>
		private int adrlen(string cStart,string cEnd)
		{
			return Convert.ToInt32(datarow[cEnd])-Convert.ToInt32(datarow[cStart])+1;
		}
		/// <summary>
		/// From dtLamp: the mode buttons "00".."06" get their captions and on/off images, and each
		/// status lamp "10".."98" a lamp button and label in panel3.
		/// </summary>
		private void setlamp()
		{
			string cKey=null;
			string cText=null;
			int iTop=4;
			System.Windows.Forms.Button btnState=null;
			System.Windows.Forms.Label lblState=null;
			string cFilter="controller_type = '"+(cType+"").Replace("'","''")+"'";
			DataView dvLamp=new DataView(frmdata.dssys.dtLamp,cFilter,"iDispNumber",DataViewRowState.CurrentRows);
			foreach(object oKey in htlbl.Keys)
			{
				htbtn.Remove(oKey);
			}
			htlbl.Clear();
			htbtnCode.Clear();
			htbtnImage1.Clear();
			htbtnImage2.Clear();
			while (panel3.Controls.Count>0)
			{
				panel3.Controls[0].Dispose();
			}
			foreach(DataRowView drv in dvLamp)
			{
				cKey=Convert.ToString(drv["cLampId"]);
				cText=Convert.ToString(drv["cTxtCn"]);
				if (cLanguage.Equals("English"))
				{
					cText=Convert.ToString(drv["cTxtEn"]);
				}
				else if (cLanguage.Equals("Big5"))
				{
					cText=Convert.ToString(drv["cTxtBig"]);
				}
				if (htbtn.Contains(cKey))
				{
					btnState=(System.Windows.Forms.Button)htbtn[cKey];
					btnState.Text=cText;
					btnState.Visible=drv["bDisp"]==System.DBNull.Value||Convert.ToBoolean(drv["bDisp"]);
					htbtnCode[cKey]=cKey;
					htbtnImage1[cKey]=lampimage(drv["cBackgroundImage"],SystemColors.Control);
					htbtnImage2[cKey]=lampimage(drv["cImageLight"],Color.FromName(Convert.ToString(drv["cBackColor"])));
				}
				else if (String.Compare(cKey,"10")>=0&&String.Compare(cKey,"98")<=0)
				{
					btnState=new System.Windows.Forms.Button();
					btnState.ImageList=imageList3;
					btnState.ImageIndex=0;
					btnState.Location=new Point(4,iTop);
					btnState.Size=new Size(20,20);
					lblState=new System.Windows.Forms.Label();
					lblState.Text=cText;
					lblState.Location=new Point(28,iTop);
					lblState.Size=new Size(110,20);
					lblState.BackColor=Color.Black;
					lblState.ForeColor=Color.Silver;
					panel3.Controls.Add(btnState);
					panel3.Controls.Add(lblState);
					htbtn.Add(cKey,btnState);
					htlbl.Add(cKey,lblState);
					iTop=iTop+24;
				}
			}
		}
		/// <summary>
		/// A mode button's image: the file named in dtLamp beside the program, else a blank of the
		/// lamp's colour.
		/// </summary>
		private Image lampimage(object oFile,Color colorBlank)
		{
			string cFile=Path.Combine(gcurrentpath,Convert.ToString(oFile));
			if (Convert.ToString(oFile).Length>0&&File.Exists(cFile))
			{
				return Image.FromFile(cFile);
			}
			Bitmap bmp=new Bitmap(1,1);
			bmp.SetPixel(0,0,colorBlank);
			return bmp;
		}
		/// <summary>
		/// Captions of the main window for cLanguage: Chinese, English or Big5.
		/// </summary>
		private void setlanguage()
		{
			object[,] captions={
				{btnLine,"联机","Line","聯機"},{btnSet,"参数","Setting","參數"},{btnAdj,"校准","Calibrate","校準"},
				{btnAdr,"设置","Config","設置"},{btnPrn,"打印","Print","列印"},{btnSave,"保存","Save","保存"},
				{btnLoad,"载入","Load","載入"},{btnWri,"写入","Write","寫入"},{btnRead,"读取","Read","讀取"},
				{btnPlay,"回放","Playback","回放"},{btnHelp,"帮助","Help","幫助"},{btnAbout,"关于","About","關於"},
				{btnAlright,"退出","Exit","退出"},{chkRec,"记录","Record","記錄"},{btnAdrCos,"关闭","Close","關閉"},
				{btnBitAdr,"控制器","Controller","控制器"},{btnAdr1,"参数页","Pages","參數頁"},{btnAdr2,"参数项","Items","參數項"},
				{btnSetAdr,"仪表","Meters","儀表"},{btnLampAdr,"指示灯","Lamps","指示燈"},{btnAlcodeAdr,"报警代码","Alarm codes","報警代碼"},
				{btnAdjAdr,"传感器","Sensors","傳感器"},{btnExpansion,"动态设置","Dynamic rules","動態設置"},
				{btnSetList,"列表组","Lists","列表組"},{btnSetList1,"列表项","List entries","列表項"},
				{btnIoData,"数据导入导出","Data I/O","數據導入導出"},{btnStausAdr,"状态","Status","狀態"},
				{btnAlarmAdr,"报警","Alarms","報警"},{btnPowerAdr,"电源","Power","電源"},
				{gbxContro,"控制器","Controller","控制器"},{label31,"控制器型号:","Type:","控制器型號:"},
				{label32,"站号:","Station:","站號:"},{label34,"协议:","Protocol:","協議:"},
				{gbxLine,"通信线路","Line","通信線路"},{rbnCom,"串口","Serial port","串口"},
				{rbnModem,"调制解调器","Modem","調制解調器"},{rbnNet,"网络","Network","網絡"},
				{label27,"端口:","Port:","端口:"},{label28,"电话/地址:","Phone/address:","電話/地址:"},
				{label29,"监控间隔:","Poll (s):","監控間隔:"},{label33,"状态:","Status:","狀態:"},
				{btnSetCom,"串口设置","Port settings","串口設置"},{btnSetModem,"调制解调器设置","Modem settings","調制解調器設置"},
				{gbxTest,"寄存器测试","Register test","寄存器測試"},{lbl112,"地址:","Address:","地址:"},
				{lbl113,"长度:","Length:","長度:"},{lbl114,"数据:","Data:","數據:"},
				{btnTestRead,"读","Read","讀"},{btnWrite,"写","Write","寫"},
				{btnD0l,"曲线 >>","Curves >>","曲線 >>"},{btneWave,"<< 仪表","<< Meters","<< 儀表"},
				{label70,"仪表组","Set","儀表組"},{label99,"仪表组","Set","儀表組"},
				{label96,"限值","Limits","限值"},{label83,"限值","Limits","限值"},
				{label97,"数值","Value","數值"},{label86,"数值","Value","數值"}};
			int iLanguage=1;
			if (cLanguage.Equals("English"))
			{
				iLanguage=2;
			}
			else if (cLanguage.Equals("Big5"))
			{
				iLanguage=3;
			}
			for (int i=0;i<captions.GetLength(0);i++)
			{
				((Control)captions[i,0]).Text=(string)captions[i,iLanguage];
			}
			tbbPlay.ToolTipText=iLanguage==2?"Play":"播放";
			// The gauge and trend item lists take the language's names in place, so the chosen
			// sets and items stay chosen.
			frmdata.geteMeter();
			for (int i=0;i<cmbWave.Items.Count;i++)
			{
				cmbWave.Items[i]=frmdata.aceMeterName[i];
				cmbYb.Items[i]=frmdata.aceMeterName[i];
			}
			foreach (ComboBox cmb in new ComboBox[]{cmbWave1,cmbWave2,cmbWave3,cmbWave4,cmbWave5,cmbWave6,gbWave1.comboBox1,gbWave2.comboBox1,gbWave3.comboBox1,gbWave4.comboBox1,gbWave5.comboBox1,gbWave6.comboBox1})
			{
				for (int i=0;i<cmb.Items.Count;i++)
				{
					cmb.Items[i]=frmdata.aceItemName[i];
				}
			}
			setlamp();
			setup_disp();
		}
		private void disppb()
		{
			foreach(Meter.gbBase gb in htMeters.Values)
			{
				gb.readdata();
			}
		}
		private void setPbHighlight(bool bHighlight)
		{
			foreach(Meter.gbBase gb in htMeters.Values)
			{
				gb.Highlight=bHighlight;
			}
		}
		private void setPbLanguage()
		{
			foreach(Meter.gbBase gb in htMeters.Values)
			{
				gb.cLanguage=cLanguage;
			}
		}
		private void DoSizechange()
		{
			pnlDl0sizechange();
			pnleWavesizechange();
		}
		private void btnAdr_Click(object sender, System.EventArgs e)
		{
			if (!pnlAdr.Visible)
			{
				getpnlvisible();
				pnlAdr.Visible=true;
			}
		}
		private void btnAdrCos_Click(object sender, System.EventArgs e)
		{
			setpnlvisible();
		}
		private void btnSet_Click(object sender, System.EventArgs e)
		{
			// The editors have changed the pages or items: the window is built again.
			if (badrchanged)
			{
				badrchanged=false;
				inifrmsetparam();
				dispParam();
			}
			frmsetparam.ShowDialog(this);
		}
		/// <summary>
		/// The calibration window is made on first use with the values read; setfrmadjust wires it once.
		/// </summary>
		private void btnAdj_Click(object sender, System.EventArgs e)
		{
			if (frmadjust==null)
			{
				frmadjust=new frmSetCalib();
				frmadjust.frmdata=frmdata;
				frmadjust.controller_type=cType;
				frmadjust.cLanguage=cLanguage;
				frmadjust.initfrmSetCalib();
				setfrmadjust();
				dispAdjustValue();
			}
			frmadjust.ShowDialog(this);
		}
		private void btnSetCom_Click(object sender, System.EventArgs e)
		{
			Meter.frmSetupCom frmsetupcom=new Meter.frmSetupCom();
			frmsetupcom.frmdata=frmdata;
			if (frmsetupcom.ShowDialog(this)==DialogResult.OK)
			{
				rsetupini();
			}
		}
		private void rbnCom_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbnCom.Checked)
			{
				gcLineType="COM";
			}
		}
		private void rbnModem_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbnModem.Checked)
			{
				gcLineType="MODEM";
			}
		}
		private void rbnNet_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbnNet.Checked)
			{
				gcLineType="NET";
			}
		}
		/// <summary>
		/// Another controller type: its data and parameter pages are loaded.
		/// </summary>
		private void cmbcontroller_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			cType=Convert.ToString(cmbcontroller.SelectedItem);
			frmdata.controller_type=cType;
			loadxmldata();
			inifrmsetparam();
		}
		private void nudID_ValueChanged(object sender, System.EventArgs e)
		{
			cID=nudID.Value.ToString();
			frmdata.cID=cID;
		}

		/// <summary>
		/// Read All: the setting and calibration ranges, at connect and from the parameter and
		/// calibration windows; doneWithSent then starts the monitor poll.
		/// </summary>
		private void readsetall()
		{
			resetsend("ReadAll");
			getalldata();
			startsend();
		}
		/// <summary>
		/// Stops the poll and empties the queue of either line before a batch of cReadType is queued.
		/// </summary>
		private void resetsend(string cReadType)
		{
			jktimer.Stop();
			alarmTimer.Stop();
			resettimer1();
			alSendData.Clear();
			sdArray=new string[256,4];
			gcReadType=cReadType;
		}
		/// <summary>
		/// Sends the queued batch on the line in use.
		/// </summary>
		private void startsend()
		{
			if (gcLineType.Equals("NET"))
			{
				sendtonet(this.client,0);
			}
			else
			{
				timer1.Start();
			}
		}
		/// <summary>
		/// Writes the comma-separated values at the hex address and reads them back.
		/// </summary>
		private void writeadr(string cAddress,string cLen,string cValue)
		{
			resetsend("Write");
			setsarray(cAddress,cLen,cValue);
			startsend();
		}
		private void writeonedata(Meter.parameter param)
		{
			writeadr(param.cAddress,param.cLen,Convert.ToString(param.iValue));
		}
		private void frmsetparam_wp(string cCode)
		{
			sendtab(frmsetparam.itemTabControl1.tabControl1,cCode,"SETUP");
		}
		private void sensorset(string cCode)
		{
			sendtab(frmadjust.itemTabSensor1.tabControl1,cCode,"");
		}
		/// <summary>
		/// The notebook's parameter rows whose kind starts with cJk (all, or those of the page or
		/// group cCode) go into htSenddata by address; they are written, then all ranges read back.
		/// </summary>
		private void sendtab(TabControl tabControl,string cCode,string cJk)
		{
			Meter.parameter param=null;
			resetsend("Write");
			htSenddata.Clear();
			iminsendadr=65535;
			imaxsendadr=0;
			foreach (TabPage tabPage in tabControl.TabPages)
			{
				foreach (Control control in tabPage.Controls)
				{
					param=control as Meter.parameter;
					if (param!=null&&(param.cJk+"").StartsWith(cJk)&&(cCode.Length==0||tabPage.Name.Equals("tabPage"+cCode)||cCode.Equals(param.cGroup)))
					{
						htSenddata[param.iAddress.ToString()]=param.iValue;
						iminsendadr=Math.Min(iminsendadr,param.iAddress);
						imaxsendadr=Math.Max(imaxsendadr,param.iAddress);
					}
				}
			}
			setsend_array();
			sendandreadalldata();
		}
		private void itemTabControl1_LineButtonClicked1(Meter.itemSetPsw parameter2)
		{
			setpsw1(parameter2.cAddress,parameter2.cLen,parameter2.cValue);
		}
		/// <summary>
		/// The date-time row's three registers.
		/// </summary>
		private void itemTabControl1_LineButtonClicked2(Meter.itemDatetime item)
		{
			writeadr(Convert.ToString(item.iAddress,16),"6",item.cValue);
		}
		/// <summary>
		/// The register test: nudTestLen bytes read from nudTestAdr, or nudTestData1 written there.
		/// </summary>
		private void btnTestRead_Click(object sender, System.EventArgs e)
		{
			ReadOneAdr(Convert.ToString(decimal.ToInt32(nudTestAdr.Value),16),Convert.ToString(nudTestLen.Value));
		}
		private void btnWrite_Click(object sender, System.EventArgs e)
		{
			writeadr(Convert.ToString(decimal.ToInt32(nudTestAdr.Value),16),"2",Convert.ToString(nudTestData1.Value));
		}
	}
}
