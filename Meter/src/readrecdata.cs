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
}
