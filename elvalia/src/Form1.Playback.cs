using System;
using System.Collections;
using System.Windows.Forms;

namespace elvalia
{
	public partial class Form1
	{
		/// <summary>
		/// With record on, a read reply goes into birecdata as Meter.readrecdata parses it: seven
		/// time bytes, the start register, the byte count, then n data bytes from data[istart].
		/// </summary>
		private void recadd(int iadr,int n,IList data,int istart)
		{
			if (Module.brec)
			{
				DateTime dtNow=DateTime.Now;
				byte[] bhead={(byte)(dtNow.Year/100),(byte)(dtNow.Year%100),(byte)dtNow.Month,(byte)dtNow.Day,(byte)dtNow.Hour,(byte)dtNow.Minute,(byte)dtNow.Second,(byte)(iadr>>8),(byte)iadr,(byte)n};
				bhead.CopyTo(frmdata.birecdata,frmdata.irecno);
				for (int i=0;i<n;i++)
				{
					frmdata.birecdata[frmdata.irecno+10+i]=Convert.ToByte(data[istart+i]);
				}
				frmdata.irecno=frmdata.irecno+10+n;
				recdatasave();
			}
		}
		/// <summary>
		/// Playing or paused: alarmTimer steps the records while bplaying is set.
		/// </summary>
		private void playrec(bool bplay)
		{
			Module.bplaying=bplay;
			alarmTimer.Enabled=bplay;
			if (bplay)
			{
				tbbPlay.ImageIndex=0;
				tbbPlay.ToolTipText=cLanguage.Equals("English")?"Pause":"暂停";
			}
			else
			{
				tbbPlay.ImageIndex=9;
				tbbPlay.ToolTipText=cLanguage.Equals("English")?"Play":"播放";
			}
		}
		/// <summary>
		/// Record n, when there is one, goes into readdata and through the displays as a monitor
		/// reply; its time goes on the play bar and into the printout.
		/// </summary>
		private void rec_disp(int n)
		{
			if (n>=0&&n<Module.irecsum)
			{
				frmdata.recarray[n].readdata();
				frmdata.cRecTime=frmdata.recarray[n].cDateTime;
				toolBar1.Controls[1].Text="记录时间："+frmdata.cRecTime;
				((TrackBar)toolBar1.Controls[0]).Value=n;
				Module.iplayrecno=n;
				gcReadType="Monitor";
				refreshdata();
			}
		}
		private void alarmTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			if (Module.bplaying)
			{
				if (Module.iplayrecno<Module.irecsum-1)
				{
					rec_disp(Module.iplayrecno+1);
				}
				else
				{
					playrec(false);
				}
			}
		}
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button==tbbOpen)
			{
				loadrec();
			}
			else if (e.Button==tbbPlay)
			{
				playrec(!Module.bplaying);
			}
			else if (e.Button==tbbTop)
			{
				rec_disp(0);
			}
			else if (e.Button==tbbBottom)
			{
				rec_disp(Module.irecsum-1);
			}
			else if (e.Button==tbbStop)
			{
				playrec(false);
				rec_disp(0);
			}
			else if (e.Button==tbbReturn)
			{
				playrec(false);
				toolBar1.Visible=false;
				if (Module.bplay)
				{
					Module.bplay=false;
					frmdata.bplay=false;
					noline();
				}
			}
		}
	}
}
