/*
 * Builds Modbus RTU request frames for one station: a register read (function 3) or a
 * multi-register write (function 16). Each constructor fills Data with the whole frame and sets
 * Count to its length. The frame ends with a CRC computed byte by byte through frmData's auchCRCHi
 * and auchCRCLo tables, with both halves starting from 0xFF. Each constructor also creates a new
 * frmData for frmdata.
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
				return this.iRtuadr;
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
				return this.iFc;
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
				return this.iRadr;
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
				return this.iRnum;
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
				return this.sddata;
			}
		}

		public int Count
		{
			get
			{
				return this.icount;
			}
		}

		public int Why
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

		/// <summary>
		/// Builds a function 16 write frame for irnum registers starting at iradr, with sdata
		/// holding the register values high byte first.
		/// </summary>
		public sendingdata(int irtuadr, int iradr, int irnum, byte[] sdata)
		{
			byte bCrcHi = 255;
			byte bCrcLo = 255;
			this.iRtuadr = irtuadr;
			this.iRadr = iradr;
			this.iRnum = irnum;
			this.frmdata = new frmData();
			int iDataLen = sdata.Length;
			// The frame length is seven header bytes, the payload and two CRC bytes, so 4 payload
			// bytes give 13.
			this.icount = iDataLen + 9;
			this.sddata = new byte[this.icount];
			this.sddata.Initialize();
			this.iFc = 16;
			this.sddata[0] = (byte)this.iRtuadr;
			this.sddata[1] = (byte)this.iFc;
			// 65280 is 0xFF00, so this takes the high byte: address 260 gives 1 here and 4 below.
			// Only the low 16 bits of the address go out.
			this.sddata[2] = (byte)((this.iRadr & 65280) / 256);
			this.sddata[3] = (byte)(this.iRadr & 255);
			this.sddata[4] = (byte)((this.iRnum & 65280) / 256);
			this.sddata[5] = (byte)(this.iRnum & 255);
			// The byte count is the payload's length, cut to one byte by the cast, not irnum*2.
			// The two agree only when the caller passes two bytes per register.
			this.sddata[6] = (byte)iDataLen;
			// Payload bytes are copied as given, so each register goes out high byte first. An odd
			// trailing byte is never copied and stays zero.
			for (int i = 0; i < iDataLen / 2; i++)
			{
				this.sddata[i * 2 + 7] = sdata[i * 2];
				this.sddata[i * 2 + 8] = sdata[i * 2 + 1];
			}
			// The CRC covers every byte but the last two, which it then fills.
			for (int j = 0; j <= this.icount - 3; j++)
			{
				int iIndex = bCrcHi ^ this.sddata[j];
				bCrcHi = (byte)(bCrcLo ^ frmData.auchCRCHi[iIndex]);
				bCrcLo = frmData.auchCRCLo[iIndex];
			}
			// The byte held in bCrcHi goes out first, then bCrcLo; the receiver checks the CRC in this
			// same order.
			this.sddata[this.icount - 2] = bCrcHi;
			this.sddata[this.icount - 1] = bCrcLo;
		}

		/// <summary>
		/// A read request: station, function 3, start register and register count, high bytes
		/// first, then the CRC, always 8 bytes.
		/// </summary>
		public sendingdata(int irtuadr, int iradr, int irnum)
		{
			this.iRtuadr = irtuadr;
			this.iFc = 3;
			this.iRadr = iradr;
			this.iRnum = irnum;
			this.frmdata = new frmData();
			this.icount = 8;
			this.sddata = new byte[this.icount];
			this.sddata.Initialize();
			byte bCrcHi = 255;
			byte bCrcLo = 255;
			this.sddata[0] = (byte)this.iRtuadr;
			this.sddata[1] = (byte)this.iFc;
			this.sddata[2] = (byte)((this.iRadr & 65280) / 256);
			this.sddata[3] = (byte)(this.iRadr & 255);
			this.sddata[4] = (byte)((this.iRnum & 65280) / 256);
			this.sddata[5] = (byte)(this.iRnum & 255);
			for (int i = 0; i <= this.icount - 3; i++)
			{
				int iIndex = bCrcHi ^ this.sddata[i];
				bCrcHi = (byte)(bCrcLo ^ frmData.auchCRCHi[iIndex]);
				bCrcLo = frmData.auchCRCLo[iIndex];
			}
			this.sddata[this.icount - 2] = bCrcHi;
			this.sddata[this.icount - 1] = bCrcLo;
		}
	}
}
