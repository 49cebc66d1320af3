using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Meter;
using Xunit;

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
		Environment.CurrentDirectory = frmdata.gcurrentpath;
		return frmdata;
	}

	static T Ctl<T>(Form form, string name) where T : Control
	{
		return (T)form.Controls.Find(name, true)[0];
	}

	// Sets a control as a user would; its binding writes the value back when focus moves on.
	static void Edit(Form form, string name, Action<Control> set, string next)
	{
		var c = Ctl<Control>(form, name);
		c.Focus();
		set(c);
		Ctl<Control>(form, next).Focus();
		Application.DoEvents();
	}

	static void Click(Form form, int index)
	{
		var bar = form.Controls.OfType<ToolBar>().First();
		typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(bar, new object[] { new ToolBarButtonClickEventArgs(bar.Buttons[index]) });
		Application.DoEvents();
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
		Click(form, 5);
		Edit(form, "checkBox1", c => ((CheckBox)c).Checked = true, "textBox7");
		Edit(form, "textBox1", c => c.Text = "MPa", "textBox7");
		// The controlling item, part of the key, is picked last, since the row then moves in the view.
		Edit(form, "comboBox1", c => ((ComboBox)c).SelectedValue = "05", "textBox7");
		Click(form, 11);
		form.Close();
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
}
