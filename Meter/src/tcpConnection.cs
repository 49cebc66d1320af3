/*
 * Wraps one connection to a meter and holds both the state of the last request and the receive
 * loop. The constructor starts an asynchronous read on the TcpClient stream. StreamReceiver
 * handles each completed read, passes the bytes to LineReceived handlers, and starts the next read
 * until the peer closes or an error occurs. SendData sends text with CRLF, SendByteData sends raw
 * bytes, and Sendingdata also records the request fields for reply matching. Stream writes,
 * EndRead and BeginRead all lock the NetworkStream; the socketclient paths take no lock.
 */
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
		/// <summary>
		/// Data is the received bytes as text, buffer is the shared read buffer, and datanum is the
		/// byte count. A datanum of 0 means the peer closed.
		/// </summary>
		public delegate void LineReceivedEventHandler(tcpConnection sender, string Data, byte[] buffer, int datanum);

		/// <summary>
		/// A single read takes at most 255 bytes, so a longer reply reaches handlers over several
		/// calls.
		/// </summary>
		private static int READ_BUFFER_SIZE = 255;

		private byte[] readBuffer = new byte[READ_BUFFER_SIZE];

		/// <summary>
		/// Selects the transport for sends: 0 uses client and its stream, 1 uses socketclient. The
		/// constructor sets 0.
		/// </summary>
		private int iSocketType;

		/// <summary>
		/// Put at the top of diagnostic messages, so a shown error names the connection it came
		/// from.
		/// </summary>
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

		/// <summary>
		/// DataLength and intSendAll share this field, and CurrentSend and intSendNow share
		/// iSendNow, so both names in each pair read and write the same value.
		/// </summary>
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

		/// <summary>
		/// Backing delegate for LineReceived; the receive paths check it for null before calling
		/// it.
		/// </summary>
		private LineReceivedEventHandler LineReceivedEvent;

		/// <summary>
		/// Over a connected TcpClient; reading starts at once.
		/// </summary>
		public tcpConnection(TcpClient tcpclient)
		{
			this.client = tcpclient;
			this.iSocketType = 0;
			// Reading begins here; each completed read starts the next one in StreamReceiver.
			this.client.GetStream().BeginRead(this.readBuffer, 0, READ_BUFFER_SIZE, this.StreamReceiver, null);
		}

		public void Close()
		{
			this.client.Close();
		}

		public string Name
		{
			get
			{
				return this.strName;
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
				return this.cBtnName;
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
				return this.iFc;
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
				return this.iRadr;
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
				return this.iRnum;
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
				return this.iRtuadr;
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
				return this.iSentnum;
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
				return this.iWhy;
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
				return this.strModle;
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
				return this.bRjk;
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
				return this.bRset;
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
				return this.bRadj;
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
				return this.bWset;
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
				return this.bWadj;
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
				return this.iSendAll;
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
				return this.iSendNow;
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
				return this.sdArray;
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
				return this.bLined;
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
				return this.iRnnumbers;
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
				return this.iSendNow;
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
				return this.iSendAll;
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
				return this.cIPAddress;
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
				return this.iPort;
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
				return this.bserver;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.bserver = value;
			}
		}

		public void SendData(string Data)
		{
			byte[] buffer = null;
			StreamWriter streamWriter = null;
			// The stream path writes Encoding.Default text plus CRLF, while the socket path sends
			// UTF-8 with no CRLF. The same string can therefore reach the wire as different bytes.
			if (this.iSocketType == 0)
			{
				NetworkStream networkStream = this.client.GetStream();
				Monitor.Enter(networkStream);
				try
				{
					// Disposing this writer would also close the network stream, so it is only
					// flushed.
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
				buffer = Encoding.UTF8.GetBytes(Data);
				this.socketclient.Send(buffer, 0, buffer.Length, SocketFlags.None);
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
					// Only the first datalen bytes are written; a datalen beyond the buffer length
					// throws.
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
			// Only the first Count bytes of Data are sent.
			int count = senddata.Count;
			// The request fields are cached as short values so that reply handling can match
			// against them. Register addresses above 32767 come back negative when read as short.
			this.iRtuadr = (short)senddata.Rtuadr;
			this.iFc = (short)senddata.Fc;
			this.iRadr = (short)senddata.Radr;
			this.iRnum = (short)senddata.Rnum;
			this.iWhy = (short)senddata.Why;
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
					return false;
				}
			}
			return true;
		}

		public void SendCallback(IAsyncResult ar)
		{
			string cMessage = null;
			string cCaption = null;
			try
			{
				// Completes an asynchronous send on socketclient; a failed send comes out of
				// EndSend as an exception.
				this.socketclient.EndSend(ar);
			}
			catch (Exception ex)
			{
				// Error details are shown only when this marker file exists, so field runs stay
				// silent.
				if (File.Exists("C:\\torvato"))
				{
					cMessage = ex.Message + "\r\n  " + ex.InnerException + "\r\n  " + ex.TargetSite + "\r\n  " + ex.StackTrace;
					cMessage = cMessage + "\r\n    __Time:" + Convert.ToString(DateTime.Now);
					cCaption = ex.Source;
					cMessage = this.strName + "\r\n" + cMessage;
					MessageBox.Show(cMessage, cCaption, MessageBoxButtons.OK);
				}
			}
		}

		private void asyread()
		{
			while (true)
			{
				string data = null;
				// Receive blocks until data arrives and returns 0 once the peer closes, which ends
				// the loop.
				int iRead = this.socketclient.Receive(this.readBuffer);
				if (iRead > 0)
				{
					// iRead - 1 drops the last received byte from the text; raw consumers get the
					// full buffer and count. This loop runs until the peer closes, so it must run
					// on its own thread.
					data = Encoding.ASCII.GetString(this.readBuffer, 0, iRead - 1);
					if (this.LineReceivedEvent != null)
					{
						this.LineReceivedEvent(this, data, this.readBuffer, iRead);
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
			string cMessage = null;
			string cCaption = null;
			string cData = null;
			try
			{
				// The stream lock is held only around EndRead and BeginRead, never while handlers
				// run.
				NetworkStream networkStream = this.client.GetStream();
				Monitor.Enter(networkStream);
				int iRead;
				try
				{
					// EndRead returns 0 when the peer closes. The handler still runs with an empty
					// string and a zero count, and reading then stops.
					iRead = networkStream.EndRead(ar);
				}
				finally
				{
					Monitor.Exit(networkStream);
				}
				if (iRead > 0)
				{
					// As in asyread, the text leaves out the last byte, so a 10-byte read gives 9
					// characters while datanum is 10.
					cData = Encoding.Default.GetString(this.readBuffer, 0, iRead - 1);
				}
				else
				{
					// A zero count decodes to an empty string.
					cData = Encoding.Default.GetString(this.readBuffer, 0, 0);
				}
				if (this.LineReceivedEvent != null)
				{
					// The handler gets the shared readBuffer, which is overwritten by the next
					// read. Any bytes it needs must be copied before it returns.
					this.LineReceivedEvent(this, cData, this.readBuffer, iRead);
				}
				// The next read starts only after the handlers return. A slow handler therefore
				// delays further reads, but the buffer is not overwritten while it runs.
				if (iRead > 0)
				{
					Monitor.Enter(networkStream);
					try
					{
						networkStream.BeginRead(this.readBuffer, 0, READ_BUFFER_SIZE, this.StreamReceiver, null);
					}
					finally
					{
						Monitor.Exit(networkStream);
					}
				}
			}
			catch (Exception ex)
			{
				// An error ends reading, as the peer's close does.
				if (File.Exists("C:\\torvato"))
				{
					cMessage = ex.Message + "\r\n  " + ex.InnerException + "\r\n  " + ex.TargetSite + "\r\n  " + ex.StackTrace;
					cMessage = cMessage + "\r\n    __Time:" + Convert.ToString(DateTime.Now);
					cCaption = ex.Source;
					cMessage = this.strName + "\r\n" + cMessage;
					MessageBox.Show(cMessage, cCaption, MessageBoxButtons.OK);
				}
			}
		}

		public void StreamReceiver1(IAsyncResult ar)
		{
			string cMessage = null;
			string cCaption = null;
			string cData = null;
			int iRead = 0;
			cData = string.Empty;
			try
			{
				// Completes a receive on socketclient into the same readBuffer used by the stream
				// path.
				iRead = this.socketclient.EndReceive(ar);
				if (iRead > 0)
				{
					// Unlike StreamReceiver, this path calls handlers only for non-empty reads, so
					// they never see the zero count on close.
					cData = Encoding.ASCII.GetString(this.readBuffer, 0, iRead - 1);
					if (this.LineReceivedEvent != null)
					{
						this.LineReceivedEvent(this, cData, this.readBuffer, iRead);
					}
				}
				else
				{
					cData = Encoding.Default.GetString(this.readBuffer, 0, 0);
				}
				// Once the peer has closed (0 bytes) reading stops, and so it does on an error.
				if (iRead > 0)
				{
					// socketclient is passed as the state object, but this method uses the field
					// directly and ignores it.
					this.socketclient.BeginReceive(this.readBuffer, 0, READ_BUFFER_SIZE, SocketFlags.None, this.StreamReceiver1, this.socketclient);
				}
			}
			catch (Exception ex)
			{
				if (File.Exists("C:\\torvato"))
				{
					cMessage = ex.Message + "\r\n  " + ex.InnerException + "\r\n  " + ex.TargetSite + "\r\n  " + ex.StackTrace;
					cMessage = cMessage + "\r\n    __Time:" + Convert.ToString(DateTime.Now);
					cCaption = ex.Source;
					cMessage = this.strName + "\r\n" + cMessage;
					MessageBox.Show(cMessage, cCaption, MessageBoxButtons.OK);
				}
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool pointisalive()
		{
			byte[] buffer = null;
			bool result = true;
			NetworkStream networkStream = null;
			try
			{
				networkStream = this.client.GetStream();
				Monitor.Enter(networkStream);
				try
				{
					buffer = new byte[1];
					buffer.Initialize();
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
				// Any failure, including a stream that cannot be fetched, gives false instead of
				// throwing.
				result = false;
			}
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool userisconnect()
		{
			StreamWriter streamWriter = null;
			bool result = true;
			// This probe is written like SendData on the stream path, as a plain line ending in
			// CRLF. It returns false only when getting the stream or writing throws.
			string text = "TEST|ONLINE";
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
			return result;
		}

		public event LineReceivedEventHandler LineReceived
		{
			// Synchronized locks this instance, so concurrent adds and removes of handlers do not
			// overwrite each other.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.LineReceivedEvent = (LineReceivedEventHandler)Delegate.Combine(this.LineReceivedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.LineReceivedEvent = (LineReceivedEventHandler)Delegate.Remove(this.LineReceivedEvent, value);
			}
		}
	}
}
