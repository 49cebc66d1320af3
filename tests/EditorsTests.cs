/*
 * Drives each setup editor the way a user does and checks what lands in setupdata.xml. Open shows
 * a form with the working folder set to frmdata's temp folder, Click presses a toolbar button by
 * index, and Type fills a field and then moves focus away so the edit is committed. Saved reads
 * the file back into a fresh dsSys, so the assertions check what was written to disk rather than
 * the in-memory rows. Every test calls New (index 5) before typing and Save (index 11) before
 * reading back.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Meter;
using Xunit;

public class EditorsTests
{
	// Shows the form; its Load runs, and a save writes setupdata.xml into frmdata's folder.
	static Form Open(Form form, frmData frmdata)
	{
		// The save writes to a relative path, so the working folder decides where setupdata.xml
		// lands; each Joined call gives a fresh temp folder, so tests never read each other's
		// files.
		Environment.CurrentDirectory = frmdata.gcurrentpath;
		// Show followed by DoEvents lets the Load handler run before the test touches any control.
		form.Show();
		Application.DoEvents();
		return form;
	}

	// Clicks the toolbar button at index (0 first ... 5 new, 6 edit, 9 undo, 11 save).
	static void Click(Form form, int index)
	{
		// Single requires exactly one toolbar on the form and throws if there is none or more than
		// one.
		var bar = form.Controls.OfType<ToolBar>().Single();
		// ToolBar has no public way to press a button, so the protected OnButtonClick is invoked
		// with event args built for the chosen button, which raises ButtonClick as a real click
		// would.
		typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(bar, new object[] { new ToolBarButtonClickEventArgs(bar.Buttons[index]) });
		Application.DoEvents();
	}

	// Types text into a field and leaves it, as a user does before clicking Save.
	static void Type(Form form, string name, string text)
	{
		var field = form.Controls.Find(name, true).Single();
		// Focusing first and then moving focus to dataGrid1 makes the field lose focus, which runs
		// its Leave and Validating handlers; without that, the typed text might not reach the row
		// before Save.
		field.Focus();
		field.Text = text;
		form.Controls.Find("dataGrid1", true).Single().Focus();
		Application.DoEvents();
	}

	static dsSys Saved(frmData frmdata)
	{
		var back = new dsSys();
		// Loading into a new dsSys rather than reusing frmdata.dssys proves the value went through
		// the file.
		back.ReadXml(Path.Combine(frmdata.gcurrentpath, "setupdata.xml"));
		return back;
	}

	[Fact]
	public void ControllerNewEditSaveReachesSetupData()
	{
		var frmdata = FrmDataTests.Joined();
		var form = Open(new frmController { controller_type = frmdata.controller_type, frmdata = frmdata, dsSys1 = frmdata.dssys }, frmdata);
		// New on the controller editor adds key "2", the next key after the shipped controller
		// "1".
		Click(form, 5);
		Type(form, "numericUpDown17", "4200");
		Click(form, 11);
		var row = Saved(frmdata).data_address.Rows.Find("2");
		Assert.Equal(4200, row["adrDateTime"]);
		// HEX was not typed, so the test expects it as the date format a new controller starts
		// with.
		Assert.Equal("HEX", row["cDtFormat"]);
		form.Close();
	}

	// A controller made with New and saved is chosen on the main window, which loads its map.
	[Fact]
	public void NewControllerLoadsOnTheMainWindow()
	{
		var frmdata = FrmDataTests.Joined();
		var form = Open(new frmController { controller_type = frmdata.controller_type, frmdata = frmdata, dsSys1 = frmdata.dssys }, frmdata);
		Click(form, 5);
		// Save with no edits still has to write a row the main window can load.
		Click(form, 11);
		form.Close();
		var main = new elvalia.Form1();
		main.Show();
		var flags = BindingFlags.NonPublic | BindingFlags.Instance;
		// Form1 keeps its data folder in a private field; pointing it at the temp folder makes
		// loadxmldata read the file the editor just saved.
		typeof(elvalia.Form1).GetField("gcurrentpath", flags).SetValue(main, frmdata.gcurrentpath);
		typeof(elvalia.Form1).GetMethod("loadxmldata", flags).Invoke(main, null);
		// Setting SelectedItem in code does not raise SelectionChangeCommitted (WinForms raises it
		// only for user changes), so the handler is invoked directly on the next line.
		Editors2Tests.Ctl<ComboBox>(main, "cmbcontroller").SelectedItem = "2";
		typeof(elvalia.Form1).GetMethod("cmbcontroller_SelectionChangeCommitted", flags).Invoke(main, new object[] { null, EventArgs.Empty });
		Assert.Equal("2", main.frmdata.datarow["controller_type"]);
		main.Close();
	}

	[Fact]
	public void LampNewEditSaveReachesSetupData()
	{
		var frmdata = FrmDataTests.Joined();
		var form = Open(new frmSetLamp { controller_type = frmdata.controller_type, frmdata = frmdata, dsSys1 = frmdata.dssys }, frmdata);
		// New on the lamp editor creates key "07" under controller "1".
		Click(form, 5);
		Type(form, "textBox3", "Fuel low");
		// The checkbox is set by hand rather than through Type because Type sets Text, and a
		// CheckBox's Text is its caption, not its state.
		var button = (CheckBox)form.Controls.Find("checkBox3", true).Single();
		button.Focus();
		button.Checked = true;
		Type(form, "numericUpDown4", "4865");
		Click(form, 11);
		var row = Saved(frmdata).dtLamp.Rows.Find(new object[] { "1", "07" });
		Assert.Equal("Fuel low", row["cTxtEn"]);
		Assert.Equal(true, row["bButton"]);
		Assert.Equal(4865, row["iButtonAdress"]);
		form.Close();
	}

	// Closing validates every field, the empty button fields of a new lamp too.
	[Fact]
	public void LampEditorClosesAfterNew()
	{
		var frmdata = FrmDataTests.Joined();
		var form = Open(new frmSetLamp { controller_type = frmdata.controller_type, frmdata = frmdata, dsSys1 = frmdata.dssys }, frmdata);
		Click(form, 5);
		form.Close();
		// IsDisposed shows that no field's validation cancelled the close.
		Assert.True(form.IsDisposed);
	}

	// A typed key moves the new row in the sorted view; the fields typed after it stay with it.
	[Fact]
	public void NewLampSavesUnderItsTypedId()
	{
		var frmdata = FrmDataTests.Joined();
		var form = Open(new frmSetLamp { controller_type = frmdata.controller_type, frmdata = frmdata, dsSys1 = frmdata.dssys }, frmdata);
		Click(form, 5);
		// The key is typed first; the asserts then check that the later fields went to row "14"
		// and that the shipped lamp "10" kept its own text and address 4113.
		Type(form, "textBox1", "14");
		Type(form, "textBox3", "Fuel low");
		Type(form, "numericUpDown1", "4114");
		Click(form, 11);
		var lamps = Saved(frmdata).dtLamp;
		Assert.Equal("Fuel low", lamps.Rows.Find(new object[] { "1", "14" })["cTxtEn"]);
		Assert.Equal(4114, lamps.Rows.Find(new object[] { "1", "14" })["iAdress"]);
		Assert.Equal("Running", lamps.Rows.Find(new object[] { "1", "10" })["cTxtEn"]);
		Assert.Equal(4113, lamps.Rows.Find(new object[] { "1", "10" })["iAdress"]);
		form.Close();
	}

	[Fact]
	public void NewMeterSavesUnderItsTypedId()
	{
		var frmdata = FrmDataTests.Joined();
		var form = Open(new frmSetMeter { controller_type = frmdata.controller_type, cLanguage = frmdata.cLanguage, frmdata = frmdata, dsSys1 = frmdata.dssys }, frmdata);
		Click(form, 5);
		Type(form, "textBox1", "30");
		Type(form, "textBox3", "Oil temperature");
		Click(form, 11);
		var meters = Saved(frmdata).dtMeter;
		Assert.Equal("Oil temperature", meters.Rows.Find(new object[] { "1", "30" })["cNameEn"]);
		// The existing meter "08" must be unchanged after the new row moved to "30".
		Assert.Equal("Start mode", meters.Rows.Find(new object[] { "1", "08" })["cNameEn"]);
		form.Close();
	}

	[Fact]
	public void ComboGroupNewEditSaveReachesSetupData()
	{
		var frmdata = FrmDataTests.Joined();
		var form = Open(new frmComboData { frmdata = frmdata, dsSys1 = frmdata.dssys }, frmdata);
		Click(form, 5);
		Type(form, "textBox2", "Speed unit");
		Click(form, 11);
		// The combo-group table has an integer key; a new group after the shipped ones gets 3.
		Assert.Equal("Speed unit", Saved(frmdata).dtComboData.Rows.Find(3)["cTextEn"]);
		form.Close();
	}

	[Fact]
	public void ComboEntryNewEditSaveReachesSetupData()
	{
		var frmdata = FrmDataTests.Joined();
		var form = Open(new frmSetComboList { frmdata = frmdata, dsSys1 = frmdata.dssys }, frmdata);
		Click(form, 5);
		Type(form, "textBox2", "Remote");
		Click(form, 11);
		// Entries are keyed by an integer group and a decimal index, so the lookup passes 1 and
		// 2m; Find with other types would not match.
		Assert.Equal("Remote", Saved(frmdata).dtList.Rows.Find(new object[] { 1, 2m })["cTextEn"]);
		form.Close();
	}

	// The group box picks the new entry's group; it moves no entry out of its own group.
	[Fact]
	public void NewComboEntryGoesIntoTheChosenGroup()
	{
		var frmdata = FrmDataTests.Joined();
		var form = Open(new frmSetComboList { frmdata = frmdata, dsSys1 = frmdata.dssys }, frmdata);
		var group = Editors2Tests.Ctl<ComboBox>(form, "comboBox1");
		group.Focus();
		// Index 1 in the group box is group 2; focus then moves to the grid so the choice is
		// committed before New reads it.
		group.SelectedIndex = 1;
		form.Controls.Find("dataGrid1", true).Single().Focus();
		Click(form, 5);
		Type(form, "textBox2", "kPa");
		Click(form, 11);
		var list = Saved(frmdata).dtList;
		Assert.Equal("kPa", list.Rows.Find(new object[] { 2, 2m })["cTextEn"]);
		// Entry {1, 0} stays in group 1, showing that changing the box did not move the current
		// row.
		Assert.Equal("Manual", list.Rows.Find(new object[] { 1, 0m })["cTextEn"]);
		form.Close();
	}

	[Fact]
	public void AlarmTextNewEditSaveReachesSetupData()
	{
		var frmdata = FrmDataTests.Joined();
		var form = Open(new frmSetErrorCode { controller_type = frmdata.controller_type, frmdata = frmdata, dsSys1 = frmdata.dssys }, frmdata);
		Click(form, 5);
		Type(form, "textBox2", "Low fuel");
		Click(form, 11);
		// Alarm texts are keyed by a string controller and an integer code; the new one is code 4.
		Assert.Equal("Low fuel", Saved(frmdata).dtErrorCode.Rows.Find(new object[] { "1", 4 })["cTextEn"]);
		form.Close();
	}

	[Fact]
	public void PageNewEditSaveReachesSetupData()
	{
		var frmdata = FrmDataTests.Joined();
		var form = Open(new frmSetPage { controller_type = frmdata.controller_type, frmdata = frmdata, dsSys1 = frmdata.dssys }, frmdata);
		Click(form, 5);
		Type(form, "textBox3", "Timers");
		Type(form, "numericUpDown9", "9");
		Click(form, 11);
		var row = Saved(frmdata).dtType.Rows.Find(new object[] { "1", "0003" });
		Assert.Equal("Timers", row["cTypenameEn"]);
		// iDispNumber is read back as an integer, so the typed "9" must have been stored as a
		// number.
		Assert.Equal(9, row["iDispNumber"]);
		form.Close();
	}

	[Fact]
	public void MeterNewEditSaveReachesSetupData()
	{
		var frmdata = FrmDataTests.Joined();
		var form = Open(new frmSetMeter { controller_type = frmdata.controller_type, cLanguage = frmdata.cLanguage, frmdata = frmdata, dsSys1 = frmdata.dssys }, frmdata);
		Click(form, 5);
		Type(form, "textBox3", "Oil temperature");
		Type(form, "comboBox1", "Tempearture");
		Type(form, "textBox5", "03");
		Click(form, 11);
		var row = Saved(frmdata).dtMeter.Rows.Find(new object[] { "1", "09" });
		Assert.Equal("Oil temperature", row["cNameEn"]);
		Assert.Equal("Tempearture", row["cMeterType"]);
		Assert.Equal("03", row["cValue"]);
		// bDisplay was never set, so the new meter row is expected to default to shown.
		Assert.Equal(true, row["bDisplay"]);
		form.Close();
	}

	[Fact]
	public void SecondNewPageGetsTheNextKey()
	{
		var frmdata = FrmDataTests.Joined();
		var form = Open(new frmSetPage { controller_type = frmdata.controller_type, frmdata = frmdata, dsSys1 = frmdata.dssys }, frmdata);
		Click(form, 5);
		// Two New clicks with no save in between must give 0003 and then 0004, so the next key is
		// computed from the rows in memory, not from the file.
		Click(form, 5);
		Assert.NotNull(frmdata.dssys.dtType.Rows.Find(new object[] { "1", "0003" }));
		Assert.NotNull(frmdata.dssys.dtType.Rows.Find(new object[] { "1", "0004" }));
		form.Close();
	}

	[Fact]
	public void UndoDropsANewRow()
	{
		var frmdata = FrmDataTests.Joined();
		var form = Open(new frmSetLamp { controller_type = frmdata.controller_type, frmdata = frmdata, dsSys1 = frmdata.dssys }, frmdata);
		Click(form, 5);
		Click(form, 9);
		Assert.Null(frmdata.dssys.dtLamp.Rows.Find(new object[] { "1", "07" }));
		// After Undo, row 07 is gone and the table holds 11 lamp rows.
		Assert.Equal(11, frmdata.dssys.dtLamp.Rows.Count);
		form.Close();
	}
}
