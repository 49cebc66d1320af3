/*
 * Checks frmData's conversions on the shipped data set: register values turned into item values,
 * lamp bits, the wave item list, signed values and the stored password. Joined builds the frmData
 * every test file starts from, and LoadRegisters puts raw registers into readdata through
 * readrecdata, just as a reply from the controller would arrive. Most tests load registers first
 * and then call the frmData method under test.
 */
using System.IO;
using Meter;
using Xunit;

public class FrmDataTests
{
	// frmData as the program sets it up: defaults, the shipped data set, controller type "1".
	internal static frmData Joined()
	{
		var frmdata = new frmData();
		frmdata.initdata();
		frmdata.dssys = DsSysTests.LoadShipped();
		frmdata.controller_type = "1";
		// A random subfolder of the temp path keeps each test's saved files apart.
		frmdata.gcurrentpath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
		return frmdata;
	}

	// Registers from start on, loaded into readdata as a recorded reply is.
	static void LoadRegisters(frmData frmdata, int start, params int[] values)
	{
		var data = new byte[values.Length * 2];
		for (int i = 0; i < values.Length; i++)
		{
			// Each value is stored big-endian in two bytes: 352 becomes 0x01, 0x60.
			data[2 * i] = (byte)(values[i] >> 8);
			data[2 * i + 1] = (byte)values[i];
		}
		// The last three header bytes carry the start address high and low and the data length in
		// bytes; for start 4097 and seven values, that is 0x10, 0x01, 14.
		var header = new byte[] { 20, 26, 12, 14, 12, 0, 0, (byte)(start >> 8), (byte)start, (byte)data.Length };
		new readrecdata(header, data) { dsSys1 = frmdata.dssys }.readdata();
	}

	[Fact]
	public void GetdataScalesRegistersIntoItemValues()
	{
		var frmdata = Joined();
		var pressure = frmdata.dssys.dtAdr.Rows.Find(new object[] { "1", "01" });
		var speed = frmdata.dssys.dtAdr.Rows.Find(new object[] { "1", "02" });
		var fuel = frmdata.dssys.dtAdr.Rows.Find(new object[] { "1", "05" });
		fuel["dDispRate"] = System.DBNull.Value;
		fuel["iPoint"] = 2;
		var alarm = frmdata.dssys.dtAdr.Rows.Find(new object[] { "1", "07" });
		alarm["bMarkValue"] = true;
		alarm["iMarkValue"] = 0x0030;
		// 4097 is 0x1001, so the seven values fill 0x1001 to 0x1007, with 352 for pressure, 1500
		// for speed, 1234 for fuel and 0x1234 for the alarm.
		LoadRegisters(frmdata, 4097, 352, 1500, 0, 0, 1234, 0, 0x1234);
		frmdata.getdata();
		Assert.Equal(35.2m, pressure["dValue"]);
		Assert.Equal(1500m, speed["dValue"]);
		Assert.Equal(12.34m, fuel["dValue"]);
		// 0x1234 masked with 0x0030 leaves 0x0030, which shifted down to its lowest set bit gives
		// the expected 3.
		Assert.Equal(3L, alarm["iValue"]);
	}

	[Fact]
	public void GetlampLightsByItsBit()
	{
		var frmdata = Joined();
		// 4113 is 0x1011, lamp 10's register; the value 0x0002 has only bit 1 set, so lamp 10 is
		// off and lamp 11 is on.
		LoadRegisters(frmdata, 4113, 0x0002);
		Assert.False(frmdata.getlamp("10"));
		Assert.True(frmdata.getlamp("11"));
		Assert.Equal("Red", frmdata.lcBackColor);
	}

	[Fact]
	public void WaveItemsAreListedOnceInDisplayOrder()
	{
		var frmdata = Joined();
		frmdata.geteMeter();
		frmdata.getWaveItemArray();
		Assert.Equal(new object[] { "02", "03", "05", "06", "07" }, frmdata.aceItem.ToArray());
		Assert.Equal("油压", frmdata.aceItemName[0]);
	}

	[Fact]
	public void NegativeValuesKeepTheRegisterWidth()
	{
		// A four-byte row (as an ASCII reply keeps it) at csno's address: FF FF FF FE is -2.
		var frmdata = Joined();
		frmdata.datarow = frmdata.dssys.data_address.Rows.Find("1");
		var row = frmdata.dssys.readdata.NewRow();
		row["addr"] = "1000";
		row["dalen"] = 4;
		row["r0"] = row["r1"] = row["r2"] = 0xFF;
		row["r3"] = 0xFE;
		frmdata.dssys.readdata.Rows.Add(row);
		// The result keeps one decimal place, so the raw -2 shows as "-0.2".
		Assert.Equal("-0.2", frmdata.readvalue4("csno", 1));
		frmdata.gcModBusType = "ASCII";
		// In ASCII mode -2 over two bytes must come back as FFFE, keeping the register width
		// rather than giving a longer sign-extended value.
		Assert.Equal("FFFE", frmdata.texttoString(-2m, 2));
	}

	[Fact]
	public void PasswordIsCheckedAgainstTheStoredOne()
	{
		var frmdata = Joined();
		// Before cPsw stores a password, Credentials fails even for the value that will later be
		// stored.
		Assert.False(frmdata.Credentials("pwdadjust", "1234"));
		Assert.True(frmdata.cPsw("pwdadjust", "1234"));
		Assert.True(frmdata.Credentials("pwdadjust", "1234"));
		Assert.False(frmdata.Credentials("pwdadjust", "4321"));
	}
}
