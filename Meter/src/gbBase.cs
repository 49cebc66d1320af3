/*
 * Contract the meter panels share. In gbLamp, controller_type must be set before cMeterId, which
 * loads the meter row; cLanguage then relabels the panel and readdata refreshes it from current
 * values.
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
