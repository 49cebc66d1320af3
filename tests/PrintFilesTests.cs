using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using elvalia;
using Meter;
using Xunit;

// The main window's remaining buttons: print and preview, save and load (.hsn), help, about, exit.
public class PrintFilesTests : IDisposable
{
	readonly string cwd = Environment.CurrentDirectory;
	readonly Form1 form;

	public PrintFilesTests()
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

	object Field(string name)
	{
		return typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
	}

	static void Raise(PrintDocument doc, string name, EventArgs e)
	{
		typeof(PrintDocument).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(doc, new object[] { e });
	}

	// Runs the document as PrintDocument.Print does, each page on a bitmap as large as its page
	// settings make it. Mono's own preview needs an installed printer, which these machines lack.
	static List<Bitmap> Pages(PrintDocument doc)
	{
		var pages = new List<Bitmap>();
		PrintPageEventArgs ev;
		do
		{
			var query = new QueryPageSettingsEventArgs((PageSettings)doc.DefaultPageSettings.Clone());
			Raise(doc, "OnQueryPageSettings", query);
			var b = query.PageSettings.Bounds;
			var page = new Bitmap(b.Right + b.Left, b.Bottom + b.Top);
			using (var g = Graphics.FromImage(page))
			{
				g.Clear(Color.White);
				ev = new PrintPageEventArgs(g, b, new Rectangle(Point.Empty, page.Size), query.PageSettings);
				Raise(doc, "OnPrintPage", ev);
			}
			pages.Add(page);
		}
		while (ev.HasMorePages && pages.Count < 5);
		return pages;
	}

	// Answers the file dialog with a file name and its Save or Open button.
	static void AnswerFile(string file)
	{
		Editors2Tests.Answer(box =>
		{
			box.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
			box.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
		});
	}

	// Answers the print settings box with the pages asked for and its Preview button, and gives
	// back the previewed document.
	PrintDocument Preview(bool readings, bool curves)
	{
		PrintDocument doc = null;
		var timer = new Timer { Interval = 100 };
		timer.Tick += (s, e) =>
		{
			var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
			if (box is frmPrintSet)
			{
				var pages = box.Controls.OfType<CheckBox>().ToArray();
				pages[0].Checked = readings;
				pages[1].Checked = curves;
				box.AcceptButton.PerformClick();
			}
			else if (box != null)
			{
				// Without a printer Mono reports an error box over the empty preview.
				if (box is PrintPreviewDialog) doc = ((PrintPreviewDialog)box).Document;
				box.Close();
			}
		};
		timer.Start();
		Ctl<Button>("btnPrn").PerformClick();
		timer.Stop();
		return doc;
	}

	[Fact]
	public void PreviewOfBothPagesDrawsTheTrendSamples()
	{
		// The curve page's second row scales 100 x dWave from 1 at the top to 0 at the bottom, so
		// 0.0025 plots three quarters down its first chart, at y 195 + 75 from x 151 on.
		var trend = Ctl<gbWave>("gbWave1").oMeter1;
		for (int i = 0; i < 10; i++) trend.Value = 0.0025m;
		var doc = Preview(true, true);
		var pages = Pages(doc);
		Assert.Equal(2, pages.Count);
		Assert.True(pages[0].Width > pages[0].Height);
		Assert.True(pages[1].Height > pages[1].Width);
		Assert.True(pages[1].GetPixel(165, 270).GetBrightness() < 0.5f);
		Assert.True(pages[1].GetPixel(175, 270).GetBrightness() > 0.5f);
	}

	static bool Inked(Bitmap page, Rectangle area)
	{
		for (int x = area.Left; x < area.Right; x++)
			for (int y = area.Top; y < area.Bottom; y++)
				if (page.GetPixel(x, y).GetBrightness() < 0.5f) return true;
		return false;
	}

	[Fact]
	public void ReadingsPageDrawsTheChargeLabel()
	{
		// Landscape with 1-inch margins: the second label column starts at 100 - 35 + 372, and
		// the STAUS block's second row (Battery, Charge, Run Times) at y 306.
		form.frmdata.cLanguage = "English";
		var pages = Pages(Preview(true, false));
		Assert.Single(pages);
		Assert.True(Inked(pages[0], new Rectangle(437, 306, 40, 14)));
	}

	[Fact]
	public void CurvesOnlyJobRunsAgainFromThePreview()
	{
		// The preview's own print button runs the same document again.
		var trend = Ctl<gbWave>("gbWave1").oMeter1;
		for (int i = 0; i < 10; i++) trend.Value = 0.0025m;
		var doc = Preview(false, true);
		for (int run = 0; run < 2; run++)
		{
			var pages = Pages(doc);
			Assert.Single(pages);
			Assert.True(pages[0].Height > pages[0].Width);
			Assert.True(pages[0].GetPixel(165, 270).GetBrightness() < 0.5f);
		}
	}

	[Fact]
	public void SavedValuesComeBackWithLoad()
	{
		var row = form.frmdata.dssys.dtAdr.Rows.Find(new object[] { "1", "12" });
		row["dValue"] = 2.5m;
		row["iValue"] = 25;
		var file = Path.GetFullPath("values.hsn");
		AnswerFile(file);
		Ctl<Button>("btnSave").PerformClick();
		Assert.True(File.Exists(file));
		row["dValue"] = 9.9m;
		row["iValue"] = 99;
		AnswerFile(file);
		Ctl<Button>("btnLoad").PerformClick();
		Assert.Equal(2.5m, row["dValue"]);
		Assert.Equal(25L, Convert.ToInt64(row["iValue"]));
		var frmsetparam = (frmSetParam)Field("frmsetparam");
		var shown = frmsetparam.itemTabControl1.Controls.Find("tabControl1", true)[0].Controls.Cast<Control>()
			.SelectMany(p => p.Controls.OfType<parameter>()).First(p => p.cCode == "12");
		Assert.Equal(2.5m, shown.dValue);
	}

	[Fact]
	public void HelpShowsTheDebugWindowOnlyWithItsFlagFile()
	{
		// Mono has no viewer for the .chm files and says so in a box.
		var debug = (Form)Field("frmDebug");
		Editors2Tests.Answer(box => box.Close());
		Ctl<Button>("btnHelp").PerformClick();
		Assert.False(debug.Visible);
		File.WriteAllText("torvato", "");
		Editors2Tests.Answer(box => box.Close());
		Ctl<Button>("btnHelp").PerformClick();
		Assert.True(debug.Visible);
		debug.Close();
	}

	[Fact]
	public void AboutShowsTheSerialNumber()
	{
		Form shown = null;
		Editors2Tests.Answer(box =>
		{
			shown = box;
			box.Close();
		});
		Ctl<Button>("btnAbout").PerformClick();
		Assert.IsType<about>(shown);
		Assert.Contains(shown.Controls.OfType<Label>(), l => l.Text == "编号: " + form.frmdata.cNo);
	}

	[Fact]
	public void ExitClosesThePortAndTheWindow()
	{
		var dir = Directory.CreateDirectory("com").FullName;
		Environment.SetEnvironmentVariable("KERNEL32_COM_DIR", dir);
		var controller = ComPortTests.StartController(dir, "COM3", "");
		var port = (ComIO.ComPort)Field("axMSComm1");
		port.CommPort = 3;
		port.PortOpen = true;
		Assert.True(port.PortOpen);
		Ctl<Button>("btnAlright").PerformClick();
		Assert.False(port.PortOpen);
		Assert.True(form.IsDisposed);
		controller.Kill();
		controller.WaitForExit();
	}
}
