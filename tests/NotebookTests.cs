/*
 * Builds the parameter notebook and the sensor notebook from the shipped data and checks their
 * pages, row controls, captions, shown values and button events. Notebook sets an itemTabControl's
 * flags as frmSetParam does, calls definetab and shows it on a plain form. Item finds a control on
 * a page by its page code and control name, and LoadRegisters reuses FrmDataTests' private helper
 * through reflection. Values reach the controls in two steps: frmData.getdata turns registers into
 * item values, then the notebook's readdata shows them.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Meter;
using Xunit;

public class NotebookTests
{
	// itemTabControl as frmSetParam's designer code and initfrmSetParam set it up, then shown.
	static itemTabControl Notebook(frmData frmdata, string language)
	{
		var tab = new itemTabControl { bDispAddress = true, bDispMemo = true, controller_type = "1" };
		// bEN is true for every language except English.
		tab.bEN = !language.Equals("English");
		tab.cLanguage = language;
		tab.bSet = false;
		tab.bEditAddress = false;
		tab.frmdata = frmdata;
		tab.dsSys1 = frmdata.dssys;
		// definetab must run after frmdata and dsSys1 are set, since it builds the pages from
		// their rows.
		tab.definetab();
		new Form { Controls = { tab }, Width = 900, Height = 600 }.Show();
		Application.DoEvents();
		return tab;
	}

	static T Item<T>(TabControl tabs, string page, string name) where T : Control
	{
		// Pages are named "tabPage" plus the type code, and controls are looked up only among the
		// page's direct children.
		return (T)tabs.Controls["tabPage" + page].Controls[name];
	}

	static void LoadRegisters(frmData frmdata, int start, params int[] values)
	{
		// The helper is private and static in FrmDataTests, so it is found with NonPublic and
		// Static binding flags.
		typeof(FrmDataTests).GetMethod("LoadRegisters", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { frmdata, start, values });
	}

	[Theory]
	[InlineData("English", "Setup", "Calibration", "Low oil pressure alarm", "Protection", "Write Setup Data")]
	[InlineData("Big5", "參數設定", "校正", "低油壓報警", "保護", "寫參數設定參數")]
	[InlineData("Chinese", "参数设定", "校正", "低油压报警", "保护", "写参数设定参数")]
	public void NotebookHasAPagePerTypeWithItsRowsInOrderAndCaptions(string language, string setup, string calibration, string name, string group, string write)
	{
		var tab = Notebook(FrmDataTests.Joined(), language);
		var pages = tab.tabControl1.TabPages.Cast<TabPage>();
		Assert.Equal(new[] { "tabPage0001", "tabPage0002" }, pages.Select(p => p.Name));
		Assert.Equal(new[] { setup, calibration }, pages.Select(p => p.Text));
		Assert.Equal(new[] { "group11", "parameter12", "parameter13", "parameter14", "parameter15", "datetime16", "parameter17", "itembutton0001" },
			pages.First().Controls.Cast<Control>().OrderBy(c => c.Top).Select(c => c.Name));
		Assert.Equal(new[] { "parameter21", "parameter22", "itembutton0002" }, pages.Last().Controls.Cast<Control>().OrderBy(c => c.Top).Select(c => c.Name));
		Assert.Equal(name, Item<parameter>(tab.tabControl1, "0001", "parameter12").label2.Text);
		Assert.Equal(group, Item<itemGroup>(tab.tabControl1, "0001", "group11").label1.Text);
		Assert.Equal(write, Item<itemButton>(tab.tabControl1, "0001", "itembutton0001").button1.Text);
	}

	[Fact]
	public void ReadValuesShowInTheirRowsAfterReaddata()
	{
		var frmdata = FrmDataTests.Joined();
		var tab = Notebook(frmdata, "English");
		// 4352 is 0x1100, the address of parameter12, so its raw 25 shows as 2.5.
		LoadRegisters(frmdata, 4352, 25, 0, 0, 0, 1);
		// 4131 is 0x1023; each register holds two date parts as high and low bytes, so 0x1805,
		// 0x0E0C and 0x1E00 give 24, 5, 14, 12, 30, 0.
		LoadRegisters(frmdata, 4131, 0x1805, 0x0E0C, 0x1E00);
		frmdata.getdata();
		tab.readdata();
		Assert.Equal(2.5m, Item<parameter>(tab.tabControl1, "0001", "parameter12").dValue);
		Assert.Equal("Manual", Item<parameter>(tab.tabControl1, "0001", "parameter15").label6.Text);
		Assert.Equal("psi", Item<parameter>(tab.tabControl1, "0001", "parameter17").label6.Text);
		var datetime = Item<itemDatetime>(tab.tabControl1, "0001", "datetime16");
		Assert.Equal(new decimal[] { 24, 5, 14, 12, 30, 0 }, new[] { datetime.nudDate1.Value, datetime.nudDate2.Value, datetime.nudDate3.Value, datetime.nudDate4.Value, datetime.nudDate5.Value, datetime.nudDate6.Value });
	}

	[Fact]
	public void WriteButtonsRaiseTheirEventsWithTheirItemOnceSetupIsAuthorised()
	{
		var frmdata = FrmDataTests.Joined();
		// Marking row 13 with cSubItem lets the group button hide parameter13 while parameter12
		// stays shown.
		frmdata.dssys.dtAdr.Rows.Find(new object[] { "1", "13" })["cSubItem"] = "true";
		var tab = Notebook(frmdata, "English");
		var p12 = Item<parameter>(tab.tabControl1, "0001", "parameter12");
		// Write buttons stay disabled until bSetSetup is set.
		Assert.False(p12.button1.Enabled);
		tab.bSetSetup = true; // as frmSetParam.enablebtn after the password
		// Calibration rows stay disabled even after setup is authorised.
		Assert.False(Item<parameter>(tab.tabControl1, "0002", "parameter21").button1.Enabled);
		object got = null;
		tab.LineButtonClicked += p => got = p;
		// Every handler writes the same variable, so each Assert.Same shows which control raised
		// the event.
		tab.LineButtonClicked5 += g => got = g;
		tab.LineButtonClicked3 += b => got = b;
		p12.button1.PerformClick();
		Assert.Same(p12, got);
		Assert.Equal("1100", p12.cAddress);
		var group = Item<itemGroup>(tab.tabControl1, "0001", "group11");
		group.button1.PerformClick();
		Assert.Same(group, got);
		Assert.False(Item<parameter>(tab.tabControl1, "0001", "parameter13").Visible);
		Assert.True(p12.Visible);
		group.button1.PerformClick();
		Assert.True(Item<parameter>(tab.tabControl1, "0001", "parameter13").Visible);
		var page = Item<itemButton>(tab.tabControl1, "0001", "itembutton0001");
		page.button1.PerformClick();
		Assert.Same(page, got);
		Assert.Equal("0001", page.cCode);
	}

	[Fact]
	public void PasswordAndNameRowsBecomeTheirItems()
	{
		var frmdata = FrmDataTests.Joined();
		// The cJkType values change which control is built, so the rows become password14 and
		// itemname17 instead of parameter rows.
		frmdata.dssys.dtAdr.Rows.Find(new object[] { "1", "14" })["cJkType"] = "PASSWORD";
		frmdata.dssys.dtAdr.Rows.Find(new object[] { "1", "17" })["cJkType"] = "NAME";
		var tab = Notebook(frmdata, "English");
		tab.bSetSetup = true;
		itemSetPsw got = null;
		tab.LineButtonClicked1 += p => got = p;
		var psw = Item<itemSetPsw>(tab.tabControl1, "0001", "password14");
		psw.numericUpDown1.Value = 1234;
		psw.button1.PerformClick();
		Assert.Same(psw, got);
		// The event carries the row's address, its length and the typed value as strings.
		Assert.Equal(new[] { "1102", "01", "1234" }, new[] { got.cAddress, got.cLen, got.cValue });
		var name = Item<itemname>(tab.tabControl1, "0001", "itemname17");
		Assert.Equal("Pressure unit", name.label1.Text);
		name.button1.PerformClick();
		// After the name button is clicked, the group and page buttons are expected to show image
		// 0.
		Assert.Equal(0, Item<itemGroup>(tab.tabControl1, "0001", "group11").button1.ImageIndex);
		Assert.Equal(0, Item<itemButton>(tab.tabControl1, "0001", "itembutton0001").button2.ImageIndex);
	}

	[Fact]
	public void SensorPageShowsItsPointsAndItsButtonRaisesLineSensorClicked()
	{
		var frmdata = FrmDataTests.Joined();
		var sensors = new itemTabSensor { controller_type = "1", dsSys1 = frmdata.dssys, frmdata = frmdata, cLanguage = "English" };
		sensors.definetab();
		new Form { Controls = { sensors } }.Show();
		Application.DoEvents();
		Assert.Equal("Oil pressure sensor", sensors.tabControl1.TabPages[0].Text);
		var r2 = Item<parameter>(sensors.tabControl1, "01", "parameterR2");
		Assert.Equal(20m, r2.dValue);
		// 4612 is 0x1204, the register behind point R2, which shows 20 before the load and 25
		// after it.
		LoadRegisters(frmdata, 4612, 25);
		sensors.readdata();
		Assert.Equal(25m, r2.dValue);
		itemButton got = null;
		sensors.LineSensorClicked += b => got = b;
		Item<itemButton>(sensors.tabControl1, "01", "itembutton01").button1.PerformClick();
		Assert.Equal("01", got.cCode);
	}
}
