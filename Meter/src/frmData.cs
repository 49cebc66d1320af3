/*
 * Holds the program's shared settings and buffers and answers lookups over dssys, where dtMeter
 * and dtAdr rows are keyed by (controller_type, code) and readdata rows by one key. cLanguage
 * picks the name column for every lookup, and the name lookups leave their results in public
 * fields such as bnull, dParams, dParamValue and cUnit for the caller to read next. initdata must
 * run first, since it creates the lists and buffers that geteMeter and the iwave-based methods
 * index through aceItem. Other methods decode register bytes, apply dtDynamic rules, move values
 * to and from files, and keep salted password hashes in a psw file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Globalization;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;


// 系统数据
namespace Meter
{
    /// <summary>
    /// 系统级公共变量
    /// </summary>
    public partial class frmData
    {

        public bool bPrintFormPage = false;
        public bool bPrintToPage = false;
        public bool bDispLogo = false;
        public short intPrintOrView = 1;

        /// <summary>
        /// Selects the name columns used by geteMeter, the name lookups and savevalue: "English"
        /// picks the En columns, "Big5" the Big columns, and any other text, including the empty
        /// default, the Cn columns. It must not be null, because those methods call
        /// cLanguage.Equals on it.
        /// </summary>
        public string cLanguage = "";
        /// <summary>
        /// Folder that holds setupdata.xml and psw; every path is built by appending a backslash
        /// and the file name to this text, so it must be set before savedata, setdynamic, the
        /// password methods or the file dialogs run.
        /// </summary>
        public string gcurrentpath;
        public string gsystempath;
        /// <summary>
        /// initdata sets this to "setupdata.xml", but savedata and setdynamic append their own
        /// literal file name, so changing this field does not change where they write.
        /// </summary>
        public string gcSetupFile = "";
        public string gcProductName;
        // portable conection paras
        public string gcIp;
        /// <summary>
        /// Filled together with gcIp by TryParse. Once the address part parses, int.TryParse writes
        /// here through its out argument even if the port text then fails, which leaves 0.
        /// </summary>
        public int giPort;
        public Int16 iAdrSnHi;
        public Int16 iAdrSnLo;


        // paras for modbus
        public decimal IchangeValue;
        /// <summary>
        /// initdata sets gisendsum to 40, giwritesum to 38 and giOpMode to 1.
        /// </summary>
        public int gisendsum;
        public int giwritesum;
        public int giOpMode;
        /// <summary>
        /// initdata sets this to "kPa".
        /// </summary>
        public string gcPreeUnit;
        /// <summary>
        /// iAlarmType
        /// 0 none
        /// 1 prealarm only 
        /// 2 alarm only
        /// 3 prealarm firest ,alarm second
        /// </summary>
        public int gipAlarm;
        /// <summary>
        /// 0 disable
        /// 1 enable
        /// </summary>
        public int giAlarm;
        // para of modbus protocol
        public int giadrJks;
        public int giadrJkLen;
        public int giadrJks1;
        public int giadrJkLen1;
        public int giadrJks2;
        public int giadrJkLen2;

        public int giadrSets;
        public int giadrSetLen;
        public int giadrSets1;
        public int giadrSetLen1;
        public int giadrSets2;
        public int giadrSetLen2;

        public int giadrAdjs;
        public int giadrAdjLen;
        public int giadrAdjs1;
        public int giadrAdjLen1;
        public int giadrAdjs2;
        public int giadrAdjLen2;
        public string breadok = "0";
        public bool bMask = false;
        /// <summary>
        /// 系统数据结构
        /// </summary>
        public dsSys dssys;

        /// <summary>
        /// Static, so one pair of tables serves every instance; each holds 256 entries, so any byte
        /// value is a valid index.
        /// </summary>
        public static Byte[] auchCRCHi;
        public static Byte[] auchCRCLo;
        public string cType1="";
        public string cType2="";
        /// <summary>
        /// The row the register readers consult first: readintvalue9999, readvalue, readvalue3 and
        /// readvalue4 take a column name, read this row's value in that column and use it as the
        /// readdata key. It must be set before those calls, or indexing it throws
        /// NullReferenceException.
        /// </summary>
        public DataRow datarow;
        /// <summary>
        /// texttoString tests only for the exact text "RTU", which initdata sets; any other value,
        /// including "ASCII" or "TCP", takes its hexadecimal branch. It must not be null when
        /// texttoString runs.
        /// </summary>
        public string gcModBusType;//RTU/ASCII/TCP
        /// <summary>
        /// First half of every two-part key and the first condition of every row filter here, so
        /// all lookups and updates see only rows of the current controller; changing it switches
        /// which rows every method works on.
        /// </summary>
        public string controller_type;
        /// <summary>
        /// aceMeterId and aceMeterName are parallel lists rebuilt by geteMeter: the entry at index
        /// i of one belongs to the entry at index i of the other.
        /// </summary>
        public System.Collections.ArrayList aceMeterId;
        /// <summary>
        /// The iwave argument of setlcindex1, getlcindex1, getNameFromdtMeter1 and getalarmvalue is
        /// an index into aceItem, and the entry found there is used as the dtMeter code.
        /// </summary>
        public System.Collections.ArrayList aceItem;
        public System.Collections.ArrayList aceMeterName;
        public System.Collections.ArrayList aceItemName;
        /// <summary>
        /// Sets the size of both wave buffers in initdata: 5 * 20 + 10 gives 110 entries each.
        /// </summary>
        public int giPpunit;
        public Int16[] iWave;
        public decimal[] dWave;
        public int giWavewn;
        public int giWaven;
        public bool bplay;

        public string cID;
        public string cNo;
        public string cRecTime;
        /// <summary>
        /// Set false at the start of every name lookup and true only when a matching dtAdr row with
        /// a name column was found, so it tells the caller whether the other output fields came
        /// from data or are still the reset values.
        /// </summary>
        public bool bnull;
        /// <summary>
        /// Scale step for the looked-up item: the name lookups set it to 10 to the power of minus
        /// iPoint, so iPoint 2 gives 0.01, and reset it to 1 when nothing is found.
        /// </summary>
        public decimal dParams;
        /// <summary>
        /// Decimal count taken from iPoint by the name lookups; 0 when the row or the column is
        /// missing.
        /// </summary>
        public int iParamp;
        /// <summary>
        /// Value of the looked-up item: percentage-scaled in getNameFromdtAdr, the raw dValue in
        /// getNameFromdtMeter, and 0 when missing.
        /// </summary>
        public decimal dParamValue;
        /// <summary>
        /// Filled only by getNameFromdtMeter from iLcCmbindex; every other path leaves 0.
        /// </summary>
        public int ilcindex;
        /// <summary>
        /// Filled only by getNameFromdtMeter from cSname; every other path leaves it empty.
        /// </summary>
        public string cshortname;
        public string cUnit;

        /// <summary>
        /// The four alarm limits written by getalarmvalue, from cAlarm4, cAlarm3, cAlarm2 and
        /// cAlarm1 respectively.
        /// </summary>
        public decimal ivaluel;
        public decimal ivaluepl;
        public decimal ivalueph;
        public decimal ivalueh;

        /// <summary>
        /// Set by Credentials: the code last checked and the unsalted SHA-1 hash of the password it
        /// was given, kept even when the check fails.
        /// </summary>
        private string m_usercode;
        private byte[] m_password;
        /// <summary>
        /// Record buffer allocated by initdata, which also resets irecno to 0.
        /// </summary>
        public byte[] birecdata;
        public int irecno;
        public recArray recarray;
        public string lcBackColor;

        /// <summary>
        /// Puts the shared state into its start condition and must run before geteMeter, the
        /// iwave-based wrappers or texttoString, which use the lists, buffers and gcModBusType it
        /// creates. Calling it again replaces the lists and buffers with new empty ones, so
        /// references taken to the old ones no longer see updates.
        /// </summary>
        public void initdata()
        {
            gisendsum = 40;
            giwritesum = 38;
            giOpMode = 1;
            gcPreeUnit = "kPa";
            gcSetupFile = "setupdata.xml";
            gcModBusType = "RTU";
            aceMeterName = new System.Collections.ArrayList();
            aceMeterId = new System.Collections.ArrayList();
            aceItem = new System.Collections.ArrayList();
            aceItemName = new System.Collections.ArrayList();
            giPpunit = 5;
            // 110 Int16 entries for giPpunit 5; a new array is already all zeros when created.
            iWave = new Int16 [giPpunit * 20 + 10];
            iWave.Initialize();
            dWave = new decimal[giPpunit * 20 + 10];
            bplay = false;
            giWavewn = 0;
            giWaven = 0;
            cID = "1";
            cNo = "000000";
            cRecTime = "";
            // One record, at most 265 bytes, may go past the 1 MiB at which Form1 writes them out.
            birecdata = new byte[1048576 + 512];
            irecno = 0;
            recarray = new recArray();

            // Both alarm settings start at 0, the none and disable values documented on the
            // fields.
            gipAlarm = 0;
            giAlarm = 0;

        }
        /// <summary>
        /// Rebuilds the meter lists for the current controller: all four lists are emptied, then
        /// every dtMeter row with cMeterType 'SetofMeter' adds its name and cMeterId side by side,
        /// in iDispNumber order. getWaveItemArray runs last, after aceItem and aceItemName were
        /// cleared here. initdata must have run, since the lists are cleared without a null check.
        /// </summary>
        public void geteMeter()
        {
            string lcname = null;
            DataRowView drv;
            System.Collections.IEnumerator myEnumerator;
            DataView dv;
            string llfilter;
            Object[] arKey = null;

            llfilter = null;
            dv = null;
            myEnumerator = null;
            drv = null;
            String lcshortname = null;

            aceMeterName.Clear();
            aceMeterId.Clear();
            aceItemName.Clear();
            aceItem.Clear();
            // Column chosen the same way in every lookup: cNameCn unless cLanguage is exactly
            // "English" or "Big5".
            lcname = "cNameCn";
            if (cLanguage.Equals("English"))
            {
                lcname = "cNameEn";
            }
            else if (cLanguage.Equals("Big5"))
            {
                lcname = "cNameBig";
            }
            

            arKey = new object[2];
            arKey[0] = this.controller_type;

            llfilter = "controller_type = '" + this.controller_type + "' AND cMeterType='SetofMeter'";

            // CurrentRows leaves out deleted rows, and the iDispNumber sort fixes the order in
            // which names appear in the lists.
            dv = new DataView(this.dssys.dtMeter, llfilter, "iDispNumber", DataViewRowState.CurrentRows);
            myEnumerator = dv.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                drv = (DataRowView)myEnumerator.Current;
                // A DBNull cell is not null, so rows whose name is DBNull still pass this test and
                // add DBNull to the name list.
                if (drv[lcname] != null)
                {
                    lcshortname = Convert.ToString(drv[lcname]);
                    this.aceMeterName.Add(drv[lcname]);
                    this.aceMeterId.Add(drv["cMeterId"]);
                }
            }
            this.getWaveItemArray();
            return;
        }
        /// <summary>
        /// Sets cMeterId on the dtAdr row keyed by (controller_type, cCode); a missing row is
        /// ignored. The change stays pending in the table until something accepts or saves it.
        /// </summary>
        public void setMeterId(string cCode,string cMeterId)
        {
            Object[] arKey = null;
            DataRow rr = null;
            arKey = new object[2];
            arKey[0] = this.controller_type;
            arKey[1] = cCode;
            rr =this.dssys.dtAdr.Rows.Find(arKey);
            if (rr != null)
            {
                rr["cMeterId"] = cMeterId;
            }
        }
        /// <param name="cCode">仪表CODE</param>
        /// <param name="iindex">连电明细索引</param>
        public void setlcindex(string cCode, int iindex)
        {
            // Stores iindex as iLcCmbindex on the dtMeter row keyed by (controller_type, cCode),
            // then calls AcceptChanges on the whole dtMeter table, which commits every pending
            // edit in it, other rows included, even when no row matched.
            Object[] arKey = null;
            DataRow rr = null;
            arKey = new object[2];
            arKey[0] = this.controller_type;
            arKey[1] = cCode;
            rr = this.dssys.dtMeter.Rows.Find(arKey);
            if (rr != null)
            {
                rr["iLcCmbindex"] = iindex;
            }
            this.dssys.dtMeter.AcceptChanges();
        }
        public void setlcindex1(int iwave,int iindex)
        {
            // iwave is a position in aceItem; a negative value means no selection and does
            // nothing, while a value at or beyond aceItem.Count throws from ArrayList.
            if (iwave < 0)
            {
                return;
            }
            else
            {

                this.setlcindex(Convert.ToString(this.aceItem[iwave]),iindex);
            }

            
        }

        /// <summary>
        /// 连电明细调用
        /// </summary>
        /// <param name="cCode">仪表CODE</param>
        public int getlcindex(string cCode)
        {
            // Returns the stored iLcCmbindex of the meter, or -1 when the row is missing or the
            // column holds DBNull, so -1 always means not set.
            DataRow rr;
            Object[] arKey = null;
            rr = null;
            int liindex = -1;

            arKey = new object[2];
            arKey[0] = this.controller_type;
            arKey[1] = cCode;
            rr = this.dssys.dtMeter.Rows.Find(arKey);
            if ((rr != null) && rr["iLcCmbindex"] != System.DBNull.Value)
            {
                 liindex = Convert.ToInt32(rr["iLcCmbindex"]);

            }
            return liindex;
        }
        public int getlcindex1(int iwave)
        {
            int liindex;
            // A negative iwave gives -1 without touching aceItem, the same value getlcindex
            // returns for a missing row.
            if (iwave < 0)
            {
                liindex = -1;
            }
            else
            {
                liindex = this.getlcindex(Convert.ToString(this.aceItem[iwave]));
            }
            return liindex;
        }


        /// <summary>
        /// 计算一个百分比的值(cBfb,cBfcBill,iValue)
        /// </summary>
        /// <param name="oCode"></param>
        /// <param name="dmax"></param>
        public Decimal getBfbValue(Object oCode,Decimal dmax)
        {
            // Resolves an item code to its dtAdr value, optionally as a percentage of a reference
            // item. dmax comes back unchanged when oCode is null, the row is missing or its dValue
            // is DBNull. If dValue equals the row's dInvalidation it is returned raw. Otherwise,
            // when cBfb holds the text "true" and the item named by cBfbBzItem has a dValue, the
            // result is dValue * reference / 100: 50 with a reference of 220 gives 50 * 220 / 100
            // = 110. Without a usable reference, dValue is returned as it is.
            DataRow rr;
            Object[] arKey = null;
            rr = null;
            Decimal dvaluei=dmax;


            DataRow rrdd = null;
            Decimal valume=new Decimal(100);
            // 如果为仪表设定数值DValue的话,返回DValue的值
            arKey = new object[2];
            arKey[0] = this.controller_type;
            if (!(oCode == null))
            {

                arKey[1] =oCode;
                rr = this.dssys.dtAdr.Rows.Find(arKey);
                if ((rr != null) && rr["dValue"] != System.DBNull.Value)
                {
                    dvaluei = Convert.ToDecimal(rr["dValue"]);
                    //校验是否为仪表设定无效值
                    if (rr["dValue"].Equals(rr["dInvalidation"]))
                    {
                        // Invalid-value marker, returned without scaling. Equals on the boxed
                        // cells matches only when both hold the same value of the same type, so a
                        // DBNull dInvalidation never matches.
                        return dvaluei;
                    }

                    // 否找百分比配置
                   
                    
                    if ((rr["cBfb"] != null) && (rr["cBfbBzItem"] != null) && (rr["cBfb"].Equals("true")))
                    {
                        // 如果为标准电压的话，应该跟DispRateLine一样读取
                        // Rated Voltage
                        arKey[1] = rr["cBfbBzItem"];
                        // arKey is reused with the reference code in its second slot while
                        // controller_type stays in the first, so the reference must belong to the
                        // same controller. cBfb is compared with Equals against the string "true",
                        // so only a string cell with exactly that text turns scaling on.
                        rrdd = this.dssys.dtAdr.Rows.Find(arKey);
                        if ((rrdd != null) && rrdd["dValue"] != System.DBNull.Value)
                        {
                            valume = Convert.ToDecimal(rrdd["dValue"]);
                            // dEditRatio.EditValue=ldb." Rated Voltage"  50%*Va
                            // 在公式  valume*50%
                            Decimal ldeca50;
                            Decimal ldeca100 = new Decimal(100);
                            ldeca50 = dvaluei * valume;
                            dvaluei = ldeca50 / ldeca100;


                        }
                        
                        

                    }
                }
            }
            return dvaluei;
        }
        /// <summary>
        /// 计算一个百分比的值(cBfb,cBfcBill,iValue)
        /// </summary>
        /// <param name="dr"></param>
        public Decimal getBfbfromDr(DataRow dr)
        {
            // Applies the same invalid-value and percentage rules as getBfbValue to a dtAdr row
            // the caller already has, so there is no dmax fallback. dr["dValue"] must not be
            // DBNull, because converting DBNull to decimal throws InvalidCastException;
            // getNameFromdtAdr checks this before calling. Example: dValue 80 with cBfb "true" and
            // a reference of 380 gives 80 * 380 / 100 = 304.
            DataRow rr;
            Object[] arKey = null;
            rr = null;
            Decimal dvaluei = new Decimal(0);
            Decimal valume = new Decimal(100);

            arKey = new object[2];
            arKey[0] = this.controller_type;
            
            dvaluei = Convert.ToDecimal(dr["dValue"]);
            //校验是否为仪表设定无效值
            if (dr["dValue"].Equals(dr["dInvalidation"]))
            {
                return dvaluei;
            }

            // 否找百分比配置
                   
          
            if ((dr["cBfb"] != null) && (dr["cBfbBzItem"] != null) && (dr["cBfb"].Equals("true")))
            {
                // 如果为标准电压的话，应该跟DispRateLine一样读取
                // Rated Voltage
                arKey[1] = dr["cBfbBzItem"];
                rr = this.dssys.dtAdr.Rows.Find(arKey);
                if ((rr != null) && rr["dValue"] != System.DBNull.Value)
                {
                    valume = Convert.ToDecimal(rr["dValue"]);
                    // dEditRatio.EditValue=ldb." Rated Voltage"  50%*Va
                    // 在公式  valume*50%
                    Decimal ldeca50;
                    Decimal ldeca100 = new Decimal(100);
                    ldeca50 = dvaluei * valume;
                    Decimal ldecTmp=ldeca50 / ldeca100;
                    dvaluei = ldecTmp;


                }

                

            }
           
        
            return dvaluei;
        }
        /// <summary>
        /// 读取dtAdr
        /// </summary>
        /// <param name="oCode"></param>
        public String getNameFromdtAdr(Object oCode)
        {
            // Looks up one dtAdr item and returns its name in the current language, or "" when
            // oCode is null or the row is missing. Every output field is reset first, so a miss
            // never leaves values from an earlier lookup behind. On a hit it sets bnull, reads
            // iPoint into iParamp and dParams, takes dParamValue through getBfbfromDr so the
            // percentage rule applies, and copies cUnit; ilcindex and cshortname keep their reset
            // values.
            DataRow rr;
            string lcvalue=null;
            Object[] arKey = null;
            rr = null;
            string lcname = null;
            
            bnull = false;

            iParamp = 0;
            dParams = new Decimal(1);
            dParamValue = new Decimal(0);
            ilcindex = 0;
            cshortname = "";
            cUnit = "";
            lcvalue = "";

            lcname = "cNameCn";
            if (cLanguage.Equals("English"))
            {
                lcname = "cNameEn";
            }
            else if (cLanguage.Equals("Big5"))
            {
                lcname = "cNameBig";
            }
            arKey = new object[2];
            arKey[0] = this.controller_type;
            if (!(oCode == null))
            {

                arKey[1] = oCode;
                rr = this.dssys.dtAdr.Rows.Find(arKey);
                if ((rr != null) && rr[lcname] != null)
                {
                    lcvalue = Convert.ToString(rr[lcname]);
                    bnull = true;
                    //解析小数位数
                    if (rr["iPoint"] != System.DBNull.Value)
                    {
                        // iParamp is the decimal count and dParams the matching step, computed in
                        // double and converted: iPoint 3 gives 1 / 1000 = 0.001.
                        iParamp = Convert.ToInt32(rr["iPoint"]);
                        //dParams = 1 / (10 ^ iParamp)
                        dParams = new Decimal(1 / Math.Pow(10, iParamp));
                    }
                    //解析数值
                    if ((rr["dValue"] != System.DBNull.Value))
                    {
                        // Checked for DBNull first, because getBfbfromDr converts dValue without a
                        // check.
                        dParamValue = getBfbfromDr(rr);
                    }
                    if (rr["cUnit"] != null)
                    {
                        cUnit = Convert.ToString(rr["cUnit"]);
                    }

                }
            }
            return lcvalue;
        }
        /// <summary>
        /// 读取dtMeter
        /// </summary>
        /// <param name="oCode"></param>
        public String getNameFromdtMeter(Object oCode)
        {
            // Two-step lookup: the dtMeter row keyed by oCode supplies the returned name, ilcindex
            // and cshortname, and its cValue names the dtAdr row that supplies bnull, iParamp,
            // dParams, dParamValue and cUnit. Unlike getNameFromdtAdr, dParamValue here is the raw
            // dValue with no percentage scaling. The name is still returned when the dtAdr row is
            // missing, with bnull left false.
            DataRow rr;
            DataRow rr1;
            string lcvalue = null;
            Object[] arKey = null;
            rr = null;
            rr1 = null;
            string lcname = null;
            
            bnull = false;

            iParamp = 0;
            dParams= new Decimal(1);
            dParamValue= new Decimal(0);
            ilcindex = 0;
            cshortname = "";
            cUnit = "";
            lcvalue = "";

            lcname = "cNameCn";
            if (cLanguage.Equals("English"))
            {
                lcname = "cNameEn";
            }
            else if (cLanguage.Equals("Big5"))
            {
                lcname = "cNameBig";
            }
            arKey = new object[2];
            arKey[0] = this.controller_type;
            if (!(oCode == null))
            {

                arKey[1] = oCode;
                rr = this.dssys.dtMeter.Rows.Find(arKey);
                if ((rr != null) && rr["cValue"] != null)
                {
                    if (rr["iLcCmbindex"] != System.DBNull.Value)
                    {
                        ilcindex = Convert.ToInt32(rr["iLcCmbindex"]);
                    }
                    if (rr["cSname"] != null)
                    {
                        cshortname = Convert.ToString(rr["cSname"]);
                    }
                    //解析解说
                    lcvalue = Convert.ToString(rr[lcname]);
                    // 查找唯一的ADR表
                    arKey[1] = rr["cValue"];
                    // The meter's cValue replaces the code in the key, so the dtAdr item is looked
                    // up under the same controller.
                    rr1 = this.dssys.dtAdr.Rows.Find(arKey);
                    if ((rr1 != null) && rr1[lcname] != null)
                    {
                        bnull = true;
                        //解析小数位数
                        if (rr1["iPoint"] != System.DBNull.Value)
                        {
                            iParamp = Convert.ToInt32(rr1["iPoint"]);
                            //dParams = 1 / (10 ^ iParamp)
                            dParams = new Decimal(1 / Math.Pow(10, iParamp));
                        }
                        //解析数值
                        if ((rr1["dValue"]!= System.DBNull.Value))
                        {
                            decimal ldIniValue;//初值

                            ldIniValue = Convert.ToDecimal(rr1["dValue"]);
                             // Taken as stored, without the invalid-value or percentage handling
                             // of getBfbfromDr.
                             dParamValue = ldIniValue;
                        }
                        if (rr1["cUnit"] != null)
                        {
                            cUnit = Convert.ToString(rr1["cUnit"]);
                        }

                    }
                    

                }
            }
            return lcvalue;
        }
        /// <summary>
        /// Lookup by wave position: a negative iwave resets the same output fields a lookup miss
        /// would and returns "", otherwise the aceItem entry at iwave is passed as text to
        /// getNameFromdtMeter.
        /// </summary>
        public String getNameFromdtMeter1(int iwave)
        {
            String lcvalue;
            if (iwave < 0)
            {
                bnull = false;

                iParamp = 0;
                dParams = new Decimal(1);
                dParamValue = new Decimal(0);
                ilcindex = 0;
                cshortname = "";
                cUnit = "";
                lcvalue = "";
            }
            else
            {
                lcvalue = this.getNameFromdtMeter(Convert.ToString(this.aceItem[iwave]));
            }
            return lcvalue;
        }
        /// <summary>
        /// Fills the four alarm limits for the aceItem entry at iwave. The defaults are 0 for
        /// ivaluel and ivaluepl and dmax for ivalueph and ivalueh, and they stay when iwave is
        /// negative or the meter row is missing. Otherwise each limit is resolved through
        /// getBfbValue from cAlarm1 to cAlarm4, so an alarm item with no value keeps its default
        /// and percentage items are scaled.
        /// </summary>
        public void getalarmvalue(int iwave,Decimal dmax)
        {
            DataRow rr;
            Object[] arKey = null;
            arKey = new object[2];
            arKey[0] = this.controller_type;
            rr = null;
            // 0   1   2   3
            // -AL  -WA +WA +AL
            ivaluel =new Decimal(0);
            ivaluepl = new Decimal(0);
            ivalueph = dmax;
            ivalueh = dmax;
            string lcvalue;
            if (iwave < 0)
            {
                return;
            }
            else
            {
                lcvalue = Convert.ToString(this.aceItem[iwave]);
                arKey[1] = this.aceItem[iwave];
                rr = this.dssys.dtMeter.Rows.Find(arKey);
                if (rr != null)
                {
                    ivalueh = this.getBfbValue(rr["cAlarm1"],dmax);
                    ivalueph = this.getBfbValue(rr["cAlarm2"],dmax);
                    ivaluepl = this.getBfbValue(rr["cAlarm3"],new Decimal(0));
                    ivaluel = this.getBfbValue(rr["cAlarm4"],new Decimal(0));
                    // When ivalueph ends below ivaluel it is replaced by ivalueh: with ivalueh 90,
                    // ivalueph 5 and ivaluel 10, ivalueph becomes 90.
                    if (ivalueph < ivaluel)
                    {
                         ivalueph = ivalueh;
                    }
                }
            }

            return;
        }


        /// <summary>
        /// Drops a two-character prefix from the name: first one of the two simplified-script
        /// prefixes, then one of the two traditional-script ones, each test running on the result
        /// of the one before. A name with neither prefix comes back unchanged, and a null name
        /// throws NullReferenceException. Example: a six-character name that starts with a listed
        /// prefix returns its last four characters.
        /// </summary>
        public String shortname(string lcname)
        {
            string lcvalue = null;
            lcvalue = lcname;
            if (((lcvalue.IndexOf("市电",0) == 0)) || ((lcvalue.IndexOf("发电", 0) == 0)))
            {
                lcvalue = lcvalue.Substring(2);
            }
            if (((lcvalue.IndexOf("市電",0) == 0)) || ((lcvalue.IndexOf("發電",0) == 0)))
            {
                lcvalue = lcvalue.Substring(2);
            }
            return lcvalue;
        }


        /// <summary>
        /// Writes the whole dssys data set as XML over setupdata.xml in gcurrentpath; any IO
        /// failure reaches the caller.
        /// </summary>
        public void savedata()
        {
            this.dssys.WriteXml(this.gcurrentpath + @"\setupdata.xml");
            return;
        }


        /// <summary>
        /// Takes an address "ip:port" into gcIp and giPort; false when it is not one.
        /// </summary>
        public bool TryParse(string lcip)
        {
            // Splitting on ':' must give exactly two parts, so text with no colon or with several,
            // as most IPv6 forms have, is refused. The port part is only checked to parse as an
            // Int32. gcIp changes only on success, while giPort is written as soon as the address
            // part parses; a null lcip throws NullReferenceException.
            bool llreturn = false;
            System.Net.IPAddress ipaddress = null;
            string[] lcparts = lcip.Split(':');
            if (lcparts.Length == 2 && System.Net.IPAddress.TryParse(lcparts[0], out ipaddress) && int.TryParse(lcparts[1], out this.giPort))
            {
                this.gcIp = lcparts[0];
                llreturn = true;
            }
            return llreturn;
        }
        #region Passwordsec
        public void savepsw1(string password)
        {

            return;
        }

        /// <summary>
        /// Checks a password against the stored entry for pswcode in the psw file. The password is
        /// hashed as UTF-16 text with SHA-1 into 20 bytes, and m_usercode and m_password are set
        /// first, whatever the outcome. A missing file, a missing entry, or stored text whose
        /// length is not a positive multiple of four all give false. Otherwise the text is turned
        /// back into bytes and checked with HashHelper.ComparePasswords, which needs the 24 bytes
        /// that getpswStr writes.
        /// </summary>
        public Boolean Credentials(string pswcode, string password)
        {
            Boolean llreturn = false;
            


            System.Text.UnicodeEncoding encoding = null;
            string cFileName = null;
             System.Data.DataSet myDataSet = null;
             System.Data.DataTable myTable = null;
            System.Data.DataColumn myCol = null;
             System.Data.DataColumn myCol1 = null;
             System.Data.DataColumn[] myPrimaryKeyCols = null;
             StreamReader myReader = null;
            DataRow nrow = null;
            string line = null;
            int i;
            int L;
            byte[] tbyte = null;
            string sub_line;

            SHA1  sha = SHA1.Create();
            encoding = new  System.Text.UnicodeEncoding();

            m_usercode = pswcode;
            m_password = sha.ComputeHash(encoding.GetBytes(password));
            // 対passWord的哈希校验
            cFileName = gcurrentpath + @"\psw";

            if ((System.IO.File.Exists(cFileName) == true))
            {
                myDataSet = new System.Data.DataSet("myDataSet");
                myDataSet.Namespace = "pswDs";
                myTable = new System.Data.DataTable("myTable");
                myCol = new System.Data.DataColumn("item");
                myTable.Columns.Add(myCol);
                myCol1 = new System.Data.DataColumn("value");
                myCol1.DataType = System.Type.GetType("System.String");
                myTable.Columns.Add(myCol1);
                // 创建主键
                myPrimaryKeyCols = new System.Data.DataColumn[1];
                // The primary key on item is what lets Rows.Find look up a code; without one, Find
                // throws MissingPrimaryKeyException. The data set, table and column names are the
                // ones cPsw writes.
                myPrimaryKeyCols[0] = myTable.Columns["item"];
                myTable.PrimaryKey = myPrimaryKeyCols;

                myDataSet.Tables.Add(myTable);

                myReader = new System.IO.StreamReader(cFileName);
                myDataSet.ReadXml(myReader);


                nrow = myTable.Rows.Find(pswcode);

                if ((nrow != null) && (nrow["value"] != null))
                {
                    line = Convert.ToString(nrow["value"]);
                    L = line.Length;
                    // Each stored byte takes four digits, so a valid entry has a length that is a
                    // multiple of four; the 96 characters written by getpswStr give 24 bytes.
                    if ((L % 4 == 0) && (L > 1))
                    {
                        tbyte = new Byte[L / 4];
                        tbyte.Initialize();
                        //.time SIZE OF BYTE
                        for (i = 0; i < L / 4; i++)
                        {
                            // Group i of four digits becomes byte i: "1012" gives 1012 - 1000 =
                            // 12. Groups from 1000 to 1255 map to bytes 0 to 255, a group below
                            // 999 or above 1255 leaves the byte at 0, and text that is not a
                            // number throws FormatException from Convert.ToInt16.
                            sub_line = line.Substring(i * 4, 4);
                            // 3 bit =1000
                            if ((Convert.ToInt16(sub_line)) >= 999)
                            {
                                if ((Convert.ToInt16(sub_line)) < 1256)
                                {
                                    tbyte[i] = Convert.ToByte((Convert.ToInt16(sub_line)) - 1000);
                                }
                            }

                        }
                        // compare the hashed
                        HashHelper hash = new HashHelper();
                        // ComparePasswords takes the salt from the last four decoded bytes,
                        // re-hashes the new password with it and compares all 24 bytes.
                        if (hash.ComparePasswords(tbyte,m_password))
                        {
                            llreturn = true;
                        }
                    }

                }
                myReader.Close();
                myDataSet.Dispose();
            }


            return llreturn;
        }

        /// <summary>
        /// Stores a new salted hash for pswcode in the psw file, adding the entry if it is missing
        /// and creating the file if it does not exist, then rewrites the whole file. Every call
        /// draws a fresh salt, so the stored text changes even when the password does not. Any
        /// exception inside is caught and reported as false; true means the file was written.
        /// </summary>
        public Boolean cPsw(string pswcode, string password)
        {
            Boolean llreturn=false;
            string cFileName = null;
            System.Data.DataSet mDataSet;
            System.Data.DataTable myTable;
            System.Data.DataSet myDataSet = null;
            System.Data.DataTable myTable2 = null;
            System.Data.DataColumn myCol = null;
            System.Data.DataColumn myCol1 = null;
            System.Data.DataColumn myCol2 = null;
            System.Data.DataColumn myCol3 = null;
            System.Data.DataColumn[] myPrimaryKeyCols = null;
            DataRow nrow = null;
            DataRow nrowa = null;
            DataRow nrow1 = null;
            StreamReader myReader = null;
            StreamWriter myWrite = null;
            cFileName = gcurrentpath + @"\psw";

            try
            {
                if ((System.IO.File.Exists(cFileName) == true))
                {
                    // 初始化DataTable和DataSet
           
                    myDataSet = new System.Data.DataSet("myDataSet");
                    myDataSet.Namespace = "pswDs";
                    myTable = new System.Data.DataTable("myTable");
                    myCol = new System.Data.DataColumn("item");
                    myTable.Columns.Add(myCol);
                    myCol1 = new System.Data.DataColumn("value");

                    myCol1.DataType = System.Type.GetType("System.String");
                    myTable.Columns.Add(myCol1);
                    // 创建主键

                    myPrimaryKeyCols = new System.Data.DataColumn[1];
                    myPrimaryKeyCols[0] = myTable.Columns["item"];
                    myTable.PrimaryKey = myPrimaryKeyCols;

                    myDataSet.Tables.Add(myTable);
                    myReader = new System.IO.StreamReader(cFileName);
                    myDataSet.ReadXml(myReader);
                    // The reader is closed before the StreamWriter reopens the same file for
                    // overwriting; with it still open, the writer could not get write access and
                    // would throw IOException.
                    myReader.Close();
                    nrow1 = myTable.Rows.Find(pswcode);
                    if (nrow1 != null)
                    {
                        // An existing code is overwritten in place, so each code keeps exactly one
                        // entry.
                        nrow1["value"] = getpswStr(password);

                    }
                    else
                    {

                        nrowa = myTable.NewRow();
                        nrowa["item"] = pswcode;
                        nrowa["value"] = getpswStr(password);
                        myTable.Rows.Add(nrowa);

                    }
                    myDataSet.AcceptChanges();
                    myWrite = new System.IO.StreamWriter(cFileName);
                    myDataSet.WriteXml(myWrite);
                    myWrite.Close();
                    myDataSet.Dispose();
                }

                else
                {

                    // New-file branch: builds the same data set and table names without a primary
                    // key, which is not needed because the single row is added directly rather
                    // than looked up.
                    myDataSet = new System.Data.DataSet("myDataSet");
                    myDataSet.Namespace = "pswDs";
                    myTable2 = new System.Data.DataTable("myTable");
                    myCol2 = new System.Data.DataColumn("item");

                    myTable2.Columns.Add(myCol2);
                    myCol3 = new System.Data.DataColumn("value");
                    myCol3.DataType = System.Type.GetType("System.String");


                    myTable2.Columns.Add(myCol3);
                    myDataSet.Tables.Add(myTable2);

                    // 創建第一行
                    nrow = myTable2.NewRow();
                    nrow["item"] = pswcode;
                    nrow["value"] = getpswStr(password);
                    myTable2.Rows.Add(nrow);



                    myDataSet.AcceptChanges();
                    myWrite = new StreamWriter(cFileName);
                    myDataSet.WriteXml(myWrite);
                    myWrite.Close();
                    myDataSet.Dispose();

                    mDataSet = null;
                    myTable = null;
                }
                llreturn = true;
            }
            catch(Exception)
            {
                llreturn = false;
            }


            return llreturn;
        }

        /// <summary>
        /// Builds the stored text for a password: the UTF-16 SHA-1 hash of 20 bytes is salted by
        /// HashHelper into 24 bytes, and each byte is written as its value plus 1000, always four
        /// digits from 1000 to 1255. The result is therefore 96 characters; bytes 5 and 255 become
        /// "1005" and "1255". Credentials reverses this by subtracting 1000 from each four-digit
        /// group.
        /// </summary>
        public string getpswStr(string password)
        {
          int i;
           // Starts null; concatenating null with a string yields just that string, so the first
           // group appends cleanly.
           string lcvalue = null;
                Byte[] ptbyte;
           SHA1 sha = SHA1.Create();
           System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
           byte[] tbyte = sha.ComputeHash(encoding.GetBytes(password));

            HashHelper hash = new HashHelper();
            
            ptbyte = hash.CreateDbPassword(tbyte);

            for (i = 0; i < ptbyte.Length; i++)
            {
                // 3 bit =1000
                lcvalue = lcvalue + Convert.ToString(Convert.ToInt16(ptbyte[i]) + 1000);


            }
            
            return lcvalue;
        }

        /// <summary>
        /// Gives the same 24 salted bytes as getpswStr before they are turned into text, returned
        /// as object; each call uses a new salt.
        /// </summary>
        public Object getpsw(string password)
        {
            HashHelper hash = new HashHelper();

            byte[] ptbyte;
            SHA1 sha = SHA1.Create();
            System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding();
            byte[] tbyte = sha.ComputeHash(encoding.GetBytes(password));

            ptbyte = hash.CreateDbPassword(tbyte);

            return ptbyte;
        }


        /// <summary>
        /// Salted SHA-1 helper with a fixed four-byte salt: a stored value is SHA-1 of (hash
        /// followed by salt), followed by the salt itself. Each method sets saltLength to 4 before
        /// it uses it, so the field carries nothing between calls.
        /// </summary>
        public class HashHelper
        {
            private int saltLength;

            /// <summary>
            /// Draws a fresh 4-byte salt from RNGCryptoServiceProvider on each call, so the output
            /// differs every time; a 20-byte input gives 24 bytes.
            /// </summary>
            public byte[] CreateDbPassword(Byte[] unsaltedPassword)
            {
                Byte[] salt = null;
                saltLength = 4;
                Byte[] tmpsalt = new Byte[saltLength];
                tmpsalt.Initialize();
                salt = tmpsalt;

                // create salt for this password
                RNGCryptoServiceProvider saltGenerator = new RNGCryptoServiceProvider();
                saltGenerator.GetBytes(salt);

                // create the new password hash
                byte[] newPassword =
                    this.CreateSaltedPassword(salt, unsaltedPassword);

                return newPassword;
            }

            /// <summary>
            /// Joins input and salt (20 + 4 = 24 bytes for a SHA-1 input), hashes that to 20 bytes,
            /// and returns the hash followed by the same salt, 24 bytes in all. ComparePasswords
            /// relies on the salt sitting in the last four bytes.
            /// </summary>
            private byte[] CreateSaltedPassword(byte[] saltValue, Byte[] unsaltedPassword)
            {
                saltLength = 4;
                Byte[] rawSalted;
                Byte[] saltedPasswordBytes;
                Byte[] tmptmp = new Byte[unsaltedPassword.Length + saltValue.Length];
                tmptmp.Initialize();
                rawSalted = tmptmp;
                System.Security.Cryptography.SHA1 sha1;
                byte[] tmpplainSaltedBytes;
                Byte[] tmpsaltedPasswordBytes;

                // add the salt to the unsalted password
                unsaltedPassword.CopyTo(rawSalted, 0);
                saltValue.CopyTo(rawSalted, unsaltedPassword.Length);
                sha1 = SHA1.Create();
          
                // create array for combination of salt + hash
                tmpplainSaltedBytes = sha1.ComputeHash(rawSalted);
                tmpsaltedPasswordBytes = new Byte[tmpplainSaltedBytes.Length + saltValue.Length];
                tmpsaltedPasswordBytes.Initialize();
                saltedPasswordBytes = tmpsaltedPasswordBytes;

                // add the hashed plain + salted value
                tmpplainSaltedBytes.CopyTo(saltedPasswordBytes, 0);

                //add  the salt value
                saltValue.CopyTo(saltedPasswordBytes, tmpplainSaltedBytes.Length);

                return saltedPasswordBytes;
            }


            /// <summary>
            /// Compare the stored password with he hashed password
            /// </summary>
            /// <param name="storedPassword">The password which is stored in the database</param>
            /// <param name="hashedPassword">The plain text password hashed for comparison with the password from the database</param>
            /// <returns>a bool identifying a successful match (true) or not (false)</returns>
            public bool ComparePasswords(byte[] storedPassword, byte[] hashedPassword)
            {
                // Stored must be exactly four bytes longer than hashed, so 24 against 20; any
                // other length or a null argument gives false before any hashing. The salt is cut
                // from the tail of stored, the candidate is rebuilt with CreateSaltedPassword, and
                // both 24-byte arrays are compared whole, salt included.
                int i;
                saltLength = 4;
                Byte[] tmpsaltValue = new Byte[saltLength];
                tmpsaltValue.Initialize();
                byte[] saltValue = tmpsaltValue;

                byte[] comparePassword = null;

                // check if we have valid input
                if ((storedPassword == null) ||
                    (hashedPassword == null) ||
                    (hashedPassword.Length != storedPassword.Length - this.saltLength))
                {
                    return false;
                }
                else
                {
                    // get the salt value from the password stored at the end of the password 
                    // salt is always 4 bytes
                    int startOfSalt = storedPassword.Length - this.saltLength;
                   

                    for (i = 0; i < this.saltLength; i++)
                    {
                        saltValue[i] = storedPassword[startOfSalt + i];
                    }
                    // add salt again to the hashed password
                    comparePassword = this.CreateSaltedPassword(saltValue, hashedPassword);

                    // compare the two byte arrays
                    return this.CompareByteArray(storedPassword, comparePassword);
                }
            }
            /// <summary>
            /// Compares two byte arrays for equality. 
            /// The method is specifically tailored for comparison of salted password hashes.
            /// Exits the comparison as soon as inequality is found. 
            /// </summary>
            /// <remarks>This method is intentionally not optimized for 
            /// comparing medium to large byte arrays</remarks>
            /// <param name="array1">a byte array.</param>
            /// <param name="array2">a byte array.</param>
            /// <returns>boolean if the two byte arrays are identical.</returns>
            private bool CompareByteArray(byte[] array1, byte[] array2)
            {
                int i;

                // if both arrays are not of same lenght exit early
                if (array1.Length != array2.Length)
                {
                    return false;
                }
                else
                {
                    // compare byte by byte
                    // but exit as soon as we have an inequality
                    for (i = 0; i <  array1.Length; i++)
                    {

                        if (array1[i] != array2[i])
                        {
                            // exit the method early
                            return false;
                        }
                    }
                    return true;
                }


            }



        }
        #endregion

        /// <summary>
        /// Puts the literal "new" into controller_type of the given row; filters on the current
        /// controller_type do not match it until the value is changed.
        /// </summary>
        public void addnewrow(DataRow newrow)
        {
            newrow["controller_type"] = "new";
        }
        /// <summary>
        /// 返回一个寄存器数值,举例,58000,返回
        /// </summary>
        /// <param name="cAddress">寄存器起始地址</param>
        public int readintvalue9999(string cAddress)
        {
            // Reads the readdata row whose key is datarow's value in column cAddress and folds its
            // bytes r0 to r(dalen-1) big-endian into one int: with dalen 2, r0 = 18 and r1 = 52
            // give 18 * 256 + 52 = 4660. A DBNull byte is skipped, so the bytes before it are
            // weighted one place lower: r0 = 1, r1 DBNull, r2 = 2 give 258. A null cAddress, a
            // missing row or a DBNull dalen gives 0.
            System.Data.DataRow rr;
            rr = null;



            int azdata;
            int i;
            string lcname;
            azdata = 0;
            if (cAddress != null)
            {

                rr = this.dssys.readdata.Rows.Find(Convert.ToString(this.datarow[cAddress]));
                if ((rr != null) && rr["dalen"] != System.DBNull.Value)
                {
                    for (i = 0; i < Convert.ToInt16(rr["dalen"]); i++)
                    {
                        lcname = "r" + Convert.ToString(i);
                        if (rr[lcname] != System.DBNull.Value)
                        {
                            azdata = (azdata * 256) + Convert.ToInt16(rr[lcname]);

                        }
                    }
                }

            }
            return azdata;
        }
        /// <summary>
        /// Formats a value as register text. decimal.ToInt32 drops the fraction toward zero, so
        /// 12.9 becomes 12 and -1.5 becomes -1. In RTU mode a negative number gets 65536 added and
        /// is written in decimal, so -1 gives "65535". Otherwise it is written as upper-case hex
        /// padded to ilen * 2 digits; a positive value that needs more digits is not cut, so 300
        /// with ilen 1 gives "12C".
        /// </summary>
        public string texttoString(decimal decvalue,int ilen)
        {
            string lcvalue = null;
            Int32 azdata = decimal.ToInt32(decvalue);
            if (this.gcModBusType.Equals("RTU"))
            {
                if (azdata < 0)
                {
                    azdata = azdata + 65536;
                }
                lcvalue = Convert.ToString(azdata);
            }
            else
            {
                lcvalue = azdata.ToString("X" + Convert.ToString(ilen*2));
                if (decvalue < 0)
                {

                    // Hex of a negative int always has 8 digits in two's complement, so only the
                    // last ilen * 2 are kept: -1 with ilen 1 gives "FFFFFFFF" and then "FF".
                    lcvalue = lcvalue.Substring(lcvalue.Length - ilen * 2);
                }
            }

            return lcvalue;
        }
        /// <summary>
        /// 返回一个寄存器数值作为字符串,以cAddress 34 为例,返回"70"
        /// </summary>
        /// <param name="cAddress">寄存器起始地址</param>
        /// <returns>int to string</returns>
        public string readvalue(string cAddress)
        {
            // Same big-endian folding as readintvalue9999, returned as decimal text; a missing
            // row, a null cAddress or a DBNull dalen gives "0".
            System.Data.DataRow rr;
            rr = null;



            int azdata;
            string lcname;
            int i;
            azdata = 0;
            if (cAddress != null)
            {

                rr = this.dssys.readdata.Rows.Find(Convert.ToString(this.datarow[cAddress]));
                if ((rr != null) && rr["dalen"] != System.DBNull.Value)
                {
                    for (i = 0; i < Convert.ToInt16(rr["dalen"]); i++)
                    {
                        lcname = "r" + Convert.ToString(i);
                        if (rr[lcname] != System.DBNull.Value)
                        {
                            azdata = (azdata * 256) + Convert.ToInt32(rr[lcname]);

                        }
                    }
                }

            }

            return Convert.ToString(azdata);
        }


        /// <summary>
        /// Signed, scaled reading: the bytes of the readdata row are folded big-endian as in
        /// readvalue, read as negative when r0 is 128 or more, divided by ten infi times and
        /// formatted with infi decimals. Example with dalen 2, r0 = 255, r1 = 254 and infi 2: the
        /// raw value is 65534, laht is 256 * 256 = 65536, the signed value is -(65536 - 65534) =
        /// -2, and scaling gives "-0.02".
        /// </summary>
        public string readvalue4(string cAddress,int infi)
        {
            int i;


            long azdata;
            int iifu=1;
            
            long laht=1;
            string lcname;
            Decimal decca;
            azdata = 0;
            decca = new Decimal(0d);

            NumberFormatInfo m_numberInfo = null;
            // A new en-US culture without user overrides always uses "." as the decimal separator,
            // and as a fresh instance its NumberFormat can be changed, so "F" prints exactly infi
            // decimals.
            CultureInfo provider = new CultureInfo("en-US",false);
            m_numberInfo = provider.NumberFormat;
            m_numberInfo.NumberDecimalDigits = infi;
            if (cAddress != null)
            {
                DataRow rr;
                rr = this.dssys.readdata.Rows.Find(Convert.ToString(this.datarow[cAddress]));
                if (rr != null)
                {
                        if (rr["dalen"] != System.DBNull.Value)
                        {
                            for (i = 0; i < Convert.ToInt16(rr["dalen"]); i++)
                            {
                                // laht grows for every slot up to dalen, DBNull ones included, so
                                // it ends as 256 to the power dalen and serves as the modulus for
                                // the sign correction.
                                laht = laht * 256;
                                lcname = "r" + Convert.ToString(i);
                                if (rr[lcname] != System.DBNull.Value)
                                {
                                    azdata = (azdata * 256) + Convert.ToInt32(rr[lcname]);
                                    // The sign test runs right after r0 is added, when azdata
                                    // equals r0, so it checks the top bit of the first byte; if r0
                                    // is DBNull the value is always read as positive.
                                    if (lcname.Equals("r0") && (azdata >= 128))
                                    {
                                        iifu = -1;
                                    }

                                }
                            }
                        }
                        if (iifu<0)
                        {
                            decca = new Decimal(iifu * (laht - azdata));
                        }
                        else
                        {
                            decca = new Decimal(azdata);
                        }
                        for (i = 0; i < infi; i++)
                        {
                            
                            // new Decimal(0.1) converts the double to exactly 0.1 as a decimal, so
                            // each pass divides by ten without binary rounding: 1234 with infi 2
                            // becomes 12.34.
                            decca = (new Decimal(0.1)) * decca;
                            
                        }
                }
            }
    
            return decca.ToString("F",m_numberInfo);
        }
        /// <summary>
        /// 获取仪表数据,返回decimal
        /// </summary>
        /// <param name="cAddress">34</param>
        /// <returns>返回数据库里面的,例如0.01</returns>
        public decimal readTestValue(string cAddress)
        {
            // Unlike the other readers, cAddress is the readdata key itself rather than a column
            // of datarow, and dalen is ignored: only r0 and r1 are folded, unsigned, so r0 = 1 and
            // r1 = 44 give 1 * 256 + 44 = 300. A null cAddress or a missing row gives 0.
            int i;


            int azdata;

            string lcname;
            azdata = 0;

            if (cAddress != null)
            {

                DataRow rr;
                rr = this.dssys.readdata.Rows.Find(cAddress);
                if (rr != null)
                {
                    for (i = 0; i < 2; i++)
                    {

                        lcname = "r" + Convert.ToString(i);
                        if (rr[lcname] != System.DBNull.Value)
                        {
                            azdata = (azdata * 256) + Convert.ToInt32(rr[lcname]);

                        }
                    }
                    return new Decimal(azdata);
                }
            }
            return new Decimal(0d);

        }
        /// <summary>
        /// Unsigned counterpart of readvalue4: the folded bytes are divided by ten infi times with
        /// no sign handling, so 1234 with infi 2 gives "12.34" and r0 = 255, r1 = 254 give
        /// "655.34". A missing row or null cAddress gives zero with infi decimals, such as "0.00".
        /// </summary>
        public string readvalue3(string cAddress, int infi)
        {
            int i;


            int azdata;

            string lcname;
            azdata = 0;
            Decimal decca;
            NumberFormatInfo m_numberInfo = null;
            CultureInfo provider = new CultureInfo("en-US",false);
            m_numberInfo = provider.NumberFormat;
            m_numberInfo.NumberDecimalDigits = infi;
            decca = new Decimal(0d);
            if (cAddress != null)
            {
                DataRow rr;
                rr = this.dssys.readdata.Rows.Find(Convert.ToString(this.datarow[cAddress]));

                if (rr != null)
                {
                    if (rr["dalen"] != System.DBNull.Value)
                    {
                        for (i = 0; i < Convert.ToInt16(rr["dalen"]); i++)
                        {

                            lcname = "r" + Convert.ToString(i);
                            if (rr[lcname] != System.DBNull.Value)
                            {
                                azdata = (azdata * 256) + Convert.ToInt32(rr[lcname]);

                            }
                        }
                    }
                    decca = new Decimal(azdata);
                    for (i = 0; i < infi; i++)
                    {
                        decca = (new Decimal(0.1)) * decca;
                    }
                    string lcTmp;
                    lcTmp = decca.ToString("F",m_numberInfo);
                    return lcTmp;
                }
            }


            return decca.ToString("F", m_numberInfo);
        }
        /// <summary>
        /// Applies the dynamic rules in dtDynamic for the current controller. For each controlling
        /// code cCodeS, the dtAdr item's dValue selects the first rule whose dValueMin..dValueMax
        /// range contains it, and that rule's bSetUnit, bSetDispRate, bSetMeterType, bSetDisplay
        /// and bSetLc flags decide which dtAdr and dtMeter rows receive its settings. If any
        /// tracked difference was found, the whole data set is written to setupdata.xml and true is
        /// returned; otherwise nothing is written and false is returned.
        /// </summary>
        public bool setdynamic()
        {
            DataRowView dfv;

            string cCode = null;
            Object oobj;
            Object[] arKey;
           
            Boolean bchanged;
            DataRow drf;
            Boolean bchanged1;
            System.Collections.IEnumerator myEnumerator;
            System.Collections.IEnumerator myEnumeratorx;
            System.Collections.IEnumerator myEnumeratorx1;
            DataRow darow;
            System.Collections.IEnumerator myEnumeratory;
            DataRow ddrow;
            System.Collections.IEnumerator myEnumerator1;
            Boolean bchanged2;
            DataRow[] arMeterrow;
            string lcfill2;
            DataRow[] arMeterrow1;
            string lcfill3;
            DataRow[] arMeterrow2;

            DataRow[] arMeterrow3;
            
            String lcfill5,lcfill6;
            Object oControlUnit;
            Object oControlValue;
            Object oDynamicUnit;
            Object oDynamicValue;
            // begin
            DataRow rr;
            Object[] arKey1 = null;
            arKey1 = new object[2];
            arKey1[0] = this.controller_type;

            Object[] arkey3 = new object[3];

            string llfilter1;
            string llsort1;
            DataView dvs;

            DataRowView dfvs;
            String lcfill6sk=null;

            bchanged = false;
            bchanged1 = false;
            bchanged2 = false;


            llfilter1 = "controller_type = '" + this.controller_type + "'";
            llsort1 = "cCodeS,dValueMin";
            dvs = new DataView(this.dssys.dtDynamic, llfilter1, llsort1, DataViewRowState.CurrentRows);

            cCode = "";
            oobj = "";
            arKey = new object[2];
            arKey[0] = this.controller_type;

            arkey3[0] = this.controller_type;
            myEnumerator = dvs.GetEnumerator();

            while (myEnumerator.MoveNext())
            {
                dfvs = (DataRowView)myEnumerator.Current;
                if (dfvs["cCodeS"] != null)
                {

                    oobj = Convert.ToString(dfvs["cCodeS"]);

                    // Rows arrive grouped by the cCodeS sort, so comparing with the previous code
                    // handles each code once, at its first row; cCode starts as "" so the first
                    // code is always taken.
                    if (!(oobj.Equals(cCode)))
                    {
                        cCode = Convert.ToString(oobj);
                        //查找对应仪表的补助代码
                        arKey[1] = oobj;
                        drf = this.dssys.dtAdr.Rows.Find(arKey);

                        // The controlling item must have both an iAdress and a dValue; without
                        // them all rules for this code are skipped.
                        if ((drf != null) && drf["iAdress"] != System.DBNull.Value && drf["dValue"] != System.DBNull.Value)
                        {
                            Decimal fvalue;
                            fvalue = Convert.ToDecimal(drf["dValue"]);

                            llfilter1 = "controller_type = '" + this.controller_type + "' AND cCodeS ='" +
                                 oobj + "'";
                            // Both bounds are inclusive: with fvalue 12.5 the filter reads
                            // dValueMin<=12.5 AND dValueMax>=12.5. When ranges share a boundary
                            // the value matches both rules, and the sort puts the one with the
                            // lower dValueMin first, which dv1[0] then takes.
                            llfilter1 = llfilter1 + " AND dValueMin<=" + Convert.ToString(fvalue);
                            llfilter1 = llfilter1 + " AND dValueMax>=" + Convert.ToString(fvalue);
                            llsort1 = "cCodeS,dValueMin";
                            DataView dv1;
                            dv1 = new DataView(this.dssys.dtDynamic, llfilter1, llsort1, DataViewRowState.CurrentRows);

                            if (dv1.Count > 0)
                            {
                                dfv = dv1[0];

                                if ((dfv["bSetUnit"] != System.DBNull.Value) && Convert.ToBoolean(dfv["bSetUnit"]))
                                {

                                    lcfill5 = "controller_type = '" + this.controller_type + "' AND bControlUnit=TRUE AND cDynamicUnit='";
                                    // Unit pass: dtAdr rows that have bControlUnit TRUE and name
                                    // this code in cDynamicUnit take the rule's cUnit; only real
                                    // differences raise bchanged2.
                                    arMeterrow = this.dssys.dtAdr.Select(lcfill5 + oobj + "'");
                                    myEnumeratorx = arMeterrow.GetEnumerator();
                                    while (myEnumeratorx.MoveNext())
                                    {
                                        darow = (DataRow)myEnumeratorx.Current;
                                        // Equals on boxed cells treats DBNull against a value, or
                                        // values of different types, as a difference, so such rows
                                        // are always rewritten and counted as changed.
                                        if (!(darow["cUnit"].Equals(dfv["cUnit"])))
                                        {
                                            darow["cUnit"] = dfv["cUnit"];
                                            bchanged2 = true;
                                        }
                                    }
                                }
                                if ((dfv["bSetDispRate"] != System.DBNull.Value) && Convert.ToBoolean(dfv["bSetDispRate"]))
                                {
                                    lcfill2 = "controller_type = '" + this.controller_type + "' AND bControlValue=TRUE AND cDynamicValue='";
                                    // Display-rate pass: rows with bControlValue TRUE and
                                    // cDynamicValue equal to the code take dDispRate, and iPoint
                                    // with it, but only when dDispRate differs; a row whose rate
                                    // already matches keeps its iPoint.
                                    arMeterrow1 = this.dssys.dtAdr.Select(lcfill2 + oobj + "'");

                                    myEnumeratorx1 = arMeterrow1.GetEnumerator();
                                    while (myEnumeratorx1.MoveNext())
                                    {
                                        ddrow = (DataRow)myEnumeratorx1.Current;
                                        if (!(ddrow["dDispRate"].Equals(dfv["dDispRate"])))
                                        {
                                            ddrow["dDispRate"] = dfv["dDispRate"];
                                            ddrow["iPoint"] = dfv["iPoint"];
                                            bchanged2 = true;
                                        }
                                    }
                                }
                                if ((dfv["bSetMeterType"] != System.DBNull.Value) && Convert.ToBoolean(dfv["bSetMeterType"]))
                                {
                                    // Meter-type pass: dtMeter rows with bDynamicType TRUE and
                                    // cTypeControl equal to the code take the rule's meter type,
                                    // display flags and Lc settings, and the dtAdr rows named by
                                    // their cValue, cAlarm1 and cAlarm4 take the rule's control
                                    // flags, limits and invalid marker. Only the cMeterType and
                                    // display comparisons raise bchanged; the other writes in this
                                    // pass reach the file only when some flag is raised.
                                    lcfill3 = "controller_type = '" + this.controller_type +
                                        "' AND bDynamicType=TRUE AND cTypeControl='";
                                    // The rule's own control flags and dynamic codes are captured
                                    // once and copied to every dtAdr row touched below.
                                    oControlUnit = dfv["bControlUnit"];
                                    oControlValue = dfv["bControlValue"];
                                    oDynamicUnit = dfv["cDynamicUnit"];
                                    oDynamicValue = dfv["cDynamicValue"];
                                    arMeterrow2 = this.dssys.dtMeter.Select(lcfill3 + oobj + "'");

                                    myEnumeratory = arMeterrow2.GetEnumerator();
                                    while (myEnumeratory.MoveNext())
                                    {
                                        DataRow mdrow;
                                        mdrow = (DataRow)myEnumeratory.Current;
                                        if (!(mdrow["cMeterType"].Equals(dfv["cMeterType"])))
                                        {
                                            mdrow["cMeterType"] = dfv["cMeterType"];
                                            bchanged = true;
                                        }
                                        if (!(mdrow["bTypeControlDisplay"].Equals(dfv["bSetDisplay"])) || (!(mdrow["bDisplay1"].Equals(dfv["bDisplay"]))))
                                        {
                                            mdrow["bTypeControlDisplay"] = dfv["bSetDisplay"];
                                            mdrow["bDisplay1"] = dfv["bDisplay"];
                                            bchanged = true;
                                        }
                                        //如果未设置连电价格修改的话,默认关闭
                                        if (dfv["bControlLc"] == System.DBNull.Value)
                                        {
                                            // This writes false into the dtDynamic rule row
                                            // itself, so a missing bControlLc is filled in on the
                                            // rule as well.
                                            dfv["bControlLc"] = false;
                                        }
                                        // When the rule does not control Lc, its dMaxLc and dMinLc
                                        // are copied straight onto the meter; otherwise they are
                                        // left to the bSetLc pass, which updates meters whose
                                        // cLcControl names the controlling code.
                                        if (!(Convert.ToBoolean(dfv["bControlLc"])))
                                        {
                                            mdrow["dMaxLc"] = dfv["dMaxLc"];
                                            mdrow["dMinLc"] = dfv["dMinLc"];
                                        }
                                        mdrow["bSetLc"] = dfv["bControlLc"];
                                        mdrow["cLcControl"] = dfv["cLcControl"];


                                        // The value item receives the rule's control flags; its
                                        // unit and rate are overwritten only when the rule does
                                        // not hand them to the unit or rate passes, while dMax,
                                        // dMin and dInvalidation are always copied.
                                        arKey1[1] = mdrow["cValue"];
                                        rr = this.dssys.dtAdr.Rows.Find(arKey1);
                                        if (rr != null)
                                        {
                                                rr["bControlUnit"] = oControlUnit;
                                                rr["bControlValue"] = oControlValue;
                                                rr["cDynamicUnit"] = oDynamicUnit;
                                                rr["cDynamicValue"] = oDynamicValue;
                                                
                                                // A DBNull or false bControlUnit means the rule does
                                                // not delegate the unit, so it is copied here
                                                // directly; the rate below follows the same rule
                                                // with bControlValue.
                                                if ((oControlUnit == System.DBNull.Value) || !Convert.ToBoolean(oControlUnit))
                                                {
                                                    rr["cUnit"] = dfv["cUnit"];
                                                }
                                                if ((oControlValue == System.DBNull.Value) || !Convert.ToBoolean(oControlValue))
                                                {
                                                    rr["dDispRate"] = dfv["dDispRate"];
                                                    rr["iPoint"] = dfv["iPoint"];
                                                }
                                                rr["dMax"] = dfv["dMax"];
                                                rr["dMin"] = dfv["dMin"];
                                                rr["dInvalidation"] = dfv["dInvalidation"];
                                             
                                        }

                                        // The cAlarm1 and cAlarm4 items get the same treatment as
                                        // the value item; cAlarm2 and cAlarm3 items are not
                                        // touched by this pass.
                                        arKey1[1] = mdrow["cAlarm1"];
                                        rr = this.dssys.dtAdr.Rows.Find(arKey1);
                                        if (rr != null)
                                        {
                                            rr["bControlUnit"] = oControlUnit;
                                            rr["bControlValue"] = oControlValue;
                                            rr["cDynamicUnit"] = oDynamicUnit;
                                            rr["cDynamicValue"] = oDynamicValue;

                                            if ((oControlUnit == System.DBNull.Value) || !Convert.ToBoolean(oControlUnit))
                                            {
                                                rr["cUnit"] = dfv["cUnit"];
                                            }
                                            if ((oControlValue == System.DBNull.Value) || !Convert.ToBoolean(oControlValue))
                                            {
                                                rr["dDispRate"] = dfv["dDispRate"];
                                                rr["iPoint"] = dfv["iPoint"];
                                            }
                                            rr["dMax"] = dfv["dMax"];
                                            rr["dMin"] = dfv["dMin"];
                                            rr["dInvalidation"] = dfv["dInvalidation"];

                                        }

                                        arKey1[1] = mdrow["cAlarm4"];
                                        rr = this.dssys.dtAdr.Rows.Find(arKey1);
                                        if (rr != null)
                                        {
                                            rr["bControlUnit"] = oControlUnit;
                                            rr["bControlValue"] = oControlValue;
                                            rr["cDynamicUnit"] = oDynamicUnit;
                                            rr["cDynamicValue"] = oDynamicValue;

                                            if ((oControlUnit == System.DBNull.Value) || !Convert.ToBoolean(oControlUnit))
                                            {
                                                rr["cUnit"] = dfv["cUnit"];
                                            }
                                            if ((oControlValue == System.DBNull.Value) || !Convert.ToBoolean(oControlValue))
                                            {
                                                rr["dDispRate"] = dfv["dDispRate"];
                                                rr["iPoint"] = dfv["iPoint"];
                                            }
                                            rr["dMax"] = dfv["dMax"];
                                            rr["dMin"] = dfv["dMin"];
                                            rr["dInvalidation"] = dfv["dInvalidation"];

                                        }

                                    }
                                }
                                if ((dfv["bSetDisplay"] != System.DBNull.Value) && Convert.ToBoolean(dfv["bSetDisplay"]))
                                {

                                    lcfill6 = "controller_type = '" + this.controller_type +
                                        "' AND bDynamicDisplay=TRUE AND cDisplayControl='";
                                    // Display pass: dtMeter rows with bDynamicDisplay TRUE and
                                    // cDisplayControl equal to the code take the rule's bDisplay.
                                    arMeterrow3 = this.dssys.dtMeter.Select(lcfill6 + oobj + "'");
                                    myEnumerator1 = arMeterrow3.GetEnumerator();
                                    while (myEnumerator1.MoveNext())
                                    {
                                        ddrow = (DataRow)myEnumerator1.Current;
                                        if (!(ddrow["bDisplay"].Equals(dfv["bDisplay"])))
                                        {
                                            ddrow["bDisplay"] = dfv["bDisplay"];
                                            bchanged = true;
                                        }
                                    }
                                }
                                if ((dfv["bSetLc"] != System.DBNull.Value) && Convert.ToBoolean(dfv["bSetLc"]))
                                {

                                    lcfill6sk = "controller_type = '" + this.controller_type +
                                        "' AND bSetLc=TRUE AND cLcControl='";
                                    // Lc pass: meters with bSetLc TRUE and cLcControl equal to the
                                    // code take dMaxLc and dMinLc, but only when dMaxLc differs,
                                    // so a meter with the same dMaxLc and a different dMinLc is
                                    // left as it is.
                                    arMeterrow3 = this.dssys.dtMeter.Select(lcfill6sk + oobj + "'");
                                    myEnumerator1 = arMeterrow3.GetEnumerator();
                                    while (myEnumerator1.MoveNext())
                                    {
                                        ddrow = (DataRow)myEnumerator1.Current;
                                        if (!(ddrow["dMaxLc"].Equals(dfv["dMaxLc"])))
                                        {
                                            ddrow["dMaxLc"] = dfv["dMaxLc"];
                                            ddrow["dMinLc"] = dfv["dMinLc"];
                                            bchanged1 = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }


            // The data set is written without AcceptChanges, so the rows stay marked as modified
            // in memory after the save.
            if (bchanged || bchanged1 || bchanged2)
            {
                this.dssys.WriteXml(this.gcurrentpath + @"\setupdata.xml");
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the lowest set bit of limarkvalue among bits 0 to 15, checked from 1 upward. 12
        /// (binary 1100) gives 4, 40 gives 8, and a value with none of these bits set, such as 0 or
        /// 65536, gives 1, the same as any odd value.
        /// </summary>
        public int getmarkunit(int limarkvalue)
        {



            int lareturn;
            //初始最小位
           lareturn= 1;

            if ((limarkvalue & 1) > 0)
            {
                lareturn = 1;
            }
            else if ((limarkvalue & 2) > 0)
            {
                lareturn = 2;
            }
            else if ((limarkvalue & 4) > 0)
            {
                lareturn = 4;
            }
            else if ((limarkvalue & 8) > 0)
            {
                lareturn = 8;
            }
            else if ((limarkvalue & 16) > 0)
            {
                lareturn = 16;
            }
            else if ((limarkvalue & 32) > 0)
            {
                lareturn = 32;
            }
            else if ((limarkvalue & 64) > 0)
            {
                lareturn = 64;
            }
            else if ((limarkvalue & 128) > 0)
            {
                lareturn = 128;
            }
            else if ((limarkvalue & 256) > 0)
            {
                lareturn = 256;
            }
            else if ((limarkvalue & 512) > 0)
            {
                lareturn = 512;
            }
            else if ((limarkvalue & 1024) > 0)
            {
                lareturn = 1024;
            }
            else if ((limarkvalue & 2048) > 0)
            {
                lareturn = 2048;
            }
            else if ((limarkvalue & 4096) > 0)
            {
                lareturn = 4096;
            }
            else if ((limarkvalue & 8192) > 0)
            {
                lareturn = 8192;
            }
            else if ((limarkvalue & 16384) > 0)
            {
                lareturn = 16384;
            }
            else if ((limarkvalue & 32768) > 0)
            {
                lareturn = 32768;
            }
            return lareturn;
        }
        /// <summary>
        /// Exports settings to a file the user picks. isave selects the content: 0 writes dtAdr
        /// values and the sensor tables converted to integers, 1 only dtAdr values, 2 only the
        /// integer-converted sensor tables, and 3 the sensor tables rebuilt as decimals from their
        /// stored integers. Cancelling the dialog writes nothing. The output is a dsSaveData data
        /// set written as XML, with names in the current language and, for dtAdr rows, the page
        /// name from dtType.
        /// </summary>
        public void savevalue(string cDefaultExt,string cFilter,int isave)
        {
            DataRow dmrow = null;
            DataRow dtrow = null;
            dsSaveData dsdata = null;
            SaveFileDialog sfd = null;
            DataRow drs = null;
            Stream s = null;
            string lcname = null;
            string lcfile = null;
            
            System.Collections.IEnumerator myEnumerator;
            
            object[] arKey = null;
            string lcname1 = null;

            // Item names and type names follow cLanguage with the same three-way choice as the
            // lookups.
            lcname = "cNameCn";
            lcname1 = "cTypeNameCn";
            if (cLanguage.Equals("English"))
            {
                lcname1 = "cTypeNameEn";
                lcname = "cNameEn";
            }
            else if (cLanguage.Equals("Big5"))
            {
                lcname1 = "cTypeNameBig";
                lcname = "cNameBig";
            }
            arKey = new object[2];
            arKey[0] = this.controller_type;

            sfd = new SaveFileDialog();
            // 当前文件夹路径 
            sfd.InitialDirectory = this.gcurrentpath;
            sfd.Filter = cFilter;
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;

            sfd.DefaultExt = cDefaultExt;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // OpenFile creates or truncates the chosen file and is closed at once; the data is
                // written later through a StreamWriter opened by file name.
                s = sfd.OpenFile();
                if (s != null)
                {
                    s.Close();
                    lcfile = sfd.FileName;
                    dsdata = new dsSaveData();
                    string llfilter;
                    llfilter = "controller_type = '" + this.controller_type + "'";
                   
                    //将Adr存储进入放置文件
                    if (isave == 0 || isave == 1)
                    {
                       
                        // Each dtAdr row of the controller is copied with its code, dValue,
                        // iValue, name and cJkType.
                        DataRow[] arMeterrow = this.dssys.dtAdr.Select(llfilter);
                        myEnumerator = arMeterrow.GetEnumerator();
                        while (myEnumerator.MoveNext())
                        {
                            //编辑类型
                            dtrow = (DataRow)myEnumerator.Current;
                            dmrow = dsdata.Tables["dtAdr"].NewRow();
                            dmrow["cCode"] = dtrow["cCode"];
                            dmrow["dValue"] = dtrow["dValue"];
                            dmrow["iValue"] = dtrow["iValue"];
                            //Name
                            dmrow["Name"] = dtrow[lcname];

                            dmrow["Type"] = dtrow["cJkType"];
                            arKey[1] = dtrow["cType"];
                            // Page is filled only when the dtType row keyed by (controller_type,
                            // cType) exists; otherwise it stays unset in the output.
                            drs = this.dssys.dtType.Rows.Find(arKey);

                            if (drs != null)
                            {
                                dmrow["Page"] = drs[lcname1];
                            }
                            dsdata.Tables["dtAdr"].Rows.Add(dmrow);
                        }
                    }

                    //将Sensor存储进入放置文件
                    DataRow[] arMeterrow1 = this.dssys.dtSensor.Select(llfilter);
                    // The same enumerator serves the integer block (isave 0 or 2) and the decimal
                    // block (isave 3); these cases never overlap, so it is walked at most once.
                    myEnumerator = arMeterrow1.GetEnumerator();
                    if ((isave == 0) || (isave == 2))
                    {
                        // 对R,V进行处理,针对原始压力
                        decimal fRpoint;
                        decimal fVpoint;

                        fRpoint = new Decimal(0);
                        fVpoint = new Decimal(0);
                        while (myEnumerator.MoveNext())
                        {
                            drs = (DataRow)myEnumerator.Current;
                            //d(压力仪表系数)=10^(R位)
                            if ((drs["dRDispRate"] != System.DBNull.Value) && (Convert.ToDecimal(drs["dRDispRate"]) > new Decimal(0)))
                            {
                                // Export factor for R: 1 / dRDispRate when the rate is positive,
                                // else 10 to the power iRPoint, or 1 when iRPoint is missing or
                                // not above 0. A rate of 0.01 gives 100, so dR 1.23 is stored as
                                // 123.
                                fRpoint = new Decimal(1) / Convert.ToDecimal(drs["dRDispRate"]);
                            }
                            else
                            {
                                fRpoint = new Decimal(1);
                                if ((drs["iRPoint"] != System.DBNull.Value))
                                {
                                    double m1 = Convert.ToDouble( drs["iRPoint"]);
                                    if (m1 > 0)
                                    {
                                        fRpoint = Convert.ToDecimal(System.Math.Pow(10, m1));
                                    }
                                }
                            }
                            if ((drs["dVDispRate"] != System.DBNull.Value) && (Convert.ToDecimal(drs["dVDispRate"]) > new Decimal(0)))
                            {
                                // V uses the same rule with dVDispRate and iVPoint.
                                fVpoint = new Decimal(1) / Convert.ToDecimal(drs["dVDispRate"]);
                            }
                            else
                            {
                                fVpoint = new Decimal(1);
                                if ((drs["iVPoint"] != System.DBNull.Value))
                                {
                                    double m1 = Convert.ToDouble(drs["iVPoint"]);
                                    if (m1 > 0)
                                    {
                                        fVpoint = Convert.ToDecimal(System.Math.Pow(10, m1));
                                    }
                                }
                            }

                            dmrow = dsdata.Tables["dtSensor"].NewRow();
                            dmrow["cSensorId"] = drs["cSensorId"];
                            dmrow["dR1"] = drs["dR1"];
                            dmrow["dR2"] = drs["dR2"];
                            dmrow["dR3"] = drs["dR3"];
                            dmrow["dR4"] = drs["dR4"];
                            dmrow["dR5"] = drs["dR5"];
                            dmrow["dR6"] = drs["dR6"];
                            dmrow["dR7"] = drs["dR7"];
                            dmrow["dR8"] = drs["dR8"];
                            dmrow["dR9"] = drs["dR9"];
                            dmrow["dR10"] = drs["dR10"];
                            dmrow["dV1"] = drs["dV1"];
                            dmrow["dV2"] = drs["dV2"];
                            dmrow["dV3"] = drs["dV3"];
                            dmrow["dV4"] = drs["dV4"];
                            dmrow["dV5"] = drs["dV5"];
                            dmrow["dV6"] = drs["dV6"];
                            dmrow["dV7"] = drs["dV7"];
                            dmrow["dV8"] = drs["dV8"];
                            dmrow["dV9"] = drs["dV9"];
                            dmrow["dV10"] = drs["dV10"];
                            dmrow["Name"] = drs[lcname];
                            int i;

                        // The twenty integer columns interleave the pairs: i1 holds R1, i2 holds
                        // V1, and so on up to i19 for R10 and i20 for V10.
                        for (i = 0; i < 10; i++)
                        {
                           //R 单位转换
                            string lcR;
                            string lcV;
                            lcR = "i" + (i * 2 + 1);
                            lcV = "i" + (i * 2 + 2);
                            string lcr1;
                            lcr1 = "dR" + (i + 1);
                            string lcv1;
                            lcv1 = "dV" + (i + 1);
                            // getintdata scales and rounds each value and maps negatives to 16-bit
                            // form, so -1 at factor 1 becomes 65535.
                            dmrow[lcR] = this.getintdata(fRpoint, drs[lcr1]);
                            dmrow[lcV] = this.getintdata(fVpoint, drs[lcv1]);
                        }
                            dsdata.Tables["dtSensor"].Rows.Add(dmrow);
                        }
                    }

                    if (isave == 3)
                    {
                        // 对R,V进行处理,针对原始压力
                        decimal fRpoint;
                        decimal fVpoint;

                        fVpoint = new Decimal(0);
                        fRpoint = new Decimal(0);
                        while (myEnumerator.MoveNext())
                        {
                            drs = (DataRow)myEnumerator.Current;
                            //d(压力仪表系数)=10^(R位)
                            if ((drs["dRDispRate"] != System.DBNull.Value) && (Convert.ToDecimal(drs["dRDispRate"]) > new Decimal(0)))
                            {
                                // The import factor is the inverse of the export one: dRDispRate
                                // itself when positive, else 10 to the power minus iRPoint, or 1.
                                // With a rate of 0.01, i1 = 123 gives dR1 = 1.23.
                                fRpoint = Convert.ToDecimal(drs["dRDispRate"]);
                            }
                            else
                            {
                                fRpoint = new Decimal(1);
                                if ((drs["iRPoint"] != System.DBNull.Value))
                                {
                                    double m1 = Convert.ToDouble(drs["iRPoint"]);
                                    if (m1 > 0)
                                    {
                                        fRpoint = new Decimal(1) / Convert.ToDecimal(System.Math.Pow(10, m1));
                                    }
                                }
                            }
                            if ((drs["dVDispRate"] != System.DBNull.Value) && (Convert.ToDecimal(drs["dVDispRate"]) > new Decimal(0)))
                            {
                                fVpoint = Convert.ToDecimal(drs["dVDispRate"]);
                            }
                            else
                            {
                                fVpoint = new Decimal(1);
                                if ((drs["iVPoint"] != System.DBNull.Value))
                                {
                                    double m1 = Convert.ToDouble(drs["iVPoint"]);
                                    if (m1 > 0)
                                    {
                                        fVpoint = new Decimal(1) / Convert.ToDecimal(System.Math.Pow(10, m1));
                                    }
                                }
                            }

                            dmrow = dsdata.Tables["dtSensor"].NewRow();
                            dmrow["cSensorId"] = drs["cSensorId"];
                            int i;
                            // getvalue reads each integer as signed 16-bit before scaling: 65535
                            // at factor 0.01 gives -0.01.
                            dmrow["dR1"] = this.getvalue(fRpoint, drs["i1"]);
                            dmrow["dV1"] = this.getvalue(fVpoint, drs["i2"]);
                            dmrow["dR2"] = this.getvalue(fRpoint, drs["i3"]);
                            dmrow["dV2"] = this.getvalue(fVpoint, drs["i4"]);
                            dmrow["dR3"] = this.getvalue(fRpoint, drs["i5"]);
                            dmrow["dV3"] = this.getvalue(fVpoint, drs["i6"]);
                            dmrow["dR4"] = this.getvalue(fRpoint, drs["i7"]);
                            dmrow["dV4"] = this.getvalue(fVpoint, drs["i8"]);
                            dmrow["dR5"] = this.getvalue(fRpoint, drs["i9"]);
                            dmrow["dV5"] = this.getvalue(fVpoint, drs["i10"]);

                            dmrow["dR6"] = this.getvalue(fRpoint, drs["i11"]);
                            dmrow["dV6"] = this.getvalue(fVpoint, drs["i12"]);
                             dmrow["dR7"] = this.getvalue(fRpoint, drs["i13"]);
                            dmrow["dV7"] = this.getvalue(fVpoint, drs["i14"]);
                             dmrow["dR8"] = this.getvalue(fRpoint, drs["i15"]);
                            dmrow["dV8"] = this.getvalue(fVpoint, drs["i16"]);
                             dmrow["dR9"] = this.getvalue(fRpoint, drs["i17"]);
                            dmrow["dV9"] = this.getvalue(fVpoint, drs["i18"]);
                             dmrow["dR10"] = this.getvalue(fRpoint, drs["i19"]);
                            dmrow["dV10"] = this.getvalue(fVpoint, drs["i20"]);                            
                           
                             
                            // The raw integers are copied as well, so the file holds both forms of
                            // each pair.
                            for (i = 1; i < 21; i++)
                            {
                                string s1;
                                s1 ="i" + i;
                                dmrow[s1] = drs[s1];
                            }
                            dmrow["Name"] = drs[lcname];
                            dsdata.Tables["dtSensor"].Rows.Add(dmrow);
                        }
                    }

                    dsdata.AcceptChanges();
                    StreamWriter wr;
                    wr = new StreamWriter(lcfile);
                    dsdata.WriteXml(wr);
                    wr.Close();
                    dsdata.Dispose();
                }
            }
        }

        /// <summary>
        /// Imports a file written by savevalue into dssys. isave 0 or 1 copies dValue and iValue
        /// onto dtAdr rows with the same cCode; 0, 2 or 3 copies dR1..dR10, dV1..dV10 and i1..i20
        /// onto dtSensor rows with the same cSensorId. Rows with no match are skipped, no rows are
        /// added, and nothing is written to disk here; savedata persists the result.
        /// </summary>
        public void loadvalue(string cDefaultExt, string cFilter,int isave)
        {
            DataRow drs;
            OpenFileDialog ofd = null;
            object[] arKey;
            dsSaveData dsdata;
            DataRow osrow;
            int i;

            Stream s = null;
            string lcname = null;
            dsdata = null;
            StreamReader sr = null;
            arKey = null;
            osrow = null;
            drs = null;
            ofd = new OpenFileDialog();
            ofd.InitialDirectory = this.gcurrentpath;
            ofd.DefaultExt = cDefaultExt;
            ofd.Filter = cFilter;
            ofd.FilterIndex = 1;
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // OpenFile only confirms that the file can be opened and is closed at once, so the
                // StreamReader below can open it by name.
                s = ofd.OpenFile();
                if (s != null)
                {
                    //一定要关闭sream
                    s.Close();
                    lcname = ofd.FileName;
                    dsdata = new dsSaveData();
                    sr = new StreamReader(lcname);
                    try
                    {
                        // The finally block closes the reader even when ReadXml throws; the
                        // exception still reaches the caller.
                        dsdata.ReadXml(sr);
                    }
                    finally
                    {
                        sr.Close();
                    }
                    arKey = new object[2];
                    arKey[0] = this.controller_type;

                    //如果是adr进行处理
                    if (isave == 0 || isave == 1)
                    {
                        foreach (DataRow dsrow in dsdata.Tables["dtAdr"].Rows)
                        {
                            // 处理KEY
                            arKey[1] = dsrow["cCode"];
                            // Rows are matched under the current controller_type, so a file saved
                            // for another controller updates only codes that also exist here.
                            osrow = this.dssys.dtAdr.Rows.Find(arKey);

                            // 将dOsrow设置值
                            if (osrow != null)
                            {
                                osrow["dValue"] =dsrow["dValue"];
                                osrow["iValue"] = dsrow["iValue"];

                            }
                        }

                    }
                    if (isave == 0 || isave == 3 || isave == 2)
                    {

                        foreach (DataRow dsrow in dsdata.Tables["dtSensor"].Rows)
                        {
                            // 处理KEY
                            arKey[1] = dsrow["cSensorId"];
                            drs = this.dssys.dtSensor.Rows.Find(arKey);

                            // 将dOsrow设置值
                            if (drs != null)
                            {
                                drs["dR1"] = dsrow["dR1"];
                                drs["dR2"] = dsrow["dR2"];
                                drs["dR3"] = dsrow["dR3"];
                                drs["dR4"] = dsrow["dR4"];
                                drs["dR5"] = dsrow["dR5"];
                                drs["dR6"] = dsrow["dR6"];
                                drs["dR7"] = dsrow["dR7"];
                                drs["dR8"] = dsrow["dR8"];
                                drs["dR9"] = dsrow["dR9"];
                                drs["dR10"] = dsrow["dR10"];
                                drs["dV1"] = dsrow["dV1"];
                                drs["dV2"] = dsrow["dV2"];
                                drs["dV3"] = dsrow["dV3"];
                                drs["dV4"] = dsrow["dV4"];
                                drs["dV5"] = dsrow["dV5"];
                                drs["dV6"] = dsrow["dV6"];
                                drs["dV7"] = dsrow["dV7"];
                                drs["dV8"] = dsrow["dV8"];
                                drs["dV9"] = dsrow["dV9"];
                                drs["dV10"] = dsrow["dV10"];
                                for (i = 1; i < 21; i++)
                                {
                                    string s1;
                                    s1 = "i" + i;
                                    drs[s1] = dsrow[s1];
                                }

                            }
                        }
                    }

                    // 保存文件并释放控件
                    this.dssys.AcceptChanges();
                    dsdata.Dispose();
                }
            }
        }
        /// <summary>
        /// Reads ox as an unsigned 16-bit register and returns it signed and scaled by ix: values
        /// above 32767 become the value minus 65536. DBNull gives a boxed int 0 rather than a
        /// decimal, so callers get a different type in that case.
        /// </summary>
        public object getvalue(decimal ix, object ox)
        {
            object lcvalue = null;
            int azdata;
            lcvalue = 0;
            if (ox != System.DBNull.Value)
            {
                azdata = Convert.ToInt32(ox);
                 if (azdata > 32767)
                {
                    // Example: 65535 gives (65536 - 65535) * -1 = -1, and 32768 gives -32768.
                    azdata = ((65536 - azdata)*-1);
                }
                lcvalue = ix * new Decimal(azdata);
            }
            return lcvalue;
        }

        /// <summary>
        /// Inverse of getvalue: multiplies ox by ix, rounds to the nearest integer with ties going
        /// to the even one, and adds 65536 to a negative result to give its 16-bit form. 1.235 at
        /// factor 100 gives 123.5, rounded to 124; -0.5 gives 0; -1 gives 65535. DBNull gives 0.
        /// </summary>
        public object getintdata(decimal ix,object ox)
        {
            int azdata = 0;

            if (ox != System.DBNull.Value)
            {
                azdata = Convert.ToInt32(Convert.ToDecimal(ox) * ix);
                if (azdata < 0)
                {
                    azdata = azdata + 65536;
                }
            }

            return azdata;
        }
        #region crc16
        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, filling
        /// both static tables with 256 entries each so that every byte value indexes them.
        /// </summary>
        static frmData()
        {
            auchCRCHi = new Byte[]
            {
                0, 193, 129, 64, 1, 192, 128, 65, 1, 192, 128, 65, 0, 193, 129, 64,
                1, 192, 128, 65, 0, 193, 129, 64, 0, 193, 129, 64, 1, 192, 128, 65,
                1, 192, 128, 65, 0, 193, 129, 64, 0, 193, 129, 64, 1, 192, 128, 65,
                0, 193, 129, 64, 1, 192, 128, 65, 1, 192, 128, 65, 0, 193, 129, 64,
                1, 192, 128, 65, 0, 193, 129, 64, 0, 193, 129, 64, 1, 192, 128, 65,
                0, 193, 129, 64, 1, 192, 128, 65, 1, 192, 128, 65, 0, 193, 129, 64,
                0, 193, 129, 64, 1, 192, 128, 65, 1, 192, 128, 65, 0, 193, 129, 64,
                1, 192, 128, 65, 0, 193, 129, 64, 0, 193, 129, 64, 1, 192, 128, 65,
                1, 192, 128, 65, 0, 193, 129, 64, 0, 193, 129, 64, 1, 192, 128, 65,
                0, 193, 129, 64, 1, 192, 128, 65, 1, 192, 128, 65, 0, 193, 129, 64,
                0, 193, 129, 64, 1, 192, 128, 65, 1, 192, 128, 65, 0, 193, 129, 64,
                1, 192, 128, 65, 0, 193, 129, 64, 0, 193, 129, 64, 1, 192, 128, 65,
                0, 193, 129, 64, 1, 192, 128, 65, 1, 192, 128, 65, 0, 193, 129, 64,
                1, 192, 128, 65, 0, 193, 129, 64, 0, 193, 129, 64, 1, 192, 128, 65,
                1, 192, 128, 65, 0, 193, 129, 64, 0, 193, 129, 64, 1, 192, 128, 65,
                0, 193, 129, 64, 1, 192, 128, 65, 1, 192, 128, 65, 0, 193, 129, 64
            };
            auchCRCLo = new Byte[]
            {
                0, 192, 193, 1, 195, 3, 2, 194, 198, 6, 7, 199, 5, 197, 196, 4,
                204, 12, 13, 205, 15, 207, 206, 14, 10, 202, 203, 11, 201, 9, 8, 200,
                216, 24, 25, 217, 27, 219, 218, 26, 30, 222, 223, 31, 221, 29, 28, 220,
                20, 212, 213, 21, 215, 23, 22, 214, 210, 18, 19, 211, 17, 209, 208, 16,
                240, 48, 49, 241, 51, 243, 242, 50, 54, 246, 247, 55, 245, 53, 52, 244,
                60, 252, 253, 61, 255, 63, 62, 254, 250, 58, 59, 251, 57, 249, 248, 56,
                40, 232, 233, 41, 235, 43, 42, 234, 238, 46, 47, 239, 45, 237, 236, 44,
                228, 36, 37, 229, 39, 231, 230, 38, 34, 226, 227, 35, 225, 33, 32, 224,
                160, 96, 97, 161, 99, 163, 162, 98, 102, 166, 167, 103, 165, 101, 100, 164,
                108, 172, 173, 109, 175, 111, 110, 174, 170, 106, 107, 171, 105, 169, 168, 104,
                120, 184, 185, 121, 187, 123, 122, 186, 190, 126, 127, 191, 125, 189, 188, 124,
                180, 116, 117, 181, 119, 183, 182, 118, 114, 178, 179, 115, 177, 113, 112, 176,
                80, 144, 145, 81, 147, 83, 82, 146, 150, 86, 87, 151, 85, 149, 148, 84,
                156, 92, 93, 157, 95, 159, 158, 94, 90, 154, 155, 91, 153, 89, 88, 152,
                136, 72, 73, 137, 75, 139, 138, 74, 78, 142, 143, 79, 141, 77, 76, 140,
                68, 132, 133, 69, 135, 71, 70, 134, 130, 66, 67, 131, 65, 129, 128, 64
            };
            return;
        }
        #endregion
      }
}
