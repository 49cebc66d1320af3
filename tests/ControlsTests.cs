/*
 * UI tests for the Meter panels and gauges, fed by a frmData from FrmDataTests.Joined whose
 * registers are loaded as a controller reply would bring them. MeterPanels builds one gbBase panel
 * per known dtMeter row on a shown form. The tests then call readdata and compare text boxes, list
 * views, lamp colours and gauge pixels. Private handlers and FrmDataTests' loader are reached by
 * reflection. Single controls are checked too: itemButton captions, parameter code lists and
 * itemDatetime's BCD registers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Meter;
using Xunit;

public class ControlsTests
{
	/// <summary>
	/// The keys must equal the stored cMeterType text exactly, since rows of any other type are
	/// skipped.
	/// </summary>
	static readonly Dictionary<string, Type> Kinds = new Dictionary<string, Type> {
		{ "Lamp", typeof(gbLamp) }, { "Pressure", typeof(gbOp) }, { "Speed", typeof(gbZs) }, { "Alarm", typeof(gbAlarmCode) },
		{ "Tempearture", typeof(gbT) }, { "Voltage", typeof(gbV) }, { "Oil", typeof(gbOl) }, { "List", typeof(gbList) } };

	// The meter strip as Form1.setMeterPanel builds it: one panel per dtMeter row of a known type,
	// set up in Form1's order, docked left on a shown form.
	static Hashtable MeterPanels(frmData frmdata)
	{
		var htMeters = new Hashtable();
		var form = new Form { Width = 1400 };
		foreach (dsSys.dtMeterRow row in frmdata.dssys.dtMeter.Rows)
		{
			Type kind;
			if (!Kinds.TryGetValue((string)row["cMeterType"], out kind))
				continue;
			var panel = (gbBase)Activator.CreateInstance(kind);
			panel.controller_type = "1";
			// dsSys1 is set by reflection on the concrete panel type, while the other members go
			// through gbBase.
			kind.GetField("dsSys1").SetValue(panel, frmdata.dssys);
			panel.cMeterId = (string)row["cMeterId"];
			panel.cLanguage = "English";
			panel.Highlight = true;
			((Control)panel).Dock = DockStyle.Left;
			form.Controls.Add((Control)panel);
			// Hashtable.Add throws on a duplicate key, so two dtMeter rows of the same type would
			// fail here.
			htMeters.Add(row["cMeterType"], panel);
		}
		// Showing the form and pumping messages creates the handles and runs the Load events
		// before any readdata call.
		form.Show();
		Application.DoEvents();
		return htMeters;
	}

	// FrmDataTests' loader: registers from start on, as a recorded reply brings them.
	static void LoadRegisters(frmData frmdata, int start, params int[] values)
	{
		// The loader is private and static in FrmDataTests, so it is found and invoked through
		// reflection.
		typeof(FrmDataTests).GetMethod("LoadRegisters", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { frmdata, start, values });
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void EachPanelShowsItsItemsValueFromTheRegisters(bool atInvalidation)
	{
		var frmdata = FrmDataTests.Joined();
		// The Lamp and List rows get two items each.
		foreach (var id in new[] { "01", "08" })
		{
			// The Find keys are the controller type "1" and the meter id.
			frmdata.dssys.dtMeter.Rows.Find(new object[] { "1", id })["cItem1"] = "02";
			frmdata.dssys.dtMeter.Rows.Find(new object[] { "1", id })["cItem2"] = "08";
		}
		// The registers from 4097 get 35, 1500, 80, 245, 75, 0, 2 and 0. Pressure and voltage then
		// show 3.5 and 24.5, a rate of 0.1, while the others show their values as they are.
		LoadRegisters(frmdata, 4097, 35, 1500, 80, 245, 75, 0, 2, 0);
		frmdata.getdata();
		if (atInvalidation)
			foreach (var code in new[] { "01", "02", "03", "04", "05", "07" })
			{
				var adr = frmdata.dssys.dtAdr.Rows.Find(new object[] { "1", code });
				// Setting dInvalidation to the current value makes each of these readings invalid,
				// and the panels then show "OPEN".
				adr["dInvalidation"] = adr["dValue"];
			}
		var htMeters = MeterPanels(frmdata);
		foreach (gbBase panel in htMeters.Values)
			panel.readdata();
		Func<string, string> shown = v => atInvalidation ? "OPEN" : v;
		Assert.Equal(shown("3.5"), ((gbOp)htMeters["Pressure"]).textBox1.Text);
		Assert.Equal(shown("1500"), ((gbZs)htMeters["Speed"]).textBox1.Text);
		Assert.Equal(shown("80"), ((gbT)htMeters["Tempearture"]).textBox1.Text);
		Assert.Equal(shown("24.5"), ((gbV)htMeters["Voltage"]).textBox1.Text);
		Assert.Equal(shown("75"), ((gbOl)htMeters["Oil"]).textBox1.Text);
		var list = ((gbList)htMeters["List"]).listView1.Items;
		Assert.Equal(new[] { "Engine speed", shown("1500"), "rpm" }, new[] { list[0].Text, list[0].SubItems[1].Text, list[0].SubItems[2].Text });
		Assert.Equal("0", list[1].SubItems[1].Text);
		var alarm = (gbAlarmCode)htMeters["Alarm"];
		Assert.Equal(new[] { "2", "High coolant temperature", "0", "No alarm" }, new[] { alarm.txtPcode.Text, alarm.txtPcode1.Text, alarm.txtCode.Text, alarm.txtCode1.Text });
		var lamps = ((gbLamp)htMeters["Lamp"]).groupBox1.Controls;
		Assert.Equal(new[] { "Engine speed", "Last alarm" }, new[] { lamps[0].Text, lamps[1].Text });
		Assert.Equal(new[] { Color.Red, Color.Green }, new[] { lamps[0].BackColor, lamps[1].BackColor });
	}

	[Fact]
	public void PanelsAreWalkedThroughGbBase()
	{
		var frmdata = FrmDataTests.Joined();
		var htMeters = MeterPanels(frmdata);
		// The joined data has a row for every kind in Kinds, so exactly one panel is made per
		// kind.
		Assert.Equal(Kinds.Count, htMeters.Count);
		foreach (DictionaryEntry entry in htMeters)
		{
			var panel = (gbBase)entry.Value;
			// "Big5" picks the cNameBig title that the assertion below compares.
			panel.cLanguage = "Big5";
			panel.Highlight = false;
			panel.readdata();
			var row = frmdata.dssys.dtMeter.Rows.Find(new object[] { "1", panel.cMeterId });
			Assert.Equal(entry.Key, panel.cMeterType);
			Assert.False(panel.Highlight);
			// The group box holds the title; gbAlarmCode's Load used to blank it.
			Assert.Equal(row["cNameBig"], ((Control)panel).Controls[0].Text);
			// Without highlight a limit read keeps its white text on black.
			foreach (Control box in ((Control)panel).Controls[0].Controls)
				if (box is NumericUpDown)
					Assert.NotEqual(box.ForeColor, box.BackColor);
		}
	}

	[Fact]
	public void TemperatureHandlesSitOnTheSetpointsAndDragThem()
	{
		var frmdata = FrmDataTests.Joined();
		// Raising item 13's dMax to 120 lets the high alarm spinner pass the designer's limit of
		// 100.
		frmdata.dssys.dtAdr.Rows.Find(new object[] { "1", "13" })["dMax"] = 120m;
		var gbt = (gbT)MeterPanels(frmdata)["Tempearture"];
		gbt.readdata();
		gbt.Refresh();
		// A handle pressed on its centre and dragged dy px.
		Action<Button, int> drag = (handle, dy) => typeof(gbT).GetMethod(handle.Name + "_MouseMove", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(gbt, new object[] { handle, new MouseEventArgs(MouseButtons.Left, 0, 5, handle.Height / 2 + dy, 0) });
		// The handle sits on the high alarm of 95; dragged 5 px up, it sets 100 and moves along.
		drag(gbt.button1, -5);
		Assert.Equal(100m, gbt.numericUpDown1.Value);
		Assert.Equal(100m, gbt.oMeter1.AlarmMax);
		// The handle's centre lands at oMeter1.Top + 130 - value. The move from 95 to 100 for 5 px
		// shows a scale of one pixel per degree.
		Assert.Equal(gbt.oMeter1.Top + 130 - 100, gbt.button1.Top + gbt.button1.Height / 2);
		// Placed lower on its form, the handles drag alike; past a spinner's range (the high
		// alarm's dMax of 120, the designer's 100) they stop at its end.
		gbt.Dock = DockStyle.None;
		// Moving the panel off its docked place checks that the drag maths is relative to the
		// panel and not to the form.
		gbt.Top = 40;
		drag(gbt.button1, -30);
		Assert.Equal(120m, gbt.numericUpDown1.Value);
		// Dragged 120 px up, the second handle stops at numericUpDown2's end of 100.
		drag(gbt.button2, -120);
		Assert.Equal(100m, gbt.numericUpDown2.Value);
	}

	// A zero dMax or dInvalidation in a reading's row is unset, 99999 as a null one: readings
	// show as they are, 0 included, on the first panel made.
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void ZeroMaximumAndInvalidationAreUnset(bool zeroReadings)
	{
		var frmdata = FrmDataTests.Joined();
		foreach (var code in new[] { "01", "02", "03", "04" })
		{
			var adr = frmdata.dssys.dtAdr.Rows.Find(new object[] { "1", code });
			// Items 01 to 04 get 0 for both limits, which the panels must treat as unset.
			adr["dMax"] = 0m;
			adr["dInvalidation"] = 0m;
		}
		LoadRegisters(frmdata, 4097, zeroReadings ? new[] { 0, 0, 0, 0 } : new[] { 35, 1500, 80, 245 });
		frmdata.getdata();
		var htMeters = MeterPanels(frmdata);
		foreach (gbBase panel in htMeters.Values)
			panel.readdata();
		var wave = new gbWave { frmdata = frmdata };
		// setwaveitem fills comboBox1, whose first entry is the pressure reading ("3.5" or "0.0"
		// below).
		wave.setwaveitem();
		wave.comboBox1.SelectedIndex = 0;
		wave.readdata();
		// Pressure, voltage and the trend keep one decimal, so a zero reading shows as "0.0".
		Assert.Equal(zeroReadings ? new[] { "0.0", "0", "0", "0", "0.0" } : new[] { "3.5", "1500", "80", "24.5", "3.5" },
			new[] { ((gbOp)htMeters["Pressure"]).textBox1.Text, ((gbZs)htMeters["Speed"]).textBox1.Text, ((gbT)htMeters["Tempearture"]).textBox1.Text,
				((gbV)htMeters["Voltage"]).textBox1.Text, wave.textBox1.Text });
	}

	static int Count(Control gauge, Color colour)
	{
		// The control is rendered to a bitmap, and pixels are counted only where the full ARGB,
		// alpha included, equals the colour.
		var bmp = new Bitmap(gauge.Width, gauge.Height);
		gauge.DrawToBitmap(bmp, new Rectangle(0, 0, gauge.Width, gauge.Height));
		int n = 0;
		for (int x = 0; x < bmp.Width; x++)
			for (int y = 0; y < bmp.Height; y++)
				if (bmp.GetPixel(x, y).ToArgb() == colour.ToArgb()) n++;
		return n;
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void GaugesDrawTheirLimitsInAlarmColoursOnlyWhenHighlighted(bool highlight)
	{
		var gauges = new Control[] {
			new Meter.Meter { Size = new Size(150, 150), Value = 200, Highlight = highlight },
			new opMeter { Value = "300", Highlight = highlight },
			new zsMeter { Value = "1500", AlarmMax = 1800, pAlarmMax = 1700, Highlight = highlight },
			new batvMeter { Value = "24", Vl = 10, Vh = 30, Highlight = highlight },
			new chMeter { Size = new Size(118, 90), Value = "50", Vl = 10, Vh = 90, Highlight = highlight },
			new tMeter { Size = new Size(30, 145), Value = "80", AlarmMax = 100, pAlarmMax = 90, Highlight = highlight } };
		foreach (var gauge in gauges)
		{
			// Both limit colours must appear when Highlight is on and be absent when it is off,
			// for every gauge type.
			Assert.Equal(highlight, Count(gauge, Color.Magenta) > 0);
			Assert.Equal(highlight, Count(gauge, Color.Red) > 0);
		}
	}

	[Fact]
	public void TrendPanelShowsOpenForTheInvalidationValue()
	{
		var frmdata = FrmDataTests.Joined();
		// 0xFFFF at rate 0.1 is far above the oil pressure's dMax of 10.
		frmdata.dssys.dtAdr.Rows.Find(new object[] { "1", "01" })["dInvalidation"] = 6553.5m;
		LoadRegisters(frmdata, 4097, 0xFFFF);
		frmdata.getdata();
		var wave = new gbWave { frmdata = frmdata };
		wave.setwaveitem();
		wave.comboBox1.SelectedIndex = 0;
		wave.readdata();
		Assert.Equal("OPEN", wave.textBox1.Text);
	}

	[Fact]
	public void WriteButtonCaptionFollowsBENAsParameterDoes()
	{
		var button = new itemButton { cTextCn = "写参数", cTextEn = "Write" };
		// bEN false shows cTextEn and true shows cTextCn.
		button.bEN = false;
		Assert.Equal("Write", button.button1.Text);
		button.bEN = true;
		Assert.Equal("写参数", button.button1.Text);
	}

	[Fact]
	public void ParameterShowsTheCodeListTextOfItsValue()
	{
		var p = new parameter { dUndMax = 1, iAddress = 4355 };
		// The control is shown on a form first, so its child controls exist before values are set.
		new Form { Controls = { p } }.Show();
		p.combolists = new ArrayList { new combolist("0", "手动", "Manual", "手動"), new combolist("100", "自动", "Auto", "自動") };
		p.ValueMode = 1;
		p.cLanguage = "English";
		// A dValue of 1 matches the "100" entry, so the label reads "Auto" and not a raw code.
		p.dValue = 1;
		Assert.Equal("Auto", p.label6.Text);
		p.numericUpDown1.Value = 0;
		Assert.Equal("Manual", p.label6.Text);
		// button1 sits inside a container inside the parameter, so the parameter is its
		// grandparent.
		Assert.Same(p, p.button1.Parent.Parent);
	}

	[Fact]
	public void DatetimeRowShowsAndPacksItsThreeRegisters()
	{
		var item = new itemDatetime { cType1 = "DATETIME-BCD" };
		// Each register holds two BCD pairs: 0x2405 shows 24 and 5, 0x1713 shows 17 and 13, and
		// 0x5959 shows 59 and 59.
		item.iValue1 = 0x2405;
		item.iValue2 = 0x1713;
		item.iValue3 = 0x5959;
		Assert.Equal(new decimal[] { 24, 5, 17, 13, 59, 59 }, new[] { item.nudDate1.Value, item.nudDate2.Value, item.nudDate3.Value, item.nudDate4.Value, item.nudDate5.Value, item.nudDate6.Value });
		// cValue lists the registers in decimal: 0x2405 = 9221, 0x1713 = 5907 and 0x5959 = 22873.
		Assert.Equal("9221,5907,22873", item.cValue);
		Assert.Same(item, item.button1.Parent.Parent);
	}
}
