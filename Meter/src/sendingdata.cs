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
}
