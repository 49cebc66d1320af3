/*
 * Opens the main window as the program does and checks its layout, language switching, reloading
 * after an editor closes, the trend button and the password gate on writing setup data. The
 * constructor moves the working folder to a fresh temp folder before creating Form1, so the
 * setup.ini it writes never touches a shared folder. Dispose closes the form and restores the
 * folder. Private fields and methods are reached through reflection.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using elvalia;
using Meter;
using Xunit;

// Form1 as Main shows it, on the setupdata.xml beside the program; setup.ini goes to a fresh
// working folder.
public class MainWindowTests : IDisposable
{
	readonly string cwd = Environment.CurrentDirectory;
	readonly Form1 form;

	public MainWindowTests()
	{
		Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
		form = new Form1();
		form.Show();
		Application.DoEvents();
	}

	public void Dispose()
	{
		form.Close();
		Environment.CurrentDirectory = cwd;
	}

	T Ctl<T>(string name) where T : Control
	{
		return Editors2Tests.Ctl<T>(form, name);
	}

	object Field(object o, string name)
	{
		// Reads a private instance field by name; it fails if the name does not exist.
		return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
	}

	[Fact]
	public void WindowBuildsAStripPanelPerMeterAndTheLamps()
	{
		// Eight meters of the shipped controller are strip kinds; the two meter sets are not.
		Assert.Equal(8, Ctl<Panel>("pnlMeter").Controls.Count);
		Assert.IsType<gbOp>(Ctl<Panel>("pnlMeter").Controls[6]);
		// panel3 is expected to hold two rows of four lamp controls.
		Assert.Equal(2 * 4, Ctl<Panel>("panel3").Controls.Count);
		Assert.Equal("控制", Ctl<Button>("btnCont").Text);
	}

	[Fact]
	public void EditorClosedReloadsTheData()
	{
		// The row is deleted only in memory; after an editor is opened and closed, its return
		// shows the data was reloaded from setupdata.xml.
		form.frmdata.dssys.dtMeter.Rows.Find(new object[] { "1", "02" }).Delete();
		Ctl<Button>("btnAdr").PerformClick();
		// Answer closes the next dialog that comes up, so the test does not block on it.
		Editors2Tests.Answer(box => box.Close());
		Ctl<Button>("btnBitAdr").PerformClick();
		Assert.NotNull(form.frmdata.dssys.dtMeter.Rows.Find(new object[] { "1", "02" }));
		// The rebuilt strip panel has all eight meters again, including the deleted one.
		Assert.Equal(8, Ctl<Panel>("pnlMeter").Controls.Count);
	}

	[Fact]
	public void LanguageButtonCyclesTheCaptions()
	{
		var line = Ctl<Button>("btnLine");
		Assert.Equal("联机", line.Text);
		// Each click moves to the next language, in the order simplified, traditional, English,
		// then back to simplified.
		Ctl<Button>("btnEC").PerformClick();
		Assert.Equal("聯機", line.Text);
		Ctl<Button>("btnEC").PerformClick();
		Assert.Equal("Line", line.Text);
		Assert.Equal("Control", Ctl<Button>("btnCont").Text);
		Ctl<Button>("btnEC").PerformClick();
		Assert.Equal("联机", line.Text);
	}

	[Fact]
	public void LanguageSwitchKeepsTheGaugesItems()
	{
		Ctl<Button>("btnEC").PerformClick();
		Ctl<Button>("btnEC").PerformClick();
		// The monitor poll shows the chosen gauge sets again (dispyb).
		typeof(Form1).GetMethod("dispyb", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
		Assert.Equal("Engine", Ctl<ComboBox>("cmbWave").Text);
		Assert.Equal("Oil pressure", Ctl<ComboBox>("cmbWave1").Text);
		Assert.Equal("Oil pressure", Ctl<gbWave>("gbWave4").comboBox1.Text);
	}

	[Fact]
	public void TrendButtonOpensTheTrendPanels()
	{
		var gauges = Ctl<Panel>("pnlDl0");
		var button = Ctl<Button>("btnD0l");
		// The mouse meets the front panel at the button's middle.
		Assert.Same(button.Parent, gauges.GetChildAtPoint(gauges.PointToClient(button.PointToScreen(new Point(75, 11)))));
		button.PerformClick();
		Assert.True(Ctl<Panel>("pnleWave").Visible);
	}

	[Fact]
	public void WriteAllWaitsForThePassword()
	{
		var frmsetparam = (frmSetParam)Field(form, "frmsetparam");
		// The password is stored in the form's data folder, so that folder is pointed at the temp
		// working folder.
		form.frmdata.gcurrentpath = Environment.CurrentDirectory;
		Assert.True(form.frmdata.cPsw("pwdadjust", "1234"));
		Assert.False(frmsetparam.btnSetup.Enabled);
		// The wrong password is tried first, so the check also shows that a failed attempt leaves
		// btnSetup disabled.
		foreach (var psw in new[] { "4321", "1234" })
		{
			Editors2Tests.Answer(box =>
			{
				Editors2Tests.Ctl<TextBox>(box, "txtPsw").Text = psw;
				Editors2Tests.Ctl<Button>(box, "button1").PerformClick();
				Editors2Tests.Ctl<Button>(box, "btnOk").PerformClick();
				box.Close();
			});
			typeof(frmSetParam).GetMethod("btnPsw_Click", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(frmsetparam, new object[] { null, EventArgs.Empty });
			Assert.Equal(psw == "1234", frmsetparam.btnSetup.Enabled);
		}
	}
}
