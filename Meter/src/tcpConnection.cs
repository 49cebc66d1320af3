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
	public class tcpConnection
	{
		public delegate void LineReceivedEventHandler(tcpConnection sender, string Data, byte[] buffer, int datanum);

		private static int READ_BUFFER_SIZE = 255;

		private byte[] readBuffer = new byte[255];

		private int iSocketType;

		private string strName;

		private short iRtuadr;

		private short iFc;

		private short iRadr;

		private short iRnum;

		private short iSentnum;

		private string strModle;

		private short iWhy;

		private bool bRjk;

		private bool bRset;

		private bool bRadj;

		private bool bWset;

		private bool bWadj;

		private bool bLined;

		private short iRnnumbers;

		private string cBtnName;

		private byte[,] sdArray;

		private short iSendAll;

		private short iSendNow;

		private string cIPAddress;

		private int iPort;

		private bool bserver;

		public TcpClient client;

		public Socket socketclient;

		public Thread oThread;

		public int giadrJks;

		public int giadrJkLen;

		public int giadrJks1;

		public int giadrJkLen1;

		public int giadrJks2;

		public int giadrJkLen2;

		public int giadrSets;

		public int giadrSetLen;

		public int giadrSets1;

		public int giadrSetLen1;

		public int giadrSets2;

		public int giadrSetLen2;

		public int giadrAdjs;

		public int giadrAdjLen;

		public int giadrAdjs1;

		public int giadrAdjLen1;

		public int giadrAdjs2;

		public int giadrAdjLen2;

		public ArrayList alSendData = new ArrayList();

		public string gcReadType;

		public int gierrors;

		private LineReceivedEventHandler el;

		/// <summary>
		/// Over a connected TcpClient; reading starts at once.
		/// </summary>
		public tcpConnection(TcpClient tcpclient)
		{
			this.client = tcpclient;
			this.iSocketType = 0;
			AsyncCallback callback = this.StreamReceiver;
			this.client.GetStream().BeginRead(this.readBuffer, 0, READ_BUFFER_SIZE, callback, null);
		}

		public void Close()
		{
			this.client.Close();
		}

		public string Name
		{
			get
			{
				string result = this.strName;
				return result;
			}
			set
			{
				this.strName = value;
			}
		}

		public string BtnName
		{
			get
			{
				string result = this.cBtnName;
				return result;
			}
			set
			{
				this.cBtnName = value;
			}
		}

		public short Fc
		{
			get
			{
				short result = this.iFc;
				return result;
			}
			set
			{
				this.iFc = value;
			}
		}

		public short Radr
		{
			get
			{
				short result = this.iRadr;
				return result;
			}
			set
			{
				this.iRadr = value;
			}
		}

		public short Rnum
		{
			get
			{
				short result = this.iRnum;
				return result;
			}
			set
			{
				this.iRnum = value;
			}
		}

		public short Rtuadr
		{
			get
			{
				short result = this.iRtuadr;
				return result;
			}
			set
			{
				this.iRtuadr = value;
			}
		}

		public short Sentnum
		{
			get
			{
				short result = this.iSentnum;
				return result;
			}
			set
			{
				this.iSentnum = value;
			}
		}

		public short Why
		{
			get
			{
				short result = this.iWhy;
				return result;
			}
			set
			{
				this.iWhy = value;
			}
		}

		public string Modle
		{
			get
			{
				string result = this.strModle;
				return result;
			}
			set
			{
				this.strModle = value;
			}
		}

		public bool Rjk
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = this.bRjk;
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.bRjk = value;
			}
		}

		public bool Rset
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = this.bRset;
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.bRset = value;
			}
		}

		public bool Radj
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = this.bRadj;
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.bRadj = value;
			}
		}

		public bool Wset
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = this.bWset;
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.bWset = value;
			}
		}

		public bool Wadj
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = this.bWadj;
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.bWadj = value;
			}
		}

		public short DataLength
		{
			get
			{
				short result = this.iSendAll;
				return result;
			}
			set
			{
				this.iSendAll = value;
			}
		}

		public short CurrentSend
		{
			get
			{
				short result = this.iSendNow;
				return result;
			}
			set
			{
				this.iSendNow = value;
			}
		}

		public byte[,] arySDArray
		{
			get
			{
				byte[,] result = this.sdArray;
				return result;
			}
			set
			{
				this.sdArray = value;
			}
		}

		public bool bOnLined
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = this.bLined;
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.bLined = value;
			}
		}

		public short iRconnectSum
		{
			get
			{
				short result = this.iRnnumbers;
				return result;
			}
			set
			{
				this.iRnnumbers = value;
			}
		}

		public short intSendNow
		{
			get
			{
				short result = this.iSendNow;
				return result;
			}
			set
			{
				this.iSendNow = value;
			}
		}

		public short intSendAll
		{
			get
			{
				short result = this.iSendAll;
				return result;
			}
			set
			{
				this.iSendAll = value;
			}
		}

		public string IPAddress
		{
			get
			{
				string result = this.cIPAddress;
				return result;
			}
			set
			{
				this.cIPAddress = value;
			}
		}

		public int Port
		{
			get
			{
				int result = this.iPort;
				return result;
			}
			set
			{
				this.iPort = value;
			}
		}

		public bool bServer
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = this.bserver;
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.bserver = value;
			}
		}

		public void SendData(string Data)
		{
			byte[] array = null;
			StreamWriter streamWriter = null;
			Encoding encoding = null;
			if (this.iSocketType == 0)
			{
				NetworkStream networkStream = this.client.GetStream();
				Monitor.Enter(networkStream);
				try
				{
					streamWriter = new StreamWriter(networkStream, Encoding.Default);
					streamWriter.Write(Data + "\r\n");
					streamWriter.Flush();
				}
				finally
				{
					Monitor.Exit(networkStream);
				}
			}
			else if (this.iSocketType == 1)
			{
				encoding = Encoding.UTF8;
				array = encoding.GetBytes(Data);
				this.socketclient.Send(array, 0, array.Length, SocketFlags.None);
			}
		}

		public void SendByteData(byte[] WritedBuffer, int datalen)
		{
			NetworkStream networkStream = null;
			if (this.iSocketType == 0)
			{
				networkStream = this.client.GetStream();
				Monitor.Enter(networkStream);
				try
				{
					networkStream.Write(WritedBuffer, 0, datalen);
					networkStream.Flush();
				}
				finally
				{
					Monitor.Exit(networkStream);
				}
			}
			else if (this.iSocketType == 1)
			{
				this.socketclient.Send(WritedBuffer, 0, datalen, SocketFlags.None);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Sendingdata(sendingdata senddata)
		{
			NetworkStream networkStream = null;
			byte[] data = senddata.Data;
			int count = senddata.Count;
			// The request fields are cached as short values so that reply handling can match
			// against them. Register addresses above 32767 come back negative when read as short.
			this.iRtuadr = (short)senddata.Rtuadr;
			this.iFc = (short)senddata.Fc;
			this.iRadr = (short)senddata.Radr;
			this.iRnum = (short)senddata.Rnum;
			this.iWhy = (short)senddata.Why;
			bool result;
			if (this.iSocketType == 0)
			{
				// The Monitor is taken on the stream object so that concurrent writers and the
				// receive callbacks do not interleave. It is let go even if Write throws.
				networkStream = this.client.GetStream();
				Monitor.Enter(networkStream);
				try
				{
					networkStream.Write(data, 0, count);
					networkStream.Flush();
				}
				finally
				{
					Monitor.Exit(networkStream);
				}
			}
			else if (this.iSocketType == 1)
			{
				try
				{
					this.socketclient.Send(data, 0, count, SocketFlags.None);
				}
				catch (Exception)
				{
					// Only the raw-socket path reports failure. The TcpClient path lets any
					// exception propagate.
					result = false;
					return result;
				}
			}
			result = true;
			return result;
		}

		public void SendCallback(IAsyncResult ar)
		{
			string text = null;
			string text2 = null;
			MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;
			try
			{
				int num = this.socketclient.EndSend(ar);
			}
			catch (Exception ex)
			{
				// Error details are shown only when this marker file exists, so field runs stay
				// silent.
				if (File.Exists("C:\\torvato"))
				{
					text = ex.Message + "\r\n  " + ex.InnerException + "\r\n  " + ex.TargetSite + "\r\n  " + ex.StackTrace;
					DateTime now = DateTime.Now;
					DateTime dateTime = now;
					text = text + "\r\n    __Time:" + Convert.ToString(dateTime);
					text2 = ex.Source;
					messageBoxButtons = MessageBoxButtons.OK;
					text = this.strName + "\r\n" + text;
					DialogResult dialogResult = MessageBox.Show(text, text2, messageBoxButtons);
				}
			}
		}

		private void asyread()
		{
			while (true)
			{
				string data = null;
				int num = this.socketclient.Receive(this.readBuffer);
				if (num > 0)
				{
					// num - 1 drops the last received byte from the text; raw consumers get the
					// full buffer and count. This loop runs until the peer closes, so it must run
					// on its own thread.
					data = Encoding.ASCII.GetString(this.readBuffer, 0, num - 1);
					if (this.el != null)
					{
						this.el(this, data, this.readBuffer, num);
					}
				}
				else
				{
					return;
				}
			}
		}

		public void StreamReceiver(IAsyncResult ar)
		{
			string text = null;
			string text2 = null;
			string text3 = null;
			try
			{
				NetworkStream networkStream = this.client.GetStream();
				Monitor.Enter(networkStream);
				int num;
				try
				{
					// EndRead returns 0 when the peer closes. The handler still runs with an empty
					// string and a zero count, and reading then stops.
					num = networkStream.EndRead(ar);
				}
				finally
				{
					Monitor.Exit(networkStream);
				}
				if (num > 0)
				{
					text3 = Encoding.Default.GetString(this.readBuffer, 0, num - 1);
				}
				else
				{
					text3 = Encoding.Default.GetString(this.readBuffer, 0, 0);
				}
				if (this.el != null)
				{
					// The handler gets the shared readBuffer, which is overwritten by the next
					// read. Any bytes it needs must be copied before it returns.
					this.el(this, text3, this.readBuffer, num);
				}
				if (num > 0)
				{
					Monitor.Enter(networkStream);
					try
					{
						AsyncCallback callback = this.StreamReceiver;
						networkStream.BeginRead(this.readBuffer, 0, READ_BUFFER_SIZE, callback, null);
					}
					finally
					{
						Monitor.Exit(networkStream);
					}
				}
			}
			catch (Exception ex2)
			{
				// An error ends reading, as the peer's close does.
				if (File.Exists("C:\\torvato"))
				{
					text = ex2.Message + "\r\n  " + ex2.InnerException + "\r\n  " + ex2.TargetSite + "\r\n  " + ex2.StackTrace;
					DateTime now = DateTime.Now;
					DateTime dateTime = now;
					text = text + "\r\n    __Time:" + Convert.ToString(dateTime);
					text2 = ex2.Source;
					text = this.strName + "\r\n" + text;
					DialogResult dialogResult = MessageBox.Show(text, text2, MessageBoxButtons.OK);
				}
			}
		}

		public void StreamReceiver1(IAsyncResult ar)
		{
			string text = null;
			string text2 = null;
			string text3 = null;
			int num = default(int);
			text3 = string.Empty;
			try
			{
				num = this.socketclient.EndReceive(ar);
				if (num > 0)
				{
					text3 = Encoding.ASCII.GetString(this.readBuffer, 0, num - 1);
					if (this.el != null)
					{
						this.el(this, text3, this.readBuffer, num);
					}
				}
				else
				{
					text3 = Encoding.Default.GetString(this.readBuffer, 0, 0);
				}
				// Once the peer has closed (0 bytes) reading stops, and so it does on an error.
				if (num > 0)
				{
					AsyncCallback callback = this.StreamReceiver1;
					this.socketclient.BeginReceive(this.readBuffer, 0, READ_BUFFER_SIZE, SocketFlags.None, callback, this.socketclient);
				}
			}
			catch (Exception ex2)
			{
				if (File.Exists("C:\\torvato"))
				{
					text = ex2.Message + "\r\n  " + ex2.InnerException + "\r\n  " + ex2.TargetSite + "\r\n  " + ex2.StackTrace;
					DateTime now = DateTime.Now;
					DateTime dateTime = now;
					text = text + "\r\n    __Time:" + Convert.ToString(dateTime);
					text2 = ex2.Source;
					text = this.strName + "\r\n" + text;
					DialogResult dialogResult = MessageBox.Show(text, text2, MessageBoxButtons.OK);
				}
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool pointisalive()
		{
			byte[] buffer = null;
			bool result = true;
			NetworkStream networkStream = null;
			bool result2;
			try
			{
				networkStream = this.client.GetStream();
				Monitor.Enter(networkStream);
				try
				{
					byte[] array = new byte[1];
					array.Initialize();
					buffer = array;
					buffer[0] = 0;
					// This probe writes one zero byte to the meter. It only detects a broken stream
					// on the local write, not whether the peer actually received it.
					networkStream.Write(buffer, 0, 1);
				}
				finally
				{
					Monitor.Exit(networkStream);
				}
			}
			catch (Exception)
			{
				result = false;
			}
			result2 = result;
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool userisconnect()
		{
			StreamWriter streamWriter = null;
			bool result = true;
			string text = "TEST|ONLINE";
			bool result2;
			try
			{
				NetworkStream networkStream = this.client.GetStream();
				Monitor.Enter(networkStream);
				try
				{
					streamWriter = new StreamWriter(networkStream, Encoding.Default);
					streamWriter.Write(text + "\r\n");
					streamWriter.Flush();
				}
				finally
				{
					Monitor.Exit(networkStream);
				}
			}
			catch (Exception)
			{
				result = false;
			}
			result2 = result;
			return result2;
		}

		public event LineReceivedEventHandler LineReceived
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.el = (LineReceivedEventHandler)Delegate.Combine(this.el, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.el = (LineReceivedEventHandler)Delegate.Remove(this.el, value);
			}
		}
	}
}
