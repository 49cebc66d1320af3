using System;
using System.Data;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

namespace elvalia
{
	public partial class Form1
	{
		/// <summary>
		/// Toggles the line. The serial port opens from setup.ini's settings; a modem then dials and
		/// polling waits for its CONNECT (comreceive). The network line connects to the address and
		/// asks the controller's number first (askRtuNo).
		/// </summary>
		private void btnLine_Click(object sender, System.EventArgs e)
		{
			if (Module.bline)
			{
				jktimer.Stop();
				timer1.Stop();
				alarmTimer.Stop();
				Module.bline=false;
				frmdata.saverecdata();
				if (gcLineType.Equals("MODEM"))
				{
					gcModemrece=null;
					axMSComm1.Output=Encoding.ASCII.GetBytes(gcPreHangup);
					axMSComm1.Output=Encoding.ASCII.GetBytes(gcSufHangup+"\r");
				}
				if (gcLineType.Equals("NET"))
				{
					client.Close();
				}
				else
				{
					axMSComm1.PortOpen=false;
				}
				noline();
			}
			else if (gcLineType.Equals("NET"))
			{
				// The address is "ip:port" in txtPhoneNumber.
				if (!frmdata.TryParse(txtPhoneNumber.Text))
				{
					connectfail();
					return;
				}
				try
				{
					clientController=new TcpClient(frmdata.gcIp,frmdata.giPort);
				}
				catch(System.Exception ex)
				{
					dispexception(ex);
					connectfail();
					return;
				}
				client=new Meter.tcpConnection(clientController);
				client.LineReceived+=new Meter.tcpConnection.LineReceivedEventHandler(this.client_LineReceived);
				Module.bline=true;
				lineorplay();
				jktimer.Interval=Convert.ToDouble(gdMonitorTime)*1000;
				askRtuNo(client);
			}
			else
			{
				axMSComm1.CommPort=intComPort;
				axMSComm1.Settings=cSetting;
				axMSComm1.RThreshold=1;
				axMSComm1.InputLen=0;
				axMSComm1.PortOpen=true;
				if (!axMSComm1.PortOpen)
				{
					connectfail();
					return;
				}
				axMSComm1.CheckReceThread();
				Module.bline=true;
				lineorplay();
				jktimer.Interval=Convert.ToDouble(gdMonitorTime)*1000;
				if (gcLineType.Equals("MODEM"))
				{
					// AT command lines end with a carriage return.
					gcModemrece="";
					axMSComm1.Output=Encoding.ASCII.GetBytes(gcOriginate+"\r");
					axMSComm1.Output=Encoding.ASCII.GetBytes(gcPreDial+txtPhoneNumber.Text+gcSufDial+"\r");
				}
				else
				{
					readsetall();
				}
			}
		}
		private void connectfail()
		{
			txtStaus.Text=cLanguage.Equals("English")?"Connection failed":cLanguage.Equals("Big5")?"聯機失敗":"联机失败";
			Module.bline=false;
			jktimer.Stop();
			noline();
		}
		private void jktimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			resetsend("Monitor");
			if (gcLineType.Equals("NET"))
			{
				getjkadr();
			}
			else
			{
				getjkadr1();
			}
			startsend();
		}
		/// <summary>
		/// Sends alSendData[i]; its reply steps the queue (netreceive).
		/// </summary>
		private void sendtonet(Meter.tcpConnection sender,int i)
		{
			try
			{
				sender.CurrentSend=(short)i;
				sender.Sendingdata((Meter.sendingdata)alSendData[i]);
			}
			catch(System.Exception ex)
			{
				dispexception(ex);
				connectfail();
			}
		}
		/// <summary>
		/// Runs on the reading thread, whose buffer the next read overwrites: a copy goes to the
		/// UI thread.
		/// </summary>
		private void client_LineReceived(Meter.tcpConnection sender,string Data,byte[] buffer,int datanum)
		{
			byte[] bdata=new byte[Math.Max(datanum,0)];
			Array.Copy(buffer,bdata,bdata.Length);
			this.BeginInvoke(new Meter.tcpConnection.LineReceivedEventHandler(this.netreceive),new object[]{sender,Data,bdata,datanum});
		}
		/// <summary>
		/// A zero-length reply is the controller's close. The reply to askRtuNo (Why 200) starts
		/// askAllData; any other is stored and the next request goes out, and the end of the queue
		/// shows the data and restarts the monitor poll.
		/// </summary>
		private void netreceive(Meter.tcpConnection sender,string Data,byte[] buffer,int datanum)
		{
			if (datanum<=0)
			{
				sender.Close();
				connectfail();
			}
			else if (sender.Why==200)
			{
				sender.bOnLined=true;
				askAllData(sender);
			}
			else
			{
				saverecedata(sender,buffer,datanum);
				if (sender.CurrentSend+1<alSendData.Count)
				{
					sendtonet(sender,sender.CurrentSend+1);
				}
				else
				{
					// The end of ReadOneAdr's read (Why 209) lets setonedata write; the window keeps
					// the value typed for it.
					if (sender.Why==209)
					{
						frmdata.breadok="true";
					}
					else
					{
						refreshdata();
					}
					jktimer.Start();
				}
			}
		}
		private void timer1_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			sendarray();
		}
		private void resettimer1()
		{
			giSum=0;
			giNowsend=0;
			giSent=0;
			Module.rstat=0;
			// The rest of a reply to a request sent before is not taken for the next request's.
			breceive1=null;
			timer1.Interval=giRt;
		}
		private void sendCurrentData()
		{
			Module.rstat=0;
			giSent=giSent+1;
			senddata(sdArray[giNowsend,0],sdArray[giNowsend,1],sdArray[giNowsend,2],sdArray[giNowsend,3]);
		}
		private void doneWithSent()
		{
			timer1.Stop();
			if (gcReadType.Equals("Monitor"))
			{
				refreshdata();
			}
			else if (gcReadType.Equals("ReadOneAdr"))
			{
				testdisp();
				frmdata.breadok="true";
			}
			else
			{
				getdata();
				setup_disp();
				adj_disp();
			}
			if (Module.bline)
			{
				jktimer.Start();
			}
		}
		/// <summary>
		/// One request from the queue's hex strings. RTU: station, function, address, register
		/// count, [byte count, data,] CRC. ASCII: ':' station function address byte-count [data]
		/// CR LF in upper-case hex. Write data is comma-separated decimal, a register each.
		/// </summary>
		private void senddata(string cRW,string cAdr,string cLen,string cCommand)
		{
			int index;
			int ivalue;
			byte[] bdata=null;
			string cFrame=null;
			int iStation=Math.Min(247,Convert.ToInt32(cID));
			int iadr=Convert.ToInt32(cAdr,16);
			int iCount=(Convert.ToInt32(cLen,16)+1)/2;
			string[] sValues=cCommand.Split(',');
			bool bWrite=cRW.Equals(cWRITE);
			// The reply is collected afresh for each request; an RTU reply is stored from gcAddress.
			gcAddress=cAdr;
			breceive1=new byte[READ_BUFFER_SIZE];
			receive1_point_now=0;
			if (gcModBusType.Equals("ASCII"))
			{
				cFrame=":"+iStation.ToString("X2")+cRW+iadr.ToString("X4")+(iCount*2).ToString("X2");
				if (bWrite)
				{
					for (int i=0;i<iCount;i++)
					{
						cFrame=cFrame+(Convert.ToInt32(sValues[i])&0xFFFF).ToString("X4");
					}
				}
				bdata=Encoding.ASCII.GetBytes(cFrame+"\r\n");
			}
			else
			{
				bdata=new byte[bWrite?iCount*2+9:8];
				bdata[0]=(byte)iStation;
				bdata[1]=Convert.ToByte(cRW,16);
				bdata[2]=(byte)(iadr>>8);
				bdata[3]=(byte)iadr;
				bdata[4]=(byte)(iCount>>8);
				bdata[5]=(byte)iCount;
				if (bWrite)
				{
					bdata[6]=(byte)(iCount*2);
					for (int i=0;i<iCount;i++)
					{
						ivalue=Convert.ToInt32(sValues[i]);
						bdata[i*2+7]=(byte)(ivalue>>8);
						bdata[i*2+8]=(byte)ivalue;
					}
				}
				uchCRCHi=0xFF;
				uchCRCLo=0xFF;
				for (int i=0;i<bdata.Length-2;i++)
				{
					index=uchCRCHi^bdata[i];
					uchCRCHi=(byte)(uchCRCLo^auchCRCHi[index]);
					uchCRCLo=auchCRCLo[index];
				}
				bdata[bdata.Length-2]=uchCRCHi;
				bdata[bdata.Length-1]=uchCRCLo;
			}
			axMSComm1.Output=bdata;
		}
		/// <summary>
		/// Runs on the port's waiting thread, so the bytes are taken in on the UI thread.
		/// </summary>
		private void axMSComm1_OnComm(object sender, System.EventArgs e)
		{
			if (axMSComm1.CommEvent==2)
			{
				this.BeginInvoke(new MethodInvoker(this.comreceive));
			}
		}
		/// <summary>
		/// While a modem dials, its answers collect in gcModemrece until CONNECT. Otherwise bytes
		/// collect in breceive1 until the reply is whole: up to LF in ASCII; in RTU 5 bytes plus
		/// the byte count for a read, 8 for a write.
		/// </summary>
		private void comreceive()
		{
			byte[] bInput=(byte[])axMSComm1.Input;
			if (gcModemrece!=null)
			{
				gcModemrece=gcModemrece+Encoding.ASCII.GetString(bInput);
				if (gcModemrece.IndexOf("CONNECT")>=0)
				{
					gcModemrece=null;
					readsetall();
				}
			}
			else if (breceive1!=null)
			{
				for (int i=0;i<bInput.Length&&receive1_point_now<READ_BUFFER_SIZE;i++)
				{
					breceive1[receive1_point_now]=bInput[i];
					receive1_point_now=receive1_point_now+1;
				}
				if (gcModBusType.Equals("ASCII"))
				{
					if (receive1_point_now>0&&breceive1[receive1_point_now-1]==10)
					{
						receive1_point_now=0;
						breceive=breceive1;
						rece_read_asc();
					}
				}
				else if (receive1_point_now>=5&&receive1_point_now>=(breceive1[1]==3?breceive1[2]+5:8))
				{
					receive1_point_now=0;
					rece_read_rtu();
				}
			}
		}
		/// <summary>
		/// An RTU read reply goes into readdata as saverecedata stores one: a row per register,
		/// keyed by its address in lower-case hex.
		/// </summary>
		private void rece_read_rtu()
		{
			DataRow rw=null;
			int iadr;
			if (breceive1[1]==3)
			{
				for (int i=0;i<breceive1[2]/2;i++)
				{
					iadr=Convert.ToInt32(gcAddress,16)+i;
					rw=frmdata.dssys.readdata.Rows.Find(Convert.ToString(iadr,16));
					if (rw==null)
					{
						rw=frmdata.dssys.readdata.NewRow();
						rw["addr"]=Convert.ToString(iadr,16);
						frmdata.dssys.readdata.Rows.Add(rw);
					}
					rw["dalen"]=2;
					rw["rdata"]=Convert.ToString(breceive1[i*2+3]*256+breceive1[i*2+4]);
					rw["r0"]=breceive1[i*2+3];
					rw["r1"]=breceive1[i*2+4];
				}
				frmdata.dssys.readdata.AcceptChanges();
				recadd(Convert.ToInt32(gcAddress,16),breceive1[2],breceive1,3);
			}
			Module.rstat=0x88;
		}
		/// <summary>
		/// A mode button writes its dtLamp row's iButtonCode to iButtonAdress.
		/// </summary>
		private void btncommand(string cCode)
		{
			DataRow rw=frmdata.dssys.dtLamp.Rows.Find(new object[]{cType,cCode});
			if (Module.bline&&rw!=null)
			{
				jktimer.Stop();
				alarmTimer.Stop();
				resettimer1();
				alSendData.Clear();
				sdArray=new string[10,4];
				gcReadType="Command";
				setsarray1(Convert.ToString(Convert.ToInt32(rw["iButtonAdress"]),16),"2",Convert.ToString(rw["iButtonCode"]));
				if (gcLineType.Equals("NET"))
				{
					sendtonet(this.client,0);
				}
				else
				{
					timer1.Start();
				}
			}
		}
	}
}
