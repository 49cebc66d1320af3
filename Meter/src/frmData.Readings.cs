using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Meter
{
    public partial class frmData
    {
        /// <summary>
        /// Wave items: the controller's dtMeter rows with bWave set, in display order.
        /// </summary>
        public void getWaveItemArray()
        {
            string lcname = "cNameCn";
            if (cLanguage.Equals("English"))
            {
                lcname = "cNameEn";
            }
            else if (cLanguage.Equals("Big5"))
            {
                lcname = "cNameBig";
            }
            aceItem.Clear();
            aceItemName.Clear();
            string llfilter = "controller_type = '" + this.controller_type + "' AND bWave = true";
            DataView dv = new DataView(this.dssys.dtMeter, llfilter, "iDispNumber", DataViewRowState.CurrentRows);
            foreach (DataRowView drv in dv)
            {
                this.aceItem.Add(drv["cMeterId"]);
                this.aceItemName.Add(drv[lcname]);
            }
        }

        /// <summary>
        /// Turns the registers in readdata into each dtAdr item's iValue and dValue, then applies
        /// the dynamic rules; true when they changed what the meter panels show.
        /// </summary>
        public bool getdata()
        {
            DataRow[] rows = this.dssys.dtAdr.Select("controller_type = '" + this.controller_type + "'");
            foreach (DataRow rr in rows)
            {
                if (rr["iAdress"] == System.DBNull.Value)
                {
                    continue;
                }
                int iAdress = Convert.ToInt32(rr["iAdress"]);
                if (this.dssys.readdata.Rows.Find(Convert.ToString(iAdress, 16)) == null)
                {
                    continue;
                }
                int iLen = 1;
                if (rr["iLenght"] != System.DBNull.Value)
                {
                    iLen = Convert.ToInt32(rr["iLenght"]);
                }
                long lValue = readforaddress(iAdress, iLen);
                if (rr["bMarkValue"] != System.DBNull.Value && Convert.ToBoolean(rr["bMarkValue"]) && rr["iMarkValue"] != System.DBNull.Value)
                {
                    int iMark = Convert.ToInt32(rr["iMarkValue"]);
                    lValue = (lValue & iMark) / getmarkunit(iMark);
                }
                decimal dValue = lValue;
                if (rr["dDispRate"] != System.DBNull.Value && Convert.ToDecimal(rr["dDispRate"]) > 0)
                {
                    dValue = lValue * Convert.ToDecimal(rr["dDispRate"]);
                }
                else if (rr["iPoint"] != System.DBNull.Value)
                {
                    dValue = lValue / (decimal)Math.Pow(10, Convert.ToInt32(rr["iPoint"]));
                }
                rr["iValue"] = lValue;
                rr["dValue"] = dValue;
            }
            return setdynamic();
        }

        /// <summary>
        /// Whether the lamp's register bit is active (set when bH, clear otherwise); lcBackColor
        /// takes the lamp's colour.
        /// </summary>
        public bool getlamp(string cLampId)
        {
            object[] arKey = { this.controller_type, cLampId };
            DataRow rr = this.dssys.dtLamp.Rows.Find(arKey);
            if (rr == null || rr["iAdress"] == System.DBNull.Value || rr["iBit"] == System.DBNull.Value)
            {
                return false;
            }
            this.lcBackColor = Convert.ToString(rr["cBackColor"]);
            bool bSet = ((readforaddress(Convert.ToInt32(rr["iAdress"]), 1) >> Convert.ToInt32(rr["iBit"])) & 1) == 1;
            bool bH = rr["bH"] == System.DBNull.Value || Convert.ToBoolean(rr["bH"]);
            return bSet == bH;
        }

        /// <summary>
        /// The value of count consecutive registers from address on, high register first; a
        /// register not read counts as 0.
        /// </summary>
        public long readforaddress(int address, int count)
        {
            long lValue = 0;
            for (int i = 0; i < count; i++)
            {
                lValue = lValue * 65536;
                DataRow rr = this.dssys.readdata.Rows.Find(Convert.ToString(address + i, 16));
                if (rr != null)
                {
                    lValue = lValue + Convert.ToInt32(rr["r0"]) * 256 + Convert.ToInt32(rr["r1"]);
                }
            }
            return lValue;
        }

        /// <summary>
        /// The readdata key of a decimal address: lowercase hex as RTU and TCP replies store it,
        /// or the bytes*2 hex digits that an ASCII reply echoes.
        /// </summary>
        public string StrtoHexStr(string value, int bytes)
        {
            int iAddress = decimal.ToInt32(Convert.ToDecimal(value));
            if (this.gcModBusType.Equals("ASCII"))
            {
                return iAddress.ToString("X" + Convert.ToString(bytes * 2));
            }
            return Convert.ToString(iAddress, 16);
        }

        /// <summary>
        /// Appends the records kept in birecdata to the day's record file beside the program.
        /// </summary>
        public void saverecdata()
        {
            if (irecno > 0)
            {
                using (FileStream fs = new FileStream(Path.Combine(gcurrentpath, DateTime.Now.ToString("yyyyMMdd") + ".rec"), FileMode.Append))
                {
                    fs.Write(birecdata, 0, irecno);
                }
                irecno = 0;
            }
        }

        /// <summary>
        /// Reads a chosen record file into a new recarray, a 10-byte header and its data at a
        /// time; a cut-off last record is left out. A cancelled choice keeps recarray.
        /// </summary>
        public void loadrec()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = this.gcurrentpath;
            ofd.DefaultExt = "rec";
            ofd.Filter = "Records (*.rec)|*.rec|All files (*.*)|*.*";
            ofd.FilterIndex = 1;
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                byte[] bfile = File.ReadAllBytes(ofd.FileName);
                int i = 0;
                recarray = new recArray();
                recarray.dsSys1 = dssys;
                while (i + 10 <= bfile.Length && i + 10 + bfile[i + 9] <= bfile.Length)
                {
                    byte[] bhead = new byte[10];
                    byte[] bdata = new byte[bfile[i + 9]];
                    Array.Copy(bfile, i, bhead, 0, 10);
                    Array.Copy(bfile, i + 10, bdata, 0, bdata.Length);
                    recarray.AddData(bhead, bdata);
                    i = i + 10 + bdata.Length;
                }
            }
        }
    }
}
