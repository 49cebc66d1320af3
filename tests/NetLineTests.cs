using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using elvalia;
using Meter;
using Xunit;

// Form1 on the network line (setup.ini: LineType=NET, PhoneNumber=127.0.0.1:PORT) against the
// controller stand-in's TCP side.
public class NetLineTests : IDisposable
{
	readonly string cwd = Environment.CurrentDirectory;
	readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
	readonly int port = FreePort();
	Process controller;
	Form1 form;

	public NetLineTests()
	{
		Environment.CurrentDirectory = dir;
	}

	public void Dispose()
	{
		// The line is taken down through its button before the form closes, so the connection is
		// closed by the form itself.
		if (Line)
			Ctl<Button>("btnLine").PerformClick();
		form?.Close();
		if (controller != null && !controller.HasExited) controller.Kill();
		Environment.CurrentDirectory = cwd;
	}

	internal static int FreePort()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int free = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return free;
	}

	static bool Line
	{
		// bline is a static field of elvalia.Module and tells whether the line is up.
		get { return (bool)typeof(Form1).Assembly.GetType("elvalia.Module").GetField("bline").GetValue(null); }
	}

	T Ctl<T>(string name) where T : Control
	{
		return Editors2Tests.Ctl<T>(form, name);
	}

	object Call(string name, params object[] args)
	{
		return typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
	}

	static bool Until(Func<bool> done)
	{
		var clock = Stopwatch.StartNew();
		// Up to five seconds, pumping messages so the UI-thread handlers can run while waiting;
		// the final call decides the result.
		while (!done() && clock.ElapsedMilliseconds < 5000)
		{
			Application.DoEvents();
			Thread.Sleep(5);
		}
		return done();
	}

	// Oil pressure 35, speed 1500 and btnCont's lamp bit in the monitor range; one setting and one
	// calibration register.
	void Connect(bool standin)
	{
		if (standin)
			controller = ComPortTests.StartController(dir, "COM1 --tcp " + port, "0x1001=35 0x1002=1500 0x1010=1 0x1100=12 0x1200=34");
		File.WriteAllLines("setup.ini", new[] { "LineType=NET", "PhoneNumber=127.0.0.1:" + port });
		form = new Form1();
		form.Show();
		Application.DoEvents();
		Ctl<Button>("btnLine").PerformClick();
	}

	bool Shown()
	{
		// The oil pressure meter is a gbOp control showing 3.5 for the raw 35, and the speed gauge
		// must reach 1500.
		return Ctl<Panel>("pnlMeter").Controls[6] is gbOp op && op.textBox1.Text == "3.5" && Ctl<Meter.Meter>("pnl0b").Value == 1500;
	}

	string Read(string addr)
	{
		var rw = form.frmdata.dssys.readdata.Rows.Find(addr);
		return rw == null ? null : Convert.ToString(rw["rdata"]);
	}

	bool Said(string text)
	{
		while (true)
		{
			// A read is started per line and waited on with Until; a timeout or the end of the
			// output returns false, and any other line is skipped.
			Task<string> line = controller.StandardOutput.ReadLineAsync();
			if (!Until(() => line.IsCompleted) || line.Result == null)
				return false;
			if (line.Result == text)
				return true;
		}
	}

	[Fact]
	public void HandshakeReadsAllRangesThenThePollKeepsTheMonitorShown()
	{
		Connect(true);
		Assert.True(Line);
		Assert.True(Until(Shown));
		Assert.Equal(new[] { "12", "34" }, new[] { Read("1100"), Read("1200") });
		// After readdata is cleared, only the poll can fill it again; 1002 comes back but 1100
		// does not, so the poll reads the monitor range only.
		form.frmdata.dssys.readdata.Clear();
		Assert.True(Until(() => Read("1002") == "1500"));
		Assert.Null(Read("1100"));
	}

	[Fact]
	public void ModeCommandAndPasswordWriteArriveAsThemselves()
	{
		Connect(true);
		Assert.True(Until(Shown));
		Ctl<Button>("btnStop").PerformClick();
		Assert.True(Said("write 4864 5"));
		Call("setpsw1", "1001", "2", "300");
		// The hex address "1001" arrives as 4097 and the value 300 unchanged.
		Assert.True(Said("write 4097 300"));
	}

	[Fact]
	public void ControllerClosingTakesTheLineDownOnce()
	{
		int closes = 0;
		Connect(true);
		Assert.True(Until(Shown));
		((tcpConnection)typeof(Form1).GetField("client", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).LineReceived +=
			(sender, data, buffer, n) => { if (n <= 0) Interlocked.Increment(ref closes); };
		controller.Kill();
		Assert.True(Until(() => !Line));
		Assert.Equal("联机失败", Ctl<TextBox>("txtStaus").Text);
		Assert.False(Ctl<Button>("btnCont").Enabled);
		// The wait gives any second close report time to arrive before the count is checked.
		Thread.Sleep(200);
		Assert.Equal(1, closes);
	}

	// A loopback connection whose far end is peer.
	static TcpClient Connected(out Socket peer)
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		var client = new TcpClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
		// AcceptSocket returns the server side of the connection the TcpClient just opened; the
		// listener is then no longer needed.
		peer = listener.AcceptSocket();
		listener.Stop();
		return client;
	}

	// A reply that came in while a long write was under way is still taken when the connection
	// drops and the write fails: the write lets go of the stream.
	[Fact]
	public void AFailedWriteReleasesTheStream()
	{
		Socket peer;
		var line = new tcpConnection(Connected(out peer));
		var taken = new ManualResetEventSlim();
		// Only a real data arrival (n above zero) sets the flag.
		line.LineReceived += (sender, data, buffer, n) => { if (n > 0) taken.Set(); };
		Task.Run(() =>
		{
			Thread.Sleep(300);
			peer.Send(new byte[] { 1 });
			Thread.Sleep(300);
			// A zero linger makes Close reset the connection rather than close it gracefully, so
			// the pending write fails.
			peer.LingerState = new LingerOption(true, 0);
			peer.Close();
		});
		// 32 MiB is more than the socket buffers take, so the write is still blocked when the byte
		// arrives and when the reset comes.
		Assert.ThrowsAny<IOException>(() => line.SendByteData(new byte[1 << 25], 1 << 25));
		Assert.True(taken.Wait(2000));
		line.Close();
	}

	// The socket read loop ends once the peer has closed.
	[Fact]
	public void SocketReadLoopEndsWhenThePeerCloses()
	{
		Socket peer, peer2;
		var line = new tcpConnection(Connected(out peer));
		// The read loop is pointed at a second connection so that closing peer2 ends it without
		// touching the first.
		line.socketclient = Connected(out peer2).Client;
		// asyread is private and blocking, so it runs on a background thread that cannot keep the
		// test process alive.
		var loop = new Thread(() => typeof(tcpConnection).GetMethod("asyread", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(line, null)) { IsBackground = true };
		loop.Start();
		peer2.Close();
		Assert.True(loop.Join(2000));
		line.Close();
		peer.Close();
	}

	[Fact]
	public void RefusedAddressLeavesTheLineDown()
	{
		Connect(false);
		Assert.False(Line);
		Assert.Equal("联机失败", Ctl<TextBox>("txtStaus").Text);
		Assert.False(Ctl<Button>("btnCont").Enabled);
	}
}
