/*
 * xUnit tests for ComIO.ComPort run against a Python controller stub. Each test instance makes a
 * fresh temporary folder, points KERNEL32_COM_DIR at it, and starts controller.py serving COM3
 * with register 0x1000 holding 1234. Dispose kills the stub and waits for it to exit. The tests
 * cover port listing, a Modbus RTU read answered through OnComm, and parsing of the Settings
 * string.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using ComIO;
using Xunit;

public class ComPortTests : IDisposable
{
	/// <summary>
	/// The folder name carries a new GUID, so each test instance and its stub work in a folder of
	/// their own.
	/// </summary>
	readonly string dir = Path.Combine(Path.GetTempPath(), "comtest-" + Guid.NewGuid().ToString("N"));
	readonly Process controller;

	public ComPortTests()
	{
		Directory.CreateDirectory(dir);
		Environment.SetEnvironmentVariable("KERNEL32_COM_DIR", dir);
		// The read test expects this value of 1234 back as the bytes 04 D2.
		controller = StartController(dir, "COM3", "0x1000=1234");
	}

	public void Dispose()
	{
		if (!controller.HasExited) controller.Kill();
		controller.WaitForExit();
	}

	internal static string RepoPath(string name)
	{
		var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
		while (!Directory.Exists(Path.Combine(d.FullName, "stubs"))) d = d.Parent;
		return Path.Combine(d.FullName, name);
	}

	internal static Process StartController(string dir, string port, string regs)
	{
		var p = Process.Start(new ProcessStartInfo("python3",
			"\"" + RepoPath("stubs/controller/controller.py") + "\" --dir \"" + dir + "\" --port " + port + " " + regs)
			{ UseShellExecute = false, RedirectStandardOutput = true });
		// This blocks until the stub prints its first line, and a line that does not start with
		// "ready" fails the test before any port is touched.
		Assert.StartsWith("ready", p.StandardOutput.ReadLine());
		return p;
	}

	[Fact]
	public void GetComsListsThePortThatIsThereAndNoOther()
	{
		string[] coms = new ComPort().GetComs();
		// The first element is the number of ports found, as text, and the device paths follow it.
		Assert.Equal("1", coms[0]);
		Assert.Equal("\\\\.\\COM3", coms[1]);
		// A port closed again is probed, so one that another holds now is left out.
		var closed = new ComPort { CommPort = 3 };
		closed.PortOpen = true;
		closed.PortOpen = false;
		var other = new ComPort { CommPort = 3 };
		other.PortOpen = true;
		Assert.True(other.PortOpen);
		// GetComs probes the port afresh, so COM3, now held by other, is no longer counted.
		Assert.Equal("0", closed.GetComs()[0]);
		other.PortOpen = false;
	}

	[Fact]
	public void ReadRequestIsAnsweredThroughOnComm()
	{
		var port = new ComPort { CommPort = 3, Settings = "9600,n,8,1", RThreshold = 1, InputLen = 0 };
		var reply = new List<byte>();
		var done = new ManualResetEvent(false);
		port.OnComm += (s, e) =>
		{
			// Only CommEvent 2 carries input here, and every other event is ignored.
			if (port.CommEvent != 2) return;
			lock (reply) reply.AddRange((byte[])port.Input);
			// The expected 85 bytes are 3 header bytes, plus 40 registers of 2 bytes each, plus 2
			// CRC bytes.
			if (reply.Count >= 85) done.Set();
		};
		port.PortOpen = true;
		Assert.True(port.PortOpen);
		port.CheckReceThread();
		// This is a function 3 read of 0x28 = 40 registers from address 0x1000, for station 1,
		// with the CRC 41 14 last.
		port.Output = new byte[] { 0x01, 0x03, 0x10, 0x00, 0x00, 0x28, 0x41, 0x14 };
		Assert.True(done.WaitOne(5000));
		port.PortOpen = false;
		// The reply must start with station 1, function 3 and a byte count of 0x50 = 80, followed
		// by 0x04D2 = 1234 from register 0x1000.
		Assert.Equal(new byte[] { 0x01, 0x03, 0x50, 0x04, 0xD2 }, reply.GetRange(0, 5).ToArray());
		Assert.Equal(85, reply.Count);
	}

	[Fact]
	public void SettingsParseFourFieldsAndFallBackOtherwise()
	{
		var port = new ComPort { Settings = "19200,E,7,2" };
		// Parity E maps to 2, and the getter writes the letter back in lower case.
		Assert.Equal(new[] { 19200, 2, 7, 2 }, new[] { port.BaudRate, port.Parity, port.ByteSize, port.StopBits });
		Assert.Equal("19200,e,7,2", port.Settings);
		port.Settings = "4800,x,8,1.5";
		// An unknown parity letter falls back to n and leaves the other fields as given. A string
		// of only three fields resets everything to 9600,n,8,1.
		Assert.Equal("4800,n,8,1.5", port.Settings);
		port.Settings = "1200,o,8";
		Assert.Equal("9600,n,8,1", port.Settings);
	}
}
