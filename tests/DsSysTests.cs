/*
 * Loads the setupdata.xml kept beside the sources into a dsSys and checks that keyed finds succeed
 * on each table. It also checks that a value changed in memory and written by frmData.savedata
 * reads back from the saved file.
 */
using System;
using System.IO;
using Meter;
using Xunit;

public class DsSysTests
{
	internal static dsSys LoadShipped()
	{
		var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
		// The loop climbs from the test output folder until one holding "elvalia" appears, and the
		// XML is taken from that folder.
		while (!Directory.Exists(Path.Combine(dir.FullName, "elvalia")))
			dir = dir.Parent;
		var ds = new dsSys();
		ds.ReadXml(Path.Combine(dir.FullName, "elvalia", "setupdata.xml"));
		return ds;
	}

	[Fact]
	public void ShippedSetupDataLoadsAndKeyedLookupsFindRows()
	{
		var ds = LoadShipped();
		Assert.NotNull(ds.data_address.Rows.Find("1"));
		// Most keys are the controller type "1" plus a code string.
		Assert.Equal("SETUP", ds.dtType.Rows.Find(new object[] { "1", "0001" })["cPageType"]);
		Assert.Equal("CALIBRATION", ds.dtType.Rows.Find(new object[] { "1", "0002" })["cPageType"]);
		Assert.Equal("SETUP-ComboBox", ds.dtAdr.Rows.Find(new object[] { "1", "15" })["cJkType"]);
		Assert.Equal("Tempearture", ds.dtMeter.Rows.Find(new object[] { "1", "05" })["cMeterType"]);
		Assert.NotNull(ds.dtLamp.Rows.Find(new object[] { "1", "00" }));
		// Decimal key parts are passed as 1m, the type Find compares against in these key columns.
		Assert.NotNull(ds.dtErrorCode.Rows.Find(new object[] { "1", 1m }));
		Assert.NotNull(ds.dtDynamic.Rows.Find(new object[] { "1", "17", 1m }));
		Assert.NotNull(ds.dtSensor.Rows.Find(new object[] { "1", "01" }));
		Assert.NotNull(ds.dtComboData.Rows.Find(2));
		Assert.NotNull(ds.dtList.Rows.Find(new object[] { 2, 1m }));
	}

	[Fact]
	public void ChangedValueSavedReadsBack()
	{
		var frmdata = FrmDataTests.Joined();
		frmdata.dssys.dtAdr.Rows.Find(new object[] { "1", "12" })["dValue"] = 2.5m;
		frmdata.savedata();
		var back = new dsSys();
		// savedata writes setupdata.xml into gcurrentpath, which is why the file is read back from
		// there.
		back.ReadXml(Path.Combine(frmdata.gcurrentpath, "setupdata.xml"));
		Assert.Equal(2.5m, back.dtAdr.Rows.Find(new object[] { "1", "12" })["dValue"]);
	}
}
