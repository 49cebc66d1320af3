/*
 * Turns one stored record, a 10-byte header plus its data bytes, back into register rows. The
 * constructor reads the header's time, start register and byte count. readdata then writes each
 * two-byte register into dsSys1.readdata under its lower-case hex address, so dsSys1 must be set
 * before it runs.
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
				return this.lcDateTime;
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
				return this.liAddress;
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
				return this.liLen;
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
				return this.breceive;
			}
			set
			{
				this.breceive = value;
			}
		}

		/// <summary>
		/// A header of any length but 10 leaves every field at its default, so liLen stays 0 and
		/// readdata stores nothing.
		/// </summary>
		public readrecdata(byte[] bdata1, byte[] bdata2)
		{
			if (bdata1.Length == 10)
			{
				// Each time byte becomes two decimal digits, so the first two bytes, century and
				// remainder, join into a four-digit year.
				string lcText = bdata1[0].ToString().PadLeft(2, '0');
				lcText = lcText + bdata1[1].ToString().PadLeft(2, '0') + "-";
				lcText = lcText + bdata1[2].ToString().PadLeft(2, '0') + "-";
				lcText = lcText + bdata1[3].ToString().PadLeft(2, '0');
				lcText = lcText + " " + bdata1[4].ToString().PadLeft(2, '0') + ":";
				this.lcDateTime = lcText + bdata1[5].ToString().PadLeft(2, '0') + ":" + bdata1[6].ToString().PadLeft(2, '0');
				// The start register is stored high byte first: bytes 1 and 4 give 260, which is
				// stored under the key "104".
				this.liAddress = bdata1[7] * 256 + bdata1[8];
				this.liLen = bdata1[9];
				this.breceive = bdata2;
			}
		}

		public readrecdata()
		{
		}

		public void readdata()
		{
			DataRow newRow = null;
			// liLen counts bytes: 6 covers registers liAddress to liAddress+2, and an odd last
			// byte is left out. An existing row is overwritten and a missing one is added.
			for (int i = 0; i < this.liLen / 2; i++)
			{
				int iRegister = this.liAddress + i;
				DataRow row = this.dsSys1.readdata.Rows.Find(Convert.ToString(iRegister, 16));
				if (row != null)
				{
					row["dalen"] = 2;
					row["rdata"] = Convert.ToString(this.breceive[i * 2] * 256 + this.breceive[i * 2 + 1]);
					row["r0"] = this.breceive[i * 2];
					row["r1"] = this.breceive[i * 2 + 1];
				}
				else
				{
					newRow = this.dsSys1.readdata.NewRow();
					newRow["addr"] = Convert.ToString(iRegister, 16);
					newRow["dalen"] = 2;
					newRow["rdata"] = Convert.ToString(this.breceive[i * 2] * 256 + this.breceive[i * 2 + 1]);
					newRow["r0"] = this.breceive[i * 2];
					newRow["r1"] = this.breceive[i * 2 + 1];
					this.dsSys1.readdata.Rows.Add(newRow);
				}
			}
			this.dsSys1.readdata.AcceptChanges();
		}
	}
}
