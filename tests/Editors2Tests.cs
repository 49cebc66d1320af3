/*
 * Drives the setup editor forms as a user would. It shows each form, presses toolbar buttons by
 * raising ToolBar.OnButtonClick through reflection, and edits bound controls, moving focus on so
 * that bindings write back. A timer answers modal boxes. Results are checked in the setupdata.xml
 * the editors save in the working folder, which Joined() switches to a fresh folder per test.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Meter;
using Xunit;

/// <summary>
/// Environment.CurrentDirectory is shared by the whole process, so these tests must not run in
/// parallel.
/// </summary>
[CollectionDefinition("editors2", DisableParallelization = true)]
public class Editors2Collection { }

// The editors save "setupdata.xml" in the working folder, as Form1 runs in its own; each test
// works in the fresh folder Joined() gives.
[Collection("editors2")]
public class Editors2Tests
{
	static frmData Joined()
	{
		var frmdata = FrmDataTests.Joined();
		// The editors and Saved() both use the bare name "setupdata.xml", so the working folder
		// must be this test's folder.
		Environment.CurrentDirectory = frmdata.gcurrentpath;
		return frmdata;
	}

	internal static T Ctl<T>(Form form, string name) where T : Control
	{
		// The search includes nested controls, and it throws if no control has that name.
		return (T)form.Controls.Find(name, true)[0];
	}

	// Sets a control as a user would; its binding writes the value back when focus moves on.
	static void Edit(Form form, string name, Action<Control> set, string next)
	{
		var c = Ctl<Control>(form, name);
		// Focusing first means the later focus change counts as leaving the control, which makes
		// the binding write its value.
		c.Focus();
		set(c);
		Ctl<Control>(form, next).Focus();
		// Pumping messages lets the focus change and the binding update finish before the next
		// step.
		Application.DoEvents();
	}

	static void Click(Form form, int index)
	{
		var bar = form.Controls.OfType<ToolBar>().First();
		// OnButtonClick is protected, so reflection raises the bar's ButtonClick as a real click
		// would. The tests use index 5 to add a row, 11 to save and 8 to delete.
		typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(bar, new object[] { new ToolBarButtonClickEventArgs(bar.Buttons[index]) });
		Application.DoEvents();
	}

	// Acts on the next modal box the program opens, as a user would.
	internal static void Answer(Action<Form> act)
	{
		// A Windows Forms timer ticks on the UI thread, so it still fires while ShowDialog's modal
		// loop pumps messages.
		var timer = new Timer { Interval = 100 };
		timer.Tick += (s, e) =>
		{
			// Until a modal form is open the tick does nothing. Once one is, the timer stops, so
			// act runs exactly once.
			var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
			if (box == null) return;
			timer.Stop();
			act(box);
		};
		timer.Start();
	}

	// Gives the file dialog a file name and presses Save or Open.
	static void AnswerFile(string file)
	{
		Answer(box =>
		{
			// The editable combo box takes the file name, and whichever button reads "Save" or
			// "Open" is clicked.
			box.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
			box.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
		});
	}

	static dsSys Saved()
	{
		var ds = new dsSys();
		ds.ReadXml("setupdata.xml");
		return ds;
	}

	[Fact]
	public void TwoNewItemsGetTheirOwnCodesAndSave()
	{
		var frmdata = Joined();
		var form = new frmSetItem { controller_type = "1", frmdata = frmdata, dsSys1 = frmdata.dssys, bEN = true };
		form.Show();
		Application.DoEvents();
		Click(form, 5);
		Edit(form, "textBox3", c => c.Text = "Oil level", "textBox7");
		Click(form, 11);
		Click(form, 5);
		Click(form, 11);
		form.Close();
		var back = Saved();
		// The first new item saves as code 06 under its name, and the second gets its own code,
		// 09.
		Assert.Equal("Oil level", back.dtAdr.Rows.Find(new object[] { "1", "06" })["cNameEn"]);
		Assert.NotNull(back.dtAdr.Rows.Find(new object[] { "1", "09" }));
	}

	[Fact]
	public void NewDynamicRuleSaves()
	{
		var frmdata = Joined();
		var form = new frmSetDynamic { controller_type = "1", frmdata = frmdata, dsSys1 = frmdata.dssys, bEN = true };
		form.Show();
		Application.DoEvents();
		// These two boxes start disabled, before any rule row exists.
		Assert.False(Ctl<CheckBox>(form, "checkBox6").Enabled);
		Assert.False(Ctl<CheckBox>(form, "checkBox8").Enabled);
		Click(form, 5);
		Edit(form, "checkBox1", c => ((CheckBox)c).Checked = true, "textBox7");
		Edit(form, "textBox1", c => c.Text = "MPa", "textBox7");
		// The controlling item, part of the key, is picked last, since the row then moves in the view.
		Edit(form, "comboBox1", c => ((ComboBox)c).SelectedValue = "05", "textBox7");
		Click(form, 11);
		form.Close();
		// A rule is keyed by the controller type, the controlling item "05" picked above, and 1m.
		var rule = Saved().dtDynamic.Rows.Find(new object[] { "1", "05", 1m });
		Assert.Equal("MPa", rule["cUnit"]);
		Assert.Equal(true, rule["bSetUnit"]);
	}

	[Fact]
	public void TwoNewSensorsGetTheirOwnIdsAndSave()
	{
		var frmdata = Joined();
		var form = new frmSetSensor { controller_type = "1", dsSys1 = frmdata.dssys, frmdata = frmdata, cLanguage = "English" };
		form.Show();
		Application.DoEvents();
		Click(form, 5);
		Edit(form, "textBox4", c => c.Text = "Outlet", "textBox1");
		Click(form, 11);
		Click(form, 5);
		Click(form, 11);
		form.Close();
		var back = Saved();
		Assert.Equal("Outlet", back.dtSensor.Rows.Find(new object[] { "1", "02" })["cNameEn"]);
		Assert.NotNull(back.dtSensor.Rows.Find(new object[] { "1", "03" }));
	}

	// Delete confirmed on the only row, then again on the empty list, leaves each editor open.
	[Fact]
	public void DeleteAgainOnAnEmptyListDoesNothing()
	{
		var frmdata = Joined();
		var ds = frmdata.dssys;
		// Every table the editors show is cleared, so each editor opens on an empty list.
		foreach (var table in new System.Data.DataTable[] { ds.dtList, ds.dtAdr, ds.dtLamp, ds.dtType, ds.dtSensor, ds.dtDynamic, ds.dtMeter, ds.data_address, ds.dtComboData })
			table.Clear();
		foreach (var form in new Form[] {
			new frmSetComboList { frmdata = frmdata, dsSys1 = ds },
			new frmSetItem { controller_type = "1", frmdata = frmdata, dsSys1 = ds, bEN = true },
			new frmSetLamp { controller_type = "1", frmdata = frmdata, dsSys1 = ds },
			new frmSetPage { controller_type = "1", frmdata = frmdata, dsSys1 = ds },
			new frmSetSensor { controller_type = "1", dsSys1 = ds, frmdata = frmdata, cLanguage = "English" },
			new frmSetDynamic { controller_type = "1", frmdata = frmdata, dsSys1 = ds, bEN = true },
			new frmSetMeter { controller_type = "1", cLanguage = "English", frmdata = frmdata, dsSys1 = ds },
			new frmController { controller_type = "1", frmdata = frmdata, dsSys1 = ds },
			new frmComboData { frmdata = frmdata, dsSys1 = ds } })
		{
			form.Show();
			Application.DoEvents();
			for (int n = 0; n < 2; n++)
			{
				// The answer is armed before Delete is clicked, because the confirmation box is
				// modal and Click does not return until it closes.
				Answer(box => box.Controls.OfType<Button>().First(b => b.Text == "OK" || b.Text == "Yes").PerformClick());
				Click(form, 8);
			}
			form.Close();
		}
	}

	[Fact]
	public void SetupComOpensWithDefaultsThenReadsBackWhatOkWrote()
	{
		var frmdata = Joined();
		var form = new frmSetupCom { frmdata = frmdata };
		form.Show();
		Application.DoEvents();
		// With no setup.ini in the fresh folder, the form falls back to 9600,n,8,1 and Chinese.
		Assert.Equal("9600,n,8,1", form.cSetting);
		Assert.Equal("Chinese", form.cLanguage);
		Assert.True(Ctl<RadioButton>(form, "rbnBr9600").Checked);
		Ctl<RadioButton>(form, "rbnBr19200").Checked = true;
		Ctl<RadioButton>(form, "rbnPeven").Checked = true;
		Ctl<RadioButton>(form, "rbnCpcom3").Checked = true;
		Ctl<NumericUpDown>(form, "nudID").Value = 5;
		Ctl<Button>(form, "bntOk").PerformClick();
		// Closing with no setup.ini read must not fail on the unopened stream.
		Exception closing = null;
		System.Threading.ThreadExceptionEventHandler caught = (s, e) => closing = e.Exception;
		// An exception thrown on the UI thread while the form closes is routed here through
		// Application.ThreadException, not the test.
		Application.ThreadException += caught;
		form.Close();
		Application.ThreadException -= caught;
		Assert.Null(closing);
		var again = new frmSetupCom { frmdata = frmdata };
		again.Show();
		Application.DoEvents();
		// The second form reads what OK wrote to setup.ini: baud 19200, even parity, port 3 and
		// station 5.
		Assert.Equal("19200,e,8,1", again.cSetting);
		Assert.Equal(3, again.intComPort);
		Assert.Equal("5", again.cID);
		Assert.True(Ctl<RadioButton>(again, "rbnPeven").Checked);
		again.Close();
	}

	[Fact]
	public void SetupComRefusesStationZero()
	{
		var form = new frmSetupCom { frmdata = Joined() };
		form.Show();
		Application.DoEvents();
		// Setting Text, not Value, enters 0 as typed.
		Ctl<NumericUpDown>(form, "nudID").Text = "0";
		Ctl<Button>(form, "bntOk").PerformClick();
		form.Close();
		// setup.ini ends with ID=1 and not the 0 that was typed.
		Assert.Contains("ID=1", File.ReadAllLines("setup.ini"));
	}

	[Fact]
	public void PasswordBoxAcceptsTheSetPasswordAndRefusesAWrongOne()
	{
		var frmdata = Joined();
		// cPsw stores 1234 as the pwdadjust password and reports true.
		Assert.True(frmdata.cPsw("pwdadjust", "1234"));
		var form = new frmPwdAdjust { frmdata = frmdata };
		form.Show();
		Application.DoEvents();
		Ctl<TextBox>(form, "txtPsw").Text = "4321";
		Ctl<Button>(form, "button1").PerformClick();
		Assert.False(Ctl<Button>(form, "btnOk").Enabled);
		// A wrong password keeps OK disabled and shows cError in lbl1.
		Assert.Equal(form.cError, Ctl<Label>(form, "lbl1").Text);
		Ctl<TextBox>(form, "txtPsw").Text = "1234";
		Ctl<Button>(form, "button1").PerformClick();
		Assert.True(Ctl<Button>(form, "btnOk").Enabled);
		form.Close();
	}

	[Fact]
	public void DataExportThenImportRestoresChangedValues()
	{
		var frmdata = Joined();
		var item = frmdata.dssys.dtAdr.Rows.Find(new object[] { "1", "12" });
		var sensor = frmdata.dssys.dtSensor.Rows.Find(new object[] { "1", "01" });
		object value = item["dValue"], r2 = sensor["dR2"];
		var form = new frmDataIO { frmdata = frmdata };
		form.Show();
		Application.DoEvents();
		// Each file answer is armed before its button, since the file dialog is modal.
		AnswerFile(Path.GetFullPath("adr.hsn"));
		Ctl<Button>(form, "btnExport").PerformClick();
		Ctl<RadioButton>(form, "rbnSensor").Checked = true;
		AnswerFile(Path.GetFullPath("sensor.hsn"));
		Ctl<Button>(form, "btnExport").PerformClick();
		// The values change after export, so the imports must restore them.
		item["dValue"] = 99m;
		sensor["dR2"] = 77m;
		AnswerFile(Path.GetFullPath("sensor.hsn"));
		Ctl<Button>(form, "btnImport").PerformClick();
		Ctl<RadioButton>(form, "rbnAdr").Checked = true;
		AnswerFile(Path.GetFullPath("adr.hsn"));
		Ctl<Button>(form, "btnImport").PerformClick();
		form.Close();
		// Saved() reads the file on disk, so the imports must have written the restored values to
		// it.
		var back = Saved();
		Assert.Equal(value, back.dtAdr.Rows.Find(new object[] { "1", "12" })["dValue"]);
		Assert.Equal(r2, back.dtSensor.Rows.Find(new object[] { "1", "01" })["dR2"]);
	}

	[Fact]
	public void NoticeIsModalUntilOkCloses()
	{
		var box = new frmMessageBox();
		box.label1.Text = "Time out";
		// The answer is armed before ShowDialog, which returns OK only when the button closes the
		// box.
		Answer(b => b.Controls.OfType<Button>().First().PerformClick());
		Assert.Equal(DialogResult.OK, box.ShowDialog());
	}
}
