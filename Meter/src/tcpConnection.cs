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
	public class readrecdata
	{
		public dsSys dsSys1;

		private string lcDateTime;

		private int liAddress;

		private int liLen;

		private byte[] breceive;

		public string cDateTime
		{
			get
			{
				string result = this.lcDateTime;
				return result;
			}
			set
			{
				this.lcDateTime = value;
			}
		}

		public int iAddress
		{
			get
			{
				int result = this.liAddress;
				return result;
			}
			set
			{
				this.liAddress = value;
			}
		}

		public int iLen
		{
			get
			{
				int result = this.liLen;
				return result;
			}
			set
			{
				this.liLen = value;
			}
		}

		public byte[] bReceive
		{
			get
			{
				byte[] result = this.breceive;
				return result;
			}
			set
			{
				this.breceive = value;
			}
		}

		public readrecdata(byte[] bdata1, byte[] bdata2)
		{
			// Only a 10-byte header is parsed. With any other length every field stays at its
			// default, and readdata would then fail on a null breceive if liLen is above 1.
			if (bdata1.Length == 10)
			{
				// Seven header bytes are shown as two-digit decimal fields in the form "AABB-CC-DD
				// EE:FF:GG". For example, {20,24,1,5,9,3,7} gives "2024-01-05 09:03:07".
				string text = bdata1[0].ToString().PadLeft(2, '0');
				text = text + bdata1[1].ToString().PadLeft(2, '0') + "-";
				text = text + bdata1[2].ToString().PadLeft(2, '0') + "-";
				text = text + bdata1[3].ToString().PadLeft(2, '0');
				text = text + " " + bdata1[4].ToString().PadLeft(2, '0') + ":";
				this.lcDateTime = text + bdata1[5].ToString().PadLeft(2, '0') + ":" + bdata1[6].ToString().PadLeft(2, '0');
				// The start register is stored big-endian in bytes 7 and 8, and byte 9 is the
				// reply length in bytes, not registers.
				this.liAddress = bdata1[7] * 256 + bdata1[8];
				this.liLen = bdata1[9];
				this.breceive = bdata2;
			}
		}

		public readrecdata()
		{
		}

		/// <summary>
		/// Writes each received 16-bit register into the readdata table, one row per register. Rows
		/// are keyed by the register address in lowercase hex with no padding, so 0x1A becomes
		/// "1a". An existing row is overwritten and a missing row is added.
		/// </summary>
		public void readdata()
		{
			DataRow dataRow = null;
			// liLen counts bytes, so an odd length drops its last byte. breceive must hold at
			// least liLen bytes.
			for (int num2 = 0; num2 < this.liLen / 2; num2++)
			{
				int num3 = this.liAddress + num2;
				DataRow dataRow3 = this.dsSys1.readdata.Rows.Find(Convert.ToString(num3, 16));
				if (dataRow3 != null)
				{
					int num4 = 2;
					dataRow3["dalen"] = num4;
					// rdata holds the unsigned big-endian value as a decimal string. For example,
					// bytes 0x01, 0x02 give "258", while r0 and r1 keep the raw bytes.
					dataRow3["rdata"] = Convert.ToString(this.breceive[num2 * 2] * 256 + this.breceive[num2 * 2 + 1]);
					dataRow3["r0"] = this.breceive[num2 * 2];
					dataRow3["r1"] = this.breceive[num2 * 2 + 1];
				}
				else
				{
					dataRow = this.dsSys1.readdata.NewRow();
					dataRow["addr"] = Convert.ToString(num3, 16);
					int num5 = 2;
					dataRow["dalen"] = num5;
					dataRow["rdata"] = Convert.ToString(this.breceive[num2 * 2] * 256 + this.breceive[num2 * 2 + 1]);
					dataRow["r0"] = this.breceive[num2 * 2];
					dataRow["r1"] = this.breceive[num2 * 2 + 1];
					this.dsSys1.readdata.Rows.Add(dataRow);
				}
			}
			// Accepting the changes marks these rows as unchanged, so later change tracking does
			// not see values that came from the meter.
			this.dsSys1.readdata.AcceptChanges();
		}
	}
	public class recArray : CollectionBase
	{
		public dsSys dsSys1;

		public readrecdata this[int index]
		{
			get
			{
				readrecdata result = (readrecdata)base.List[index];
				return result;
			}
			set
			{
				base.List[index] = value;
			}
		}

		public int Add(readrecdata value)
		{
			int result = base.List.Add(value);
			return result;
		}

		public int IndexOf(readrecdata value)
		{
			int result = base.List.IndexOf(value);
			return result;
		}

		public void Insert(int index, readrecdata value)
		{
			base.List.Insert(index, value);
		}

		public void Remove(readrecdata value)
		{
			base.List.Remove(value);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Contains(readrecdata value)
		{
			bool result = base.List.Contains(value);
			return result;
		}

		protected override void OnInsert(int index, object value)
		{
		}

		protected override void OnRemove(int index, object value)
		{
		}

		protected override void OnSet(int index, object oldValue, object newValue)
		{
		}

		protected override void OnValidate(object value)
		{
		}

		/// <summary>
		/// The shared dsSys1 is handed to each new record. It must be set on the collection before
		/// AddData is called, or readdata on the record will fail.
		/// </summary>
		public void AddData(byte[] bdata1, byte[] bdata2)
		{
			readrecdata readrecdata = new readrecdata(bdata1, bdata2);
			readrecdata.dsSys1 = this.dsSys1;
			base.List.Add(readrecdata);
		}
	}
	public class sendingdata
	{
		public frmData frmdata;

		private byte[] sddata;

		private int iRtuadr;

		private int iFc;

		private int iRadr;

		private int iRnum;

		private int icount;

		private int iWhy;

		public int Rtuadr
		{
			get
			{
				int result = this.iRtuadr;
				return result;
			}
			set
			{
				this.iRtuadr = value;
			}
		}

		public int Fc
		{
			get
			{
				int result = this.iFc;
				return result;
			}
			set
			{
				this.iFc = value;
			}
		}

		public int Radr
		{
			get
			{
				int result = this.iRadr;
				return result;
			}
			set
			{
				this.iRadr = value;
			}
		}

		public int Rnum
		{
			get
			{
				int result = this.iRnum;
				return result;
			}
			set
			{
				this.iRnum = value;
			}
		}

		public byte[] Data
		{
			get
			{
				byte[] result = this.sddata;
				return result;
			}
		}

		public int Count
		{
			get
			{
				int result = this.icount;
				return result;
			}
		}

		public int Why
		{
			get
			{
				int result = this.iWhy;
				return result;
			}
			set
			{
				this.iWhy = value;
			}
		}

		/// <summary>
		/// Builds a function 16 write frame for irnum registers starting at iradr, with sdata
		/// holding the register values high byte first.
		/// </summary>
		public sendingdata(int irtuadr, int iradr, int irnum, byte[] sdata)
		{
			byte b = 255;
			byte b2 = 255;
			this.iRtuadr = irtuadr;
			this.iRadr = iradr;
			this.iRnum = irnum;
			this.frmdata = new frmData();
			int num = sdata.Length;
			// Frame size is the payload plus 9 bytes: address, function, two register-address
			// bytes, two count bytes, a byte-count byte and two CRC bytes. A 4-byte payload gives
			// a 13-byte frame.
			this.icount = num + 9;
			byte[] array = new byte[this.icount];
			array.Initialize();
			this.sddata = array;
			this.iFc = 16;
			this.sddata[0] = (byte)this.iRtuadr;
			this.sddata[1] = (byte)this.iFc;
			// Register address and count go high byte first. Only the low 16 bits are used, so
			// 0x1234 becomes 0x12, 0x34.
			this.sddata[2] = (byte)((this.iRadr & 65280) / 256);
			this.sddata[3] = (byte)(this.iRadr & 255);
			this.sddata[4] = (byte)((this.iRnum & 65280) / 256);
			this.sddata[5] = (byte)(this.iRnum & 255);
			// The byte count is cast to byte, so a payload of 256 bytes or more wraps here while
			// the frame still holds every byte.
			this.sddata[6] = (byte)num;
			// Payload bytes are copied as given, so each register goes out high byte first. An odd
			// trailing byte is never copied and stays zero.
			for (int i = 0; i < num / 2; i++)
			{
				this.sddata[i * 2 + 7] = sdata[i * 2];
				this.sddata[i * 2 + 8] = sdata[i * 2 + 1];
			}
			// CRC runs over every byte except the last two, which then take the checksum; the
			// checksum must be computed after all header and payload bytes are set.
			int num4 = this.icount - 3;
			for (int j = 0; j <= num4; j++)
			{
				// Table-driven CRC: each byte is XORed into the running high byte to pick a table
				// index, and the two table lookups shift the register along. Both start at 0xFF.
				int num5 = (int)(b ^ this.sddata[j]);
				b = (byte)(b2 ^ (int)frmData.auchCRCHi[num5]);
				b2 = frmData.auchCRCLo[num5];
			}
			// The byte held in b goes out first, then b2; the receiver checks the CRC in this same
			// order.
			this.sddata[this.icount - 2] = b;
			this.sddata[this.icount - 1] = b2;
		}

		/// <summary>
		/// Builds a fixed 8-byte function 3 read request: address, function, start register,
		/// register count, then the CRC.
		/// </summary>
		public sendingdata(int irtuadr, int iradr, int irnum)
		{
			this.iRtuadr = irtuadr;
			this.iFc = 3;
			this.iRadr = iradr;
			this.iRnum = irnum;
			this.frmdata = new frmData();
			this.icount = 8;
			byte[] array = new byte[this.icount];
			array.Initialize();
			this.sddata = array;
			byte b = 255;
			byte b2 = 255;
			this.sddata[0] = (byte)this.iRtuadr;
			this.sddata[1] = (byte)this.iFc;
			this.sddata[2] = (byte)((this.iRadr & 65280) / 256);
			this.sddata[3] = (byte)(this.iRadr & 255);
			this.sddata[4] = (byte)((this.iRnum & 65280) / 256);
			this.sddata[5] = (byte)(this.iRnum & 255);
			int num = this.icount - 3;
			for (int i = 0; i <= num; i++)
			{
				int num2 = (int)(b ^ this.sddata[i]);
				b = (byte)(b2 ^ (int)frmData.auchCRCHi[num2]);
				b2 = frmData.auchCRCLo[num2];
			}
			this.sddata[this.icount - 2] = b;
			this.sddata[this.icount - 1] = b2;
		}
	}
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
	public class Wave : Panel
	{
		private Container components;

		private string cValue;

		private int iVl;

		private int iVh;

		private decimal dAlarmMax;

		private decimal dAlarmMin;

		private decimal dpAlarmMax;

		private decimal dpAlarmMin;

		private bool bHighlight;

		private int xwidth;

		private int yheight;

		private Graphics g;

		public string Value
		{
			get
			{
				string result = this.cValue;
				return result;
			}
			set
			{
				this.cValue = value;
			}
		}

		public int VL
		{
			get
			{
				int result = this.iVl;
				return result;
			}
			set
			{
				this.iVl = value;
			}
		}

		public int VH
		{
			get
			{
				int result = this.iVh;
				return result;
			}
			set
			{
				this.iVh = value;
			}
		}

		public decimal AlarmMax
		{
			get
			{
				decimal result = this.dAlarmMax;
				return result;
			}
			set
			{
				this.dAlarmMax = value;
			}
		}

		public decimal AlarmMin
		{
			get
			{
				decimal result = this.dAlarmMin;
				return result;
			}
			set
			{
				this.dAlarmMin = value;
			}
		}

		public decimal pAlarmMax
		{
			get
			{
				decimal result = this.dpAlarmMax;
				return result;
			}
			set
			{
				this.dpAlarmMax = value;
			}
		}

		public decimal pAlarmMin
		{
			get
			{
				decimal result = this.dpAlarmMin;
				return result;
			}
			set
			{
				this.dpAlarmMin = value;
			}
		}

		public bool Highlight
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = this.bHighlight;
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.bHighlight = value;
			}
		}

		public Wave()
		{
			this.InitializeComponent();
			// Double-buffered user painting avoids flicker when the grid is redrawn on each resize
			// or invalidate.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			this.UpdateStyles();
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			this.g = e.Graphics;
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			this.g = e.Graphics;
			base.OnPaintBackground(e);
			// A zero-size panel is skipped so that no grid lines are drawn at degenerate
			// coordinates.
			if (this.Width > 0 && this.Height > 0)
			{
				this.waveBackgroundpaint();
			}
		}

		private void waveBackgroundpaint()
		{
			Color color2 = default(Color);
			Pen pen = null;
			Pen pen2 = null;
			int num = 0;
			int num2 = 0;
			Color color = Color.LimeGreen;
			pen = new Pen(color, 1f);
			Color black = Color.Black;
			pen2 = new Pen(black, 1f);
			// Highlight changes the grid colour to silver. The green pen created above is then
			// disposed unused.
			if (this.bHighlight)
			{
				pen.Dispose();
				color2 = Color.Silver;
				pen = new Pen(color2, 1f);
			}
			this.xwidth = this.Width;
			this.yheight = this.Height;
			color2 = Color.Black;
			SolidBrush brush = new SolidBrush(color2);
			this.g.FillRectangle(brush, num, num2, this.xwidth, this.yheight);
			brush.Dispose();
			this.g.DrawRectangle(pen2, num, num2, this.xwidth, this.yheight);
			// Vertical lines split the width into 20 columns and horizontal lines split the height
			// into 6 rows, using integer division. For a width of 400, the lines fall every 20
			// pixels.
			this.g.DrawLine(pen, num + this.xwidth / 20, num2, num + this.xwidth / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 2 / 20, num2, num + this.xwidth * 2 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 3 / 20, num2, num + this.xwidth * 3 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 4 / 20, num2, num + this.xwidth * 4 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 5 / 20, num2, num + this.xwidth * 5 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 6 / 20, num2, num + this.xwidth * 6 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 7 / 20, num2, num + this.xwidth * 7 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 8 / 20, num2, num + this.xwidth * 8 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 9 / 20, num2, num + this.xwidth * 9 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 10 / 20, num2, num + this.xwidth * 10 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 11 / 20, num2, num + this.xwidth * 11 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 12 / 20, num2, num + this.xwidth * 12 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 13 / 20, num2, num + this.xwidth * 13 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 14 / 20, num2, num + this.xwidth * 14 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 15 / 20, num2, num + this.xwidth * 15 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 16 / 20, num2, num + this.xwidth * 16 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 17 / 20, num2, num + this.xwidth * 17 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 18 / 20, num2, num + this.xwidth * 18 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num + this.xwidth * 19 / 20, num2, num + this.xwidth * 19 / 20, num2 + this.yheight);
			this.g.DrawLine(pen, num, num2 + this.yheight / 6, num + this.xwidth, num2 + this.yheight / 6);
			this.g.DrawLine(pen, num, num2 + this.yheight * 2 / 6, num + this.xwidth, num2 + this.yheight * 2 / 6);
			this.g.DrawLine(pen, num, num2 + this.yheight * 3 / 6, num + this.xwidth, num2 + this.yheight * 3 / 6);
			this.g.DrawLine(pen, num, num2 + this.yheight * 4 / 6, num + this.xwidth, num2 + this.yheight * 4 / 6);
			this.g.DrawLine(pen, num, num2 + this.yheight * 5 / 6, num + this.xwidth, num2 + this.yheight * 5 / 6);
			pen.Dispose();
			pen2.Dispose();
		}
	}
	public interface gbBase
	{
		string controller_type
		{
			set;
		}

		string cMeterId
		{
			get;
			set;
		}

		string cMeterType
		{
			get;
		}

		bool Highlight
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		string cLanguage
		{
			set;
		}

		void readdata();
	}
}
