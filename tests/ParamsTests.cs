/*
 * Runs Form1's parameter window (btnSet), calibration window (btnAdj) and register test against a
 * controller process in a fresh temporary folder. Each test then checks the write reports the
 * process prints on its standard output and the values read back into the form's data set. Open
 * writes setup.ini and shows the form, Connect opens the line, and Dialog opens a window and acts
 * inside it while it is up. The process reports register addresses in decimal, so 4353 is 0x1101.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using elvalia;
using Meter;
using Xunit;

// The parameter and calibration windows and the register test against the controller stand-in, on
// the serial line (COM3) or the network line. No monitor poll runs (MonitorTime=60), so a reply
// read is one the test asked for.
public class ParamsTests : IDisposable
{
	readonly string cwd = Environment.CurrentDirectory;
	readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
	Process controller;
	Form1 form;

	public ParamsTests()
	{
		// The working folder changes before any form is built because Open writes setup.ini by a
		// relative path. The variable is set to the same folder before the controller process
		// starts, and Dispose restores the saved folder.
		Environment.CurrentDirectory = dir;
		Environment.SetEnvironmentVariable("KERNEL32_COM_DIR", dir);
	}

	public void Dispose()
	{
		// The line is closed through the form's own button while the form still exists. bline is a
		// static flag, so left set it would carry into the next test in the same process.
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

	frmSetParam SetParam
	{
		// Reads Form1's private frmsetparam field, so P finds controls in that instance even when
		// the window is not shown, as the last test relies on.
		get { return (frmSetParam)typeof(Form1).GetField("frmsetparam", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form); }
	}

	parameter P(string code)
	{
		return Editors2Tests.Ctl<parameter>(SetParam, "parameter" + code);
	}

	DataRow Adr(string code)
	{
		return form.frmdata.dssys.dtAdr.Rows.Find(new object[] { "1", code });
	}

	string Read(string addr)
	{
		// readdata is keyed by the register address as hex digits with no prefix, such as "1101".
		// No row means that address has not been read yet, and Read returns null.
		var rw = form.frmdata.dssys.readdata.Rows.Find(addr);
		return rw == null ? null : Convert.ToString(rw["rdata"]);
	}

	static bool Until(Func<bool> done)
	{
		var clock = Stopwatch.StartNew();
		// Pumping the message queue between checks lets Form1's timers, line handlers and redraws
		// run on this thread while the test waits. After 5 s the loop gives up, and the last check
		// decides the result.
		while (!done() && clock.ElapsedMilliseconds < 5000)
		{
			Application.DoEvents();
			Thread.Sleep(5);
		}
		return done();
	}

	// Settings 1.5, 95, 1650, 1 and 0 at 0x1100-0x1104, the sensor's R1 7 at 0x1202, 321 at 0x1400
	// outside every range.
	void Open(bool net, params string[] ini)
	{
		// Values are raw registers: 15 at 0x1100 is the 1.5 that Connect waits for. 0x1104 is left
		// out, so it reads as 0 in the write-all frame.
		string regs = "0x1100=15 0x1101=95 0x1102=1650 0x1103=1 0x1202=7 0x1400=321";
		if (net)
		{
			int port = NetLineTests.FreePort();
			controller = ComPortTests.StartController(dir, "COM1 --tcp " + port, regs);
			File.WriteAllLines("setup.ini", new[] { "MonitorTime=60", "LineType=NET", "PhoneNumber=127.0.0.1:" + port }.Concat(ini));
		}
		else
		{
			controller = ComPortTests.StartController(dir, "COM3", regs);
			File.WriteAllLines("setup.ini", new[] { "MonitorTime=60", "ComPort=COM3", "ResponseTime=40" }.Concat(ini));
		}
		form = new Form1();
		form.Show();
		Application.DoEvents();
		form.frmdata.gcurrentpath = dir;
		Assert.True(form.frmdata.cPsw("pwdadjust", "1234"));
	}

	// The line's first read has filled the notebook.
	void Connect()
	{
		Ctl<Button>("btnLine").PerformClick();
		Assert.True(Line);
		// Waiting for the shown 1.5 rather than for bline makes sure 0x1100 has been read and
		// scaled into row 12 before the test goes on.
		Assert.True(Until(() => P("12").dValue == 1.5m));
	}

	// Opens a window by its button as a user does; act runs while it is up, then it closes.
	void Dialog(string button, Action<Form> act)
	{
		ExceptionDispatchInfo failed = null;
		Editors2Tests.Answer(box =>
		{
			try
			{
				// An exception is kept and rethrown after the click. Thrown here, it would skip
				// box.Close, leave the window up and keep the click from returning.
				act(box);
			}
			catch (Exception ex)
			{
				failed = ExceptionDispatchInfo.Capture(ex);
			}
			// A notice shown by setonedata's thread has to close before this window can.
			foreach (var notice in Application.OpenForms.OfType<frmMessageBox>().ToArray())
				notice.BeginInvoke(new MethodInvoker(notice.Close));
			Until(() => !Application.OpenForms.OfType<frmMessageBox>().Any());
			box.Close();
		});
		Ctl<Button>(button).PerformClick();
		failed?.Throw();
	}

	// Setting authorisation with the password the test set.
	static void Authorise(Form box)
	{
		Editors2Tests.Answer(pwd =>
		{
			Editors2Tests.Ctl<TextBox>(pwd, "txtPsw").Text = "1234";
			Editors2Tests.Ctl<Button>(pwd, "button1").PerformClick();
			Editors2Tests.Ctl<Button>(pwd, "btnOk").PerformClick();
			pwd.Close();
		});
		Editors2Tests.Ctl<Button>(box, "btnPsw").PerformClick();
	}

	// The stand-in's next write report.
	string Written()
	{
		while (true)
		{
			// Each pass reads one output line and skips any that is not a write report. If no line
			// comes within 5 s, or the stream ends, the method returns null, which fails the
			// caller's comparison.
			Task<string> line = controller.StandardOutput.ReadLineAsync();
			if (!Until(() => line.IsCompleted) || line.Result == null)
				return null;
			if (line.Result.StartsWith("write "))
				return line.Result;
		}
	}

	// Waits until timer1 has sent the whole queue.
	void QueueEnds()
	{
		var timer1 = (System.Timers.Timer)typeof(Form1).GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		Until(() => !timer1.Enabled);
	}

	[Fact]
	public void ReadAllFillsTheNotebookFromTheRegisters()
	{
		Open(false);
		Connect();
		// Old reads are cleared and row 12 is set to 90 and 9, so a 1.5 seen next can only come
		// from btnRead reading 0x1100 again.
		form.frmdata.dssys.readdata.Clear();
		Adr("12")["iValue"] = 90;
		Adr("12")["dValue"] = 9m;
		bool shown = false;
		Dialog("btnSet", box =>
		{
			Editors2Tests.Ctl<Button>(box, "btnRead").PerformClick();
			shown = Until(() => P("12").dValue == 1.5m);
		});
		Assert.True(shown);
		Assert.Equal(new[] { "15", "95" }, new[] { Read("1100"), Read("1101") });
	}

	[Fact]
	public void RowWriteArrivesAndReadsBack()
	{
		Open(true);
		Connect();
		string written = null;
		Dialog("btnSet", box =>
		{
			Authorise(box);
			P("13").dValue = 96;
			P("13").button1.PerformClick();
			written = Written();
			Until(() => Read("1101") == "96");
		});
		Assert.Equal("write 4353 96", written);
		Assert.Equal(96L, Adr("13")["iValue"]);
	}

	[Fact]
	public void WriteAllIsRefusedBeforeThePasswordAndWritesEverySettingAfter()
	{
		Open(false);
		Connect();
		string written = null;
		Dialog("btnSet", box =>
		{
			var setup = Editors2Tests.Ctl<Button>(box, "btnSetup");
			setup.PerformClick();
			// Before authorisation the click leaves btnSetup disabled and sends nothing, so the
			// first report read is the one made after the password.
			Assert.False(setup.Enabled);
			Authorise(box);
			P("13").dValue = 96;
			setup.PerformClick();
			written = Written();
		});
		// One frame from 0x1100 carries all five settings: the typed 96 in place of 95, the rest
		// as read, and 0x1104 as 0.
		Assert.Equal("write 4352 15 96 1650 1 0", written);
	}

	[Fact]
	public void MaskedRowChangesOnlyItsBits()
	{
		Open(true);
		Adr("14")["bMarkValue"] = true;
		Adr("14")["iMarkValue"] = 0xF0;
		P("14").obMarkValue = true;
		P("14").oiMarkValue = 0xF0;
		Connect();
		string written = null;
		Dialog("btnSet", box =>
		{
			Authorise(box);
			// 0x0672 masked with 0xF0 is 0x70, which the row shows as 7, so the masked bits are
			// shown shifted down.
			Assert.Equal(7m, P("14").dValue);
			P("14").dValue = 5;
			P("14").button1.PerformClick();
			written = Written();
		});
		// 1650 is 0x0672: its second digit becomes 5.
		Assert.Equal("write 4354 " + 0x0652, written);
	}

	[Fact]
	public void MaskedRowWhoseReadGoesUnansweredShowsANotice()
	{
		// The stand-in gives station 1 its number but leaves station 5 unanswered.
		Open(true, "ID=5");
		Ctl<Button>("btnLine").PerformClick();
		bool shown = false;
		Dialog("btnSet", box =>
		{
			Authorise(box);
			P("14").obMarkValue = true;
			P("14").oiMarkValue = 0xF0;
			P("14").button1.PerformClick();
			shown = Until(() => Application.OpenForms.OfType<frmMessageBox>().Any());
		});
		Assert.True(shown);
	}

	[Fact]
	public void PasswordAndDateTimeRowsWriteTheirRegisters()
	{
		Open(false);
		// A PASSWORD row for code 18 at 4357 (0x1105), one register long, is added. inifrmsetparam
		// then rebuilds the parameter window so it holds a password18 control.
		DataRow psw = form.frmdata.dssys.dtAdr.NewRow();
		psw["controller_type"] = "1";
		psw["cCode"] = "18";
		psw["cType"] = "0001";
		psw["cJkType"] = "PASSWORD";
		psw["iAdress"] = 4357;
		psw["iLenght"] = 1;
		psw["iDispNumber"] = 20;
		form.frmdata.dssys.dtAdr.Rows.Add(psw);
		typeof(Form1).GetMethod("inifrmsetparam", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
		Connect();
		string[] written = new string[2];
		Dialog("btnSet", box =>
		{
			Authorise(box);
			var row = Editors2Tests.Ctl<itemSetPsw>(box, "password18");
			row.numericUpDown1.Value = 4321;
			row.button1.PerformClick();
			written[0] = Written();
			// The password's queue ends before the next row is sent.
			QueueEnds();
			var dt = Editors2Tests.Ctl<itemDatetime>(box, "datetime16");
			// The six boxes fill three registers, two boxes to a register with the first in the
			// high byte: 24*256+5, 12*256+31 and 23*256+59, written from 4131 (0x1023).
			dt.nudDate1.Value = 24;
			dt.nudDate2.Value = 5;
			dt.nudDate3.Value = 12;
			dt.nudDate4.Value = 31;
			dt.nudDate5.Value = 23;
			dt.nudDate6.Value = 59;
			dt.button1.PerformClick();
			written[1] = Written();
		});
		Assert.Equal(new[] { "write 4357 4321", "write 4131 " + (24 * 256 + 5) + " " + (12 * 256 + 31) + " " + (23 * 256 + 59) }, written);
	}

	// A key typed into a box whose text it replaces, as the box's own text box takes it.
	static void Type(NumericUpDown box, string key)
	{
		// Text set in the inner text box leaves Value unchanged until the NumericUpDown parses it,
		// so the write must pick up typed text not yet committed. Single fails if the box holds
		// any other number of text boxes.
		box.Controls.OfType<TextBox>().Single().Text = key;
	}

	[Fact]
	public void OneKeyTypedAgainAfterAWriteAndItsReadBackIsWritten()
	{
		Open(false);
		Connect();
		var written = new System.Collections.Generic.List<string>();
		Dialog("btnSet", box =>
		{
			Authorise(box);
			var dt = Editors2Tests.Ctl<itemDatetime>(box, "datetime16");
			// Each key replaces the text, so row 13 is written as 7 and then 8. The date register
			// is written as 0*256+7 and then 0*256+8, with the other boxes at 0.
			foreach (string key in new[] { "7", "8" })
			{
				Type(P("13").numericUpDown1, key);
				P("13").button1.PerformClick();
				written.Add(Written());
				QueueEnds();
				Type(dt.nudDate2, key);
				dt.button1.PerformClick();
				written.Add(Written());
				QueueEnds();
			}
		});
		Assert.Equal(new[] { "write 4353 7", "write 4131 7 0 0", "write 4353 8", "write 4131 8 0 0" }, written);
	}

	[Fact]
	public void CalibrationTableWrittenArrives()
	{
		Open(true);
		Connect();
		string expected = null;
		string written = null;
		Dialog("btnAdj", box =>
		{
			// Ordering the first tab's points by address puts them in frame order, so the expected
			// frame is every point's raw value from 4610 (0x1202) on.
			var page = ((frmSetCalib)box).itemTabSensor1.tabControl1.TabPages[0];
			var points = page.Controls.OfType<parameter>().OrderBy(p => p.iAddress).ToArray();
			points[2].dValue = 25;
			expected = "write 4610 " + string.Join(" ", points.Select(p => p.iValue));
			Editors2Tests.Ctl<itemButton>(box, "itembutton01").button1.PerformClick();
			written = Written();
		});
		Assert.Equal(expected, written);
	}

	// Waits for n monitor polls: each reads the row at 0x1001 again.
	void Polls(int n)
	{
		var rows = form.frmdata.dssys.readdata.Rows;
		for (int i = 0; i < n; i++)
		{
			// The first row found may come from a poll made before this call. Removing it each
			// time and waiting for it again ensures n polls have run since the call began.
			Assert.True(Until(() => Read("1001") != null));
			rows.Remove(rows.Find("1001"));
		}
		Assert.True(Until(() => Read("1001") != null));
	}

	[Fact]
	public void TypedValuesOutlastMonitorPollsAndAreWritten()
	{
		Open(false, "MonitorTime=1");
		Connect();
		string[] written = new string[2];
		string expected = null;
		Dialog("btnSet", box =>
		{
			Authorise(box);
			// The password write's end redraws the window.
			QueueEnds();
			P("13").dValue = 96;
			Polls(2);
			P("13").button1.PerformClick();
			written[0] = Written();
			// The write's read-back, which redraws both windows, ends.
			QueueEnds();
		});
		Dialog("btnAdj", box =>
		{
			var points = ((frmSetCalib)box).itemTabSensor1.tabControl1.TabPages[0].Controls.OfType<parameter>().OrderBy(p => p.iAddress).ToArray();
			points[2].dValue = 25;
			points[5].dValue = 4;
			expected = "write 4610 " + string.Join(" ", points.Select(p => p.iValue));
			Polls(2);
			Editors2Tests.Ctl<itemButton>(box, "itembutton01").button1.PerformClick();
			written[1] = Written();
		});
		Assert.Equal(new[] { "write 4353 96", expected }, written);
	}

	[Fact]
	public void CalibrationWindowShowsTheTableReadAndASensorWithoutOne()
	{
		Open(false);
		DataRow sensor = form.frmdata.dssys.dtSensor.NewRow();
		sensor["controller_type"] = "1";
		sensor["cSensorId"] = "02";
		// A second sensor, 02, at 4640 (0x1220) with iVPoint and iRPoint at 0, is added before the
		// line opens. The window must still give it its own tab.
		sensor["iAdress"] = 4640;
		sensor["iDispNumber"] = 2;
		sensor["iVPoint"] = 0;
		sensor["iRPoint"] = 0;
		sensor["dRDispRate"] = 1;
		sensor["dVDispRate"] = 1;
		sensor["dVMax"] = 9999;
		form.frmdata.dssys.dtSensor.Rows.Add(sensor);
		Connect();
		Assert.True(Until(() => Read("1202") == "7"));
		decimal shown = 0;
		int pages = 0;
		Dialog("btnAdj", box =>
		{
			var tabs = ((frmSetCalib)box).itemTabSensor1.tabControl1;
			shown = ((parameter)tabs.TabPages[0].Controls["parameterR1"]).dValue;
			pages = tabs.TabCount;
		});
		Assert.Equal(new[] { 7m, 2m }, new[] { shown, pages });
	}

	[Fact]
	public void PageAddedInItsEditorShowsInTheParameterWindow()
	{
		Open(false);
		Ctl<Button>("btnAdr").PerformClick();
		Dialog("btnAdr1", box =>
		{
			DataRow page = form.frmdata.dssys.dtType.NewRow();
			page["controller_type"] = "1";
			page["cType"] = "0009";
			page["iDispNumber"] = 9;
			form.frmdata.dssys.dtType.Rows.Add(page);
		});
		int shown = 0;
		Dialog("btnSet", box => shown = box.Controls.Find("tabPage0009", true).Length);
		Assert.Equal(1, shown);
	}

	[Fact]
	public void RegisterTestReadsAndWritesOneAddress()
	{
		Open(false);
		Connect();
		Ctl<Button>("btnAdr").PerformClick();
		// The read puts 0x1400's 321 into nudTestData0, while the write takes nudTestData1 and is
		// reported as 5120, which is 0x1400 in decimal.
		Ctl<NumericUpDown>("nudTestAdr").Value = 0x1400;
		Ctl<Button>("btnTestRead").PerformClick();
		Assert.True(Until(() => Ctl<NumericUpDown>("nudTestData0").Value == 321));
		Ctl<NumericUpDown>("nudTestData1").Value = 77;
		Ctl<Button>("btnWrite").PerformClick();
		Assert.Equal("write 5120 77", Written());
		Ctl<NumericUpDown>("nudTestAdr").Value = 4200;
		foreach (string key in new[] { "5", "6" })
		{
			Type(Ctl<NumericUpDown>("nudTestData1"), key);
			Ctl<Button>("btnWrite").PerformClick();
			Assert.Equal("write 4200 " + key, Written());
		}
	}

	[Fact]
	public void NotebookSkipsAnItemWithoutAValue()
	{
		Open(false);
		P("12").dValue = 3;
		// Row 12 has a raw value but no dValue, so readdata must keep the control's 3 instead of
		// taking 15 or a null.
		Adr("12")["iValue"] = 15;
		Adr("12")["dValue"] = DBNull.Value;
		SetParam.readdata();
		Assert.Equal(3m, P("12").dValue);
	}
}
