/*
 * A typed list of readrecdata records built on CollectionBase. AddData wraps two byte arrays in a
 * new record and gives it this collection's dsSys1. Records added through Add or Insert keep
 * whatever dsSys1 they already have. The On... overrides do nothing, so inserts, removals and
 * replacements pass without checks.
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
	public class recArray : CollectionBase
	{
		public dsSys dsSys1;

		public readrecdata this[int index]
		{
			get
			{
				// An index outside 0..Count-1 throws ArgumentOutOfRangeException.
				return (readrecdata)base.List[index];
			}
			set
			{
				base.List[index] = value;
			}
		}

		public int Add(readrecdata value)
		{
			return base.List.Add(value);
		}

		public int IndexOf(readrecdata value)
		{
			return base.List.IndexOf(value);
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
			return base.List.Contains(value);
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
			readrecdata record = new readrecdata(bdata1, bdata2);
			// Every record made here shares the same data set object.
			record.dsSys1 = this.dsSys1;
			base.List.Add(record);
		}
	}
}
