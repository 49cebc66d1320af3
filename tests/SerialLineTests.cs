/*
 * Connects Form1 over the serial line to a controller process on COM3 in RTU or ASCII framing. It
 * checks that polls reach the gauges, that mode buttons send their writes, that a modem line dials
 * and hangs up, and that closing or failing the line stops polling. Said scans the process's
 * output for one exact report.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using elvalia;
using Meter;
using Xunit;

// Form1 on the serial line against the controller stand-in on COM3; setup.ini in a fresh working
// folder chooses the line and framing.
public class SerialLineTests : IDisposable
{
	readonly string cwd = Environment.CurrentDirectory;
	readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
	Process controller;
	Form1 form;

	public SerialLineTests()
	{
		Environment.CurrentDirectory = dir;
		Environment.SetEnvironmentVariable("KERNEL32_COM_DIR", dir);
	}

	public void Dispose()
	{
		if (Line)
			Ctl<Button>("btnLine").PerformClick();
		form?.Close();
		if (controller != null && !controller.HasExited) controller.Kill();
		Environment.CurrentDirectory = cwd;
	}

	static bool Line
	{
		get { return (bool)typeof(Form1).Assembly.GetType("elvalia.Module").GetField("bline").GetValue(null); }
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

	// The stand-in (flags after the port) holds oil pressure 42, speed 1200 and btnCont's lamp bit,
	// none of them what the gauges show before a poll.
	void Open(string flags, params string[] ini)
	{
		if (flags != null)
			controller = ComPortTests.StartController(dir, "COM3 " + flags, "0x1001=42 0x1002=1200 0x1010=1");
		File.WriteAllLines("setup.ini", ini);
		form = new Form1();
		form.Show();
		Application.DoEvents();
	}

	void Connect(string flags, string framing, params string[] ini)
	{
		// The default ini applies only when none is given. ASCII gets the shorter ResponseTime, 15
		// against 40.
		Open(flags, ini.Length > 0 ? ini : new[] { "ComPort=COM3", "ID=7", "ModBusType=" + framing, "ResponseTime=" + (framing == "ASCII" ? 15 : 40) });
		// ASCII rows are keyed by the reply's start address, so that controller reads a register a request.
		if (framing == "ASCII")
			form.frmdata.gisendsum = 1;
		Ctl<Button>("btnLine").PerformClick();
		Assert.True(Line);
	}

	bool Shown()
	{
		// The type test gives false, not an exception, when the panel's control at index 6 is not
		// a gbOp, so Until can call this before the gauges are drawn.
		return Ctl<Panel>("pnlMeter").Controls[6] is gbOp op && op.textBox1.Text == "4.2" && Ctl<Meter.Meter>("pnl0b").Value == 1200;
	}

	// Reads the stand-in's reports until text comes.
	bool Said(string text)
	{
		while (true)
		{
			Task<string> line = controller.StandardOutput.ReadLineAsync();
			// No line within 8 s, or the end of the stream, gives false.
			if (!Until(() => line.IsCompleted) || line.Result == null)
				return false;
			if (line.Result == text)
				return true;
		}
	}

	[Theory]
	[InlineData("--id 7", "RTU")]
	[InlineData("--id 7 --ascii", "ASCII")]
	public void PollShowsTheRegistersOnGaugesStripsAndModeLamps(string flags, string framing)
	{
		Connect(flags, framing);
		Assert.True(Until(Shown));
		Assert.Equal(4.2m, Ctl<Meter.Meter>("pnl0a").Value);
		Assert.Same(((Hashtable)Field("htbtnImage2"))["00"], Ctl<Button>("btnCont").BackgroundImage);
	}

	[Theory]
	[InlineData("--id 7", "RTU")]
	[InlineData("--id 7 --ascii", "ASCII")]
	public void ModeButtonWritesItsCodeToItsRegister(string flags, string framing)
	{
		Connect(flags, framing);
		Assert.True(Until(Shown));
		Ctl<Button>("btnStop").PerformClick();
		// 4864 is 0x1300, and 5 is the code btnStop writes there.
		Assert.True(Said("write 4864 5"));
	}

	[Fact]
	public void ModeButtonPressedWhileAPollReplyArrivesIsSent()
	{
		Connect("--id 7", "RTU");
		Assert.True(Until(Shown));
		// A poll request is out and its reply not yet taken in.
		var rstat = typeof(Form1).Assembly.GetType("elvalia.Module").GetField("rstat");
		Assert.True(Until(() => (string)Field("gcReadType") == "Monitor" && (int)Field("giSent") == 1 && Convert.ToInt32(rstat.GetValue(null)) == 0));
		Ctl<Button>("btnStop").PerformClick();
		Assert.True(Said("write 4864 5"));
	}

	[Fact]
	public void AsciiReplyLongerThanItsRowKeepsItsFirstBytesAndThePollGoesOn()
	{
		// The shipped iRlen 40: each request's reply carries 80 data bytes.
		Open("--id 7 --ascii", "ComPort=COM3", "ID=7", "ModBusType=ASCII", "ResponseTime=15");
		Ctl<Button>("btnLine").PerformClick();
		// Row 1028 appearing shows that the poll's second request went out after the long reply.
		Assert.True(Until(() => form.frmdata.dssys.readdata.Rows.Find("1028") != null));
		DataRow first = form.frmdata.dssys.readdata.Rows.Find("1000");
		// Row 1000 keeps 16 bytes: r3 is 0x1001's low byte, 42, and r4 and r5 make 0x1002 as
		// 4*256+176 = 1200.
		Assert.Equal(new object[] { 16, 42, 4 * 256 + 176 }, new object[] { first["dalen"], first["r3"], (int)first["r4"] * 256 + (int)first["r5"] });
	}

	[Fact]
	public void PortAndProtocolPickedOnTheWindowAreTheLines()
	{
		Open("--id 7 --ascii", "ComPort=COM9", "ID=7", "ResponseTime=15");
		var port = Ctl<ComboBox>("cmbComPort");
		// The drop-down is raised as opening the list would be. SelectionChangeCommitted is raised
		// by hand because setting SelectedItem in code does not raise it, and the pick must win
		// over the ini's COM9.
		typeof(ComboBox).GetMethod("OnDropDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(port, new object[] { EventArgs.Empty });
		port.SelectedItem = "COM3";
		typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(port, new object[] { EventArgs.Empty });
		Ctl<ComboBox>("cmbModbus").SelectedItem = "ASCII";
		form.frmdata.gisendsum = 1;
		Ctl<Button>("btnLine").PerformClick();
		Assert.True(Until(Shown));
	}

	[Fact]
	public void ModemDialsTheNumberBeforePollingAndHangsUp()
	{
		Connect("--modem", "RTU", "ComPort=COM3", "ResponseTime=40", "LineType=MODEM", "PhoneNumber=5551234",
			"Originate=ATZ", "PreDial=ATDT", "PreHangup=+++", "SufHangup=ATH");
		Assert.True(Said("dial 5551234"));
		Assert.True(Until(Shown));
		Ctl<Button>("btnLine").PerformClick();
		Assert.True(Said("hangup"));
	}

	[Fact]
	public void DisconnectingStopsThePolls()
	{
		Connect("--id 7", "RTU");
		Assert.True(Until(Shown));
		Ctl<Button>("btnLine").PerformClick();
		Assert.False(Line);
		Assert.False(Ctl<Button>("btnCont").Enabled);
		// readdata is emptied after the line closes. 1.5 s of pumping with no new row shows that
		// no poll is still running.
		form.frmdata.dssys.readdata.Clear();
		var clock = Stopwatch.StartNew();
		while (clock.ElapsedMilliseconds < 1500)
			Application.DoEvents();
		Assert.Equal(0, form.frmdata.dssys.readdata.Rows.Count);
		Assert.False(((System.Timers.Timer)Field("jktimer")).Enabled || ((System.Timers.Timer)Field("timer1")).Enabled);
	}

	[Fact]
	public void AbsentPortLeavesTheLineDownWithAMessageThatALaterConnectClears()
	{
		Open(null, "ComPort=COM9");
		Ctl<Button>("btnLine").PerformClick();
		Assert.False(Line);
		Assert.Equal("联机失败", Ctl<TextBox>("txtStaus").Text);
		Assert.False(Ctl<Button>("btnCont").Enabled);
		// A controller started later on COM9 lets the same form connect, and the status text is
		// cleared.
		controller = ComPortTests.StartController(dir, "COM9", "");
		Ctl<Button>("btnLine").PerformClick();
		Assert.True(Line);
		Assert.Equal("", Ctl<TextBox>("txtStaus").Text);
	}

	[Fact]
	public void LastWriteChunkCarriesItsOwnByteCount()
	{
		Open(null);
		typeof(Form1).GetMethod("setwriteal", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(form, new object[] { 0x1000, 2, 204, new byte[6] });
		var write = (sendingdata)((ArrayList)Field("alSendData"))[0];
		// Two registers: four data bytes in a 13-byte frame.
		Assert.Equal(new[] { 2, 4, 13 }, new[] { write.Data[5], write.Data[6], write.Count });
	}
}
