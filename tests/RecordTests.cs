/*
 * Records the controller's replies on COM3 into a record file, and plays record files back through
 * Form1's play toolbar, checking the gauges, track bar and bar text. Open writes setup.ini, shows
 * the form and clicks btnPlay. Record ticks chkRec and opens the line. Kept records reach the file
 * when recording stops, the line closes, the exit button is pressed or the buffer fills.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using elvalia;
using Meter;
using Xunit;

// Recording from the serial stand-in on COM3 and playing record files back through Form1's play
// bar; the program's folder (frmdata.gcurrentpath) is a fresh folder.
public class RecordTests : IDisposable
{
	readonly string cwd = Environment.CurrentDirectory;
	readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
	Process controller;
	Form1 form;

	public RecordTests()
	{
		Environment.CurrentDirectory = dir;
		Environment.SetEnvironmentVariable("KERNEL32_COM_DIR", dir);
	}

	public void Dispose()
	{
		if (Module("bline"))
			Ctl<Button>("btnLine").PerformClick();
		// Recording stops and play mode ends before the form closes, so every test leaves its
		// records written and the play bar hidden.
		Ctl<CheckBox>("chkRec").Checked = false;
		Click("tbbReturn");
		form.Close();
		if (controller != null && !controller.HasExited) controller.Kill();
		Environment.CurrentDirectory = cwd;
	}

	static bool Module(string name)
	{
		return (bool)typeof(Form1).Assembly.GetType("elvalia.Module").GetField(name).GetValue(null);
	}

	T Ctl<T>(string name) where T : Control
	{
		return Editors2Tests.Ctl<T>(form, name);
	}

	object Field(string name)
	{
		return typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
	}

	static bool Until(Func<bool> done)
	{
		var clock = Stopwatch.StartNew();
		while (!done() && clock.ElapsedMilliseconds < 8000)
		{
			Application.DoEvents();
			Thread.Sleep(5);
		}
		return done();
	}

	void Open(bool line)
	{
		if (line)
			controller = ComPortTests.StartController(dir, "COM3", "0x1001=35 0x1002=1500");
		File.WriteAllLines("setup.ini", new[] { "ComPort=COM3", "ResponseTime=40" });
		form = new Form1();
		form.Show();
		Application.DoEvents();
		form.frmdata.gcurrentpath = dir;
		Ctl<Button>("btnPlay").PerformClick();
	}

	// Record checked, then the line opened.
	void Record()
	{
		Ctl<CheckBox>("chkRec").Checked = true;
		Ctl<Button>("btnLine").PerformClick();
		Assert.True(Module("bline"));
	}

	ToolBar Bar
	{
		get { return Ctl<ToolBar>("toolBar1"); }
	}

	void Click(string button)
	{
		// ToolBar has no click method for a single button, so the protected OnButtonClick is
		// invoked with the button from Form1's private field. The queue is then pumped so the
		// handler's effects show.
		typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(Bar, new object[] { new ToolBarButtonClickEventArgs((ToolBarButton)Field(button)) });
		Application.DoEvents();
	}

	// tbbOpen, and the file dialog answered with file (or cancelled).
	void OpenRecords(string file)
	{
		Editors2Tests.Answer(box =>
		{
			if (file == null)
			{
				box.Close();
				return;
			}
			// The dialog is answered by typing the path into its editable combo box and clicking
			// the button whose text is Open. A null file closes the dialog, which the form treats
			// as a cancel.
			box.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
			box.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
		});
		Click("tbbOpen");
	}

	// A record file of monitor replies at 0x1000 (registers 0x1000-0x1002), a second apart.
	string RecordFile(params int[] pressures)
	{
		var bytes = new System.Collections.Generic.List<byte>();
		for (int i = 0; i < pressures.Length; i++)
			bytes.AddRange(new byte[] { 20, 26, 1, 2, 3, 4, (byte)i, 0x10, 0x00, 6, 0, 0, 0, (byte)pressures[i], (byte)((1000 + i) >> 8), (byte)(1000 + i) });
		File.WriteAllBytes("t.rec", bytes.ToArray());
		return Path.Combine(dir, "t.rec");
	}

	bool Shows(string pressure, int speed)
	{
		// Pressure is shown in tenths, so 35 reads "3.5". The speed gauge takes the raw register.
		return ((gbOp)Ctl<Panel>("pnlMeter").Controls[6]).textBox1.Text == pressure && Ctl<Meter.Meter>("pnl0b").Value == speed;
	}

	[Fact]
	public void RecordedPollsReadBackAsTheSameRecords()
	{
		Open(true);
		Record();
		// The settings and calibration reads, then two monitor polls of two replies each.
		Assert.True(Until(() => form.frmdata.irecno >= 42 + 74 + 2 * (90 + 58)));
		Ctl<CheckBox>("chkRec").Checked = false;
		// Unchecking Record writes the kept records out and empties the buffer count.
		Assert.Equal(0, form.frmdata.irecno);
		string file = Directory.GetFiles(dir, "*.rec").Single();
		OpenRecords(file);
		Assert.False(Module("bline") || ((System.Timers.Timer)Field("jktimer")).Enabled || ((System.Timers.Timer)Field("timer1")).Enabled);
		recArray recs = form.frmdata.recarray;
		int[] adr = Enumerable.Range(0, recs.Count).Select(i => recs[i].iAddress).ToArray();
		Assert.Equal(new[] { 0x1100, 0x1200, 0x1000, 0x1028, 0x1000, 0x1028 }, adr.Take(6));
		Assert.Equal(new FileInfo(file).Length, adr.Select((a, i) => 10 + recs[i].iLen).Sum());
		// recs[2] is the first monitor reply: 0x1000 is 0, 0x1001 is 35, and 0x1002 is 5*256+220 =
		// 1500.
		Assert.Equal(new byte[] { 0, 0, 0, 35, 5, 220 }, recs[2].bReceive.Take(6));
		Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), recs[2].cDateTime);
		Assert.Equal("记录时间：" + recs[0].cDateTime, Bar.Controls[1].Text);
	}

	[Fact]
	public void ClosingTheLineWritesTheRecordsKept()
	{
		Open(true);
		Record();
		Assert.True(Until(() => form.frmdata.irecno > 42 + 74));
		Ctl<Button>("btnLine").PerformClick();
		Assert.Equal(0, form.frmdata.irecno);
		Assert.True(new FileInfo(Directory.GetFiles(dir, "*.rec").Single()).Length > 42 + 74);
	}

	[Fact]
	public void ExitWritesTheRecordsKept()
	{
		Open(true);
		Record();
		Assert.True(Until(() => form.frmdata.irecno > 42 + 74));
		// The window stays for Dispose to close the line.
		form.FormClosing += (s, e) => e.Cancel = true;
		Ctl<Button>("btnAlright").PerformClick();
		Assert.True(new FileInfo(Directory.GetFiles(dir, "*.rec").Single()).Length > 42 + 74);
	}

	[Fact]
	public void FullBufferIsWrittenOutWhileRecording()
	{
		Open(true);
		// Presetting irecno at 1048576 makes the buffer count as full, so the next records force
		// it out to the file mid-recording.
		form.frmdata.irecno = 1048576;
		Record();
		Assert.True(Until(() => form.frmdata.irecno < 1048576));
		Assert.True(new FileInfo(Directory.GetFiles(dir, "*.rec").Single()).Length > 1048576);
	}

	[Fact]
	public void ShownRecordGoesOnTheGaugesAndItsTimeOnTheBar()
	{
		Open(false);
		OpenRecords(RecordFile(35, 50));
		Assert.True(Shows("3.5", 1000));
		Assert.Equal("记录时间：2026-01-02 03:04:00", Bar.Controls[1].Text);
		var track = (TrackBar)Bar.Controls[0];
		track.Value = 1;
		// Setting Value does not raise Scroll, so OnScroll is invoked as a user's drag would. The
		// second record shows 5.0 and 1001.
		typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(track, new object[] { EventArgs.Empty });
		Assert.True(Shows("5.0", 1001));
		Assert.Equal("2026-01-02 03:04:01", form.frmdata.cRecTime);
		Click("tbbTop");
		Assert.True(Shows("3.5", 1000));
		Click("tbbBottom");
		Assert.Equal(1, track.Value);
		Click("tbbReturn");
		Assert.False(Bar.Visible || form.frmdata.bplay || Ctl<Button>("btnCont").Enabled);
	}

	[Fact]
	public void PlayingStepsThroughToTheEndAndStops()
	{
		Open(false);
		OpenRecords(RecordFile(35, 40, 45));
		Click("tbbPlay");
		Assert.True(Module("bplaying"));
		Assert.Equal("暂停", ((ToolBarButton)Field("tbbPlay")).ToolTipText);
		Assert.True(Until(() => !Module("bplaying")));
		Assert.True(Shows("4.5", 1002));
		Assert.Equal(2, ((TrackBar)Bar.Controls[0]).Value);
		Assert.Equal(9, ((ToolBarButton)Field("tbbPlay")).ImageIndex);
	}

	[Fact]
	public void CancelledFileChoiceLeavesTheWindowAsItWas()
	{
		Open(false);
		recArray recs = form.frmdata.recarray;
		OpenRecords(null);
		Assert.Same(recs, form.frmdata.recarray);
		Assert.False(form.frmdata.bplay || Ctl<Button>("btnCont").Enabled);
		Assert.Equal("", Bar.Controls[1].Text);
	}
}
