/*
 * Prints a generator report built from the shared frmdata object, either straight to the printer
 * or through a preview dialog. printclick shows a settings form that fills frmdata, picks the
 * first page and its orientation, then starts the PrintDocument. The document then calls querypage
 * and printout once per page. printout uses the currentPage counter to draw either the landscape
 * readings page (0) or the portrait curve page (1), and calls drawqx for each small chart on the
 * curve page. drawqx reads the sample buffers and counters kept in frmdata, so frmdata must be
 * assigned before printclick runs.
 */
namespace Meter
{
    using Microsoft.VisualC;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for printOut.
    /// 曲线打印
    /// </summary>

    public class printOut
    {
        /// <summary>
        /// Shared data object read by every method here: language, page choices, header strings,
        /// and the sample buffers and counters used by drawqx. It is public and must be set by the
        /// caller before printclick. The settings form receives the same reference and writes the
        /// page choices into it.
        /// </summary>
        public frmData frmdata;
        /// <summary>
        /// Page counter shared by printclick, querypage and printout. 0 means the readings page is
        /// next, 1 means the curve page is next, and 2 or more ends the job, after which printout
        /// sets it back to the job's start page.
        /// </summary>
        private int currentPage;
        /// <summary>
        /// Document reused for every print and preview. Its PrintPage and QueryPageSettings events
        /// are wired once in InitializeComponent.
        /// </summary>
        public PrintDocument printDoc;
        /// <summary>
        /// Preview dialog created once and shown modally by printclick. Its Document is set to
        /// printDoc each time a preview is requested.
        /// </summary>
        public PrintPreviewDialog printPreviewDialog1;

        /// <summary>
        /// Builds the document and dialog and attaches the event handlers, so an instance only
        /// needs frmdata assigned before printing.
        /// </summary>
        public printOut()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates printDoc and the preview dialog and subscribes the two handlers. For each page,
        /// PrintDocument raises QueryPageSettings before PrintPage. That order lets querypage set
        /// the orientation from currentPage before printout draws that same page.
        /// </summary>
        public void InitializeComponent()
        {
            this.printDoc = new PrintDocument();
            this.printPreviewDialog1 = new PrintPreviewDialog();
            this.printDoc.PrintPage += new PrintPageEventHandler(this.printout);
            this.printDoc.QueryPageSettings += new QueryPageSettingsEventHandler(this.querypage);
            this.printPreviewDialog1.AutoScrollMargin = new Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new Size(0, 0);
            this.printPreviewDialog1.ClientSize = new Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Location = new Point(237, 16);
            this.printPreviewDialog1.MinimumSize = new Size(375, 250);
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.TransparencyKey = Color.Empty;
            this.printPreviewDialog1.Visible = false;
        }


        /// <summary>
        /// Draws one 200 by 100 chart with its top-left corner at (wx, wy): a frame, a dashed grid,
        /// the title line under the frame and, when maxkd is above minkd, a curve of the samples
        /// held in frmdata. iord chooses the data source: 1 plots the integer buffer iWave as it
        /// is, and any other value plots the decimal buffer dWave scaled by 100. The source depends
        /// only on iord, so charts drawn with the same iord plot the same frmdata buffer and differ
        /// only in position, title and scale arguments.
        /// </summary>
        public void drawqx(PrintPageEventArgs ev, float wx, float wy, int maxkd, int minkd, int iord, string line)
        {
            float fh;
            float fw;
            Pen ppa = null;
            Pen ppg = null;
            Pen ppw = null;
            Pen penPoint = null;
            Font drawFont = null;
            Point[] pt = null;
            int giScaleVol = 0;
            int i = 0;
            int intiwx = 0;
            int k = 0;
            // Each call creates its own pens and font and disposes them at the end, so nothing is
            // held between charts. The frame uses a 1-wide black pen and the grid a 0.5-wide gray
            // dashed pen. The curve and the newest-sample dot use 2-wide black pens.
            ppa = new Pen(Color.Black, 1f);
            ppg = new Pen(Color.Gray, 0.5f);
            ppg.DashStyle = DashStyle.Dash;
            ppw = new Pen(Color.Black, 2f);
            penPoint = new Pen(Color.Black, 2f);
            drawFont = new Font("宋体", 10f);
            // The chart spans giPpunit * 20 samples.
            giScaleVol = this.frmdata.giPpunit * 20;
            // k is the value range spanned by the chart's height. Only k greater than 0 draws a
            // curve; with k equal to 0 or negative, only the frame, grid and title appear. k is
            // also the divisor in both scaling formulas below, so the k > 0 test keeps them from
            // dividing by zero.
            k = maxkd - minkd;
            // Holds N = giPpunit * 20 slots plus 10 spare. The curves below index into it by
            // buffer slot, not by sample age.
            pt = new Point[(this.frmdata.giPpunit * 20) + 10];
            fw = 200f;
            fh = 100f;
            // fC is the column width and fR the row height of the grid. 200 / 20 = 10 and 100 / 6
            // ≈ 16.67, which gives 20 columns and 6 rows inside the frame.
            float fC = fw / 20f;
            float fR = fh / 6f;
            //外围线
            ev.Graphics.DrawRectangle(ppa, wx, wy, fw, fh);
            // The title is written under the frame, a quarter of the width in (wx + 50) and 3
            // units below the bottom edge (wy + 103). It sits inside the 20-unit gap printout
            // leaves between chart rows.
            ev.Graphics.DrawString(line, drawFont, Brushes.Black, (wx + (fw / 4f)), ((wy + fh) + 3f), new StringFormat());
            //横向线
            ev.Graphics.DrawLine(ppg, wx, wy + fh / 2f, wx + fw, wy + fh / 2f);
            ev.Graphics.DrawLine(ppg, wx, wy + fR, wx + fw, wy + fR);
            ev.Graphics.DrawLine(ppg, wx, wy + 2f * fR, wx + fw, wy + 2f * fR);
            ev.Graphics.DrawLine(ppg, wx, wy + 4f * fR, wx + fw, wy + 4f * fR);
            ev.Graphics.DrawLine(ppg, wx, wy + 5f * fR, wx + fw, wy + 5f * fR);
            //纵向线
            ev.Graphics.DrawLine(ppg, wx + 1f * fC, wy, wx + 1f * fC, wy + fh);
            ev.Graphics.DrawLine(ppg, wx + 2f * fC, wy, wx + 2f * fC, wy + fh);
            ev.Graphics.DrawLine(ppg, wx + 3f * fC, wy, wx + 3f * fC, wy + fh);
            ev.Graphics.DrawLine(ppg, wx + 4f * fC, wy, wx + 4f * fC, wy + fh);
            ev.Graphics.DrawLine(ppg, wx + 5f * fC, wy, wx + 5f * fC, wy + fh);
            ev.Graphics.DrawLine(ppg, wx + 6f * fC, wy, wx + 6f * fC, wy + fh);
            ev.Graphics.DrawLine(ppg, wx + 7f * fC, wy, wx + 7f * fC, wy + fh);
            ev.Graphics.DrawLine(ppg, wx + 8f * fC, wy, wx + 8f * fC, wy + fh);
            ev.Graphics.DrawLine(ppg, wx + 9f * fC, wy, wx + 9f * fC, wy + fh);
            ev.Graphics.DrawLine(ppg, wx + 10f * fC, wy, wx + 10f * fC, wy + fh);
            ev.Graphics.DrawLine(ppg, wx + 11f * fC, wy, wx + 11f * fC, wy + fh);
            ev.Graphics.DrawLine(ppg, wx + 12f * fC, wy, wx + 12f * fC, wy + fh);
            ev.Graphics.DrawLine(ppg, wx + 13f * fC, wy, wx + 13f * fC, wy + fh);
            ev.Graphics.DrawLine(ppg, wx + 14f * fC, wy, wx + 14f * fC, wy + fh);
            ev.Graphics.DrawLine(ppg, wx + 15f * fC, wy, wx + 15f * fC, wy + fh);
            ev.Graphics.DrawLine(ppg, wx + 16f * fC, wy, wx + 16f * fC, wy + fh);
            ev.Graphics.DrawLine(ppg, wx + 17f * fC, wy, wx + 17f * fC, wy + fh);
            ev.Graphics.DrawLine(ppg, wx + 18f * fC, wy, wx + 18f * fC, wy + fh);
            ev.Graphics.DrawLine(ppg, wx + 19f * fC, wy, wx + 19f * fC, wy + fh);
            // i is the slot of the newest sample and gets the marker dot. giWavewn is the next
            // write position in a circular buffer, so the newest sample is one before it. When the
            // write position has wrapped to 0, the newest sample is the last slot, at index
            // giPpunit * 20, one past the giWaven counted samples; the loop below fills it too.
            if (this.frmdata.giWavewn > 0)
            {
                i = this.frmdata.giWavewn - 1;
            }
            else
            {
                i = this.frmdata.giPpunit * 20;
            }
            if (k > 0)
            {
                for (int n = 0; n < this.frmdata.giWaven || n == i; n++)
                {
                    // h is the horizontal step per sample, truncated to a whole number. It is 200
                    // / 20 = 10 when giPpunit is 1 and 200 / 40 = 5 when it is 2. At giPpunit 3,
                    // 200 / 60 = 3.33 becomes 3, so sample 59 lands at wx + 178 and the right 22
                    // units stay empty. From giPpunit 11 up the step is 0 and every sample sits at
                    // x = wx + 1.
                    int h = (int)(fw / giScaleVol);
                    intiwx = (h * n) + 1;
                    // The -2 stays when a sample is above maxkd, because neither branch then
                    // computes an offset. That point is drawn 2 units above the top of the frame
                    // rather than clamped inside it.
                    int iVol = -2;
                    if (iord == 1)
                    {
                        // Integer path: the offset from the top is 100 * (maxkd - sample) / k,
                        // computed left to right in int arithmetic, so the division truncates.
                        // With maxkd 300 and minkd 0 (k 300), a sample of 150 gives 100 * 150 /
                        // 300 = 50, which is mid-height. A sample of 299 gives 100 / 300 = 0,
                        // which is the top edge.
                        if (maxkd >= this.frmdata.iWave[n])
                        {
                            iVol = (int)fh * (maxkd - this.frmdata.iWave[n]) / k;
                        }
                    }
                    else
                    {
                        // Decimal path: the sample is multiplied by 100 before it is compared with
                        // maxkd, so maxkd and minkd count in hundredths of the dWave units. With
                        // maxkd 1 and minkd 0, a dWave value of 0.004 becomes 0.4 and gives an
                        // offset of 100 * 0.6 / 1 = 60.
                        decimal dSample = 100M * this.frmdata.dWave[n];
                        if (maxkd >= dSample)
                        {
                            decimal dOffset = new decimal(fh) * (maxkd - dSample) / k;
                            // The conversion turns the decimal offset into a whole coordinate, so
                            // an offset of 60.5 becomes 60. A sample far below minkd pushes the
                            // offset past the Int16 range: dWave -400 with maxkd 1 and k 1 gives
                            // 4,000,100, and the conversion throws out of drawqx.
                            iVol = Convert.ToInt16(dOffset);
                        }
                    }
                    // Samples below minkd give offsets past the bottom, and this clamp pins them
                    // to the bottom edge at wy + 100. Nothing clamps the -2 case at the top.
                    if (iVol > fh)
                    {
                        iVol = (int)fh;
                    }
                    // Because points are stored by slot, a sample's x position is where it sits in
                    // the circular buffer, not its age.
                    pt[n] = new Point((int)(wx + intiwx), (int)(wy + iVol));
                }
                if (i >= 0)
                {
                    // DrawCurve with tension 0 joins the points with straight segments. This first
                    // pass covers slots 0 to giWavewn - 1, the part written since the last wrap;
                    // for example, giWavewn 5 draws 4 segments through slots 0 to 4. A curve needs
                    // at least two points, hence the > 1 test.
                    if (this.frmdata.giWavewn > 1)
                    {
                        ev.Graphics.DrawCurve(ppw, pt, 0, this.frmdata.giWavewn - 1, 0f);
                    }
                    // Once giWaven has reached N, the older samples after the write position form
                    // a second curve through slots giWavewn + 1 to N - 1. With N = 20 and giWavewn
                    // = 5, it uses offset 6 and 13 segments, ending at slot 19. Slot 5 is left out
                    // of both curves, so a gap separates the newest and oldest samples. When
                    // giWavewn is N - 2 or more, the segment count would be 0 or less, and the
                    // call is skipped.
                    if ((this.frmdata.giWaven >= (this.frmdata.giPpunit * 20)) && (this.frmdata.giWavewn < ((this.frmdata.giPpunit * 20) - 2)))
                    {
                        ev.Graphics.DrawCurve(ppw, pt, this.frmdata.giWavewn + 1, (this.frmdata.giPpunit * 20) - this.frmdata.giWavewn - 2, 0f);
                    }
                    if (this.frmdata.giWaven > 0)
                    {
                        // A 2 by 2 full-circle pie centred on pt[i] marks the newest sample. It is
                        // drawn only once at least one sample has been counted.
                        ev.Graphics.DrawPie(penPoint, pt[i].X - 1, pt[i].Y - 1, 2, 2, 0, 360);
                    }
                }
            }
            // The pens and font are released here, since nothing uses them after drawqx returns.
            ppa.Dispose();
            ppg.Dispose();
            ppw.Dispose();
            penPoint.Dispose();
            drawFont.Dispose();
        }

        /// <summary>
        /// PrintPage handler, called once per page by printDoc. It builds both label tables for the
        /// chosen language, then draws the readings page when currentPage is 0 or the curve page
        /// when it is 1. Finally it advances currentPage and decides whether another page follows.
        /// Each call draws at most one of the two pages, because currentPage does not change until
        /// the end.
        /// </summary>
        public void printout(object sender, PrintPageEventArgs ev)
        {
            int i = 0;
            int iScaleMin = 0;
            int iScaleMax = 0;
            float offsetx = 0f;
            float offsety = 0f;
            float fRowY = 0f;
            float fRuleY = 0f;
            float fTopRuleY = 0f;
            string[] strSets = null;
            string[] strIndex = null;
            string strTitle = null;
            string strTime = null;
            int iw = 15;
            int k = 12;
            // No further page is requested unless the readings-page branch sets this. The
            // end-of-job check at the bottom can only clear it.
            ev.HasMorePages = false;
            offsetx = 0f;
            offsety = 0f;
            Point[] pt0 = new Point[(this.frmdata.giPpunit * 20) + 10];
            Point[] pt = new Point[(this.frmdata.giPpunit * 20) + 10];
            Point[] pt2 = new Point[(this.frmdata.giPpunit * 20) + 10];
            Point[] pt3 = new Point[(this.frmdata.giPpunit * 20) + 10];
            Point[] pt4 = new Point[(this.frmdata.giPpunit * 20) + 10];
            Point[] pt5 = new Point[(this.frmdata.giPpunit * 20) + 10];
            // Label tables are filled below by pre-increment, so slot 0 stays empty and the first
            // label is at index 1. strSets ends at index 91 and strIndex at 60, inside the 100 and
            // 80 slots allocated.
            strSets = new string[100];
            strIndex = new string[80];
            int j = 0;
            int cwords = 16;

            // This is an exact, case-sensitive match on "English"; any other value selects the
            // Chinese tables and widths. A null cLanguage throws NullReferenceException here.
            if (this.frmdata.cLanguage.Equals("English"))
            {
                // iw, k and cwords are estimated widths per character, used to place a unit suffix
                // right after a label as label start + width * Length. The Chinese defaults are
                // 15, 12 and 16, and English sets all three to 8. For example, "Voltage L1-N" has
                // 12 characters and puts its suffix 96 units after fLabel1.
                iw = 8;
                k = 8;
                cwords = 8;
                // The order of entries is the whole contract with the drawing code. The readings
                // page reads strSets with its own counter iyc, which walks the same positions one
                // by one. Inserting or removing an entry shifts every later label onto the wrong
                // field, so both language branches must keep the same count (91) and the same
                // meaning at each index.
                j++;
                strSets.SetValue("Genset Report", j);
                j++;
                strSets.SetValue("ID :", j);
                j++;
                strSets.SetValue("State:", j);
                j++;
                strSets.SetValue(" ", j);
                j++;
                strSets.SetValue("Voltage L1-N", j);
                j++;
                strSets.SetValue("Voltage L1-L2", j);
                j++;
                strSets.SetValue("Power Factor L1：", j);
                j++;
                strSets.SetValue("Active Power L1", j);
                j++;
                strSets.SetValue("Voltage L2-N", j);
                j++;
                strSets.SetValue("Voltage L2-L3", j);
                j++;
                strSets.SetValue("Power Factor L2：", j);
                j++;
                strSets.SetValue("Active Power L2", j);
                j++;
                strSets.SetValue("Voltage L3-N", j);
                j++;
                strSets.SetValue("Voltage L3-L1", j);
                j++;
                strSets.SetValue("Power Factor L3：", j);
                j++;
                strSets.SetValue("Active Power L3", j);
                j++;
                strSets.SetValue("POWER", j);
                j++;
                strSets.SetValue("Current Ia", j);
                j++;
                strSets.SetValue("Frequency", j);
                j++;
                strSets.SetValue("Apparent P1", j);
                j++;
                strSets.SetValue("Reactive P1", j);
                j++;
                strSets.SetValue("Current Ib", j);
                j++;
                strSets.SetValue("KWH", j);
                j++;
                strSets.SetValue("Apparent P2", j);
                j++;
                strSets.SetValue("Reactive P2", j);
                j++;
                strSets.SetValue("Current Ic", j);
                j++;
                strSets.SetValue("KVArH", j);
                j++;
                strSets.SetValue("Apparent P3", j);
                j++;
                strSets.SetValue("Reactive P3", j);
                j++;
                strSets.SetValue("Genset Speed", j);
                j++;
                strSets.SetValue("Oil Pressure", j);
                j++;
                strSets.SetValue("Water Temp.", j);
                j++;
                strSets.SetValue("VAI", j);
                j++;
                strSets.SetValue("STAUS", j);
                j++;
                strSets.SetValue("Battery", j);
                j++;
                strSets.SetValue("Charge", j);
                j++;
                strSets.SetValue("Run Times", j);
                j++;
                strSets.SetValue("Ext. Analog mode", j);
                j++;
                strSets.SetValue("Nominal speed", j);
                j++;
                strSets.SetValue("Crank speed", j);
                j++;
                strSets.SetValue("Crank attempt:", j);
                j++;
                strSets.SetValue("Safelty-on delay", j);
                j++;
                strSets.SetValue("ENGINE", j);
                j++;
                strSets.SetValue("Start delay", j);
                j++;
                strSets.SetValue("Cooling delay", j);
                j++;
                strSets.SetValue("Stop delay", j);
                j++;
                strSets.SetValue("Idle delay", j);
                j++;
                strSets.SetValue("Crank time", j);
                j++;
                strSets.SetValue("Crank reset", j);
                j++;
                strSets.SetValue("Alarm delay", j);
                j++;
                strSets.SetValue("Ext. Alarm mode:", j);
                j++;
                strSets.SetValue("Pickup freq.", j);
                j++;
                strSets.SetValue("Pair of Poles", j);
                j++;
                strSets.SetValue("Fuel mode:", j);
                j++;
                strSets.SetValue("VT:", j);
                j++;
                strSets.SetValue("SENSOR", j);
                j++;
                strSets.SetValue("Temperature Sensor:", j);
                j++;
                strSets.SetValue("Oil Press Sensor:", j);
                j++;
                strSets.SetValue("Speed Sensor:", j);
                j++;
                strSets.SetValue("CT", j);
                j++;
                strSets.SetValue("Low Voltage", j);
                j++;
                strSets.SetValue("High Voltage", j);
                j++;
                strSets.SetValue("High Current", j);
                j++;
                strSets.SetValue("GENSET PREALARM", j);
                j++;
                strSets.SetValue("Low Freq.", j);
                j++;
                strSets.SetValue("High Freq.", j);
                j++;
                strSets.SetValue("High Power", j);
                j++;
                strSets.SetValue("Low Voltage", j);
                j++;
                strSets.SetValue("High Voltage", j);
                j++;
                strSets.SetValue("High Current", j);
                j++;
                strSets.SetValue("GENSET ALARM", j);
                j++;
                strSets.SetValue("Low Freq.", j);
                j++;
                strSets.SetValue("High Freq.", j);
                j++;
                strSets.SetValue("High Power", j);
                j++;
                strSets.SetValue("Low Power", j);
                j++;
                strSets.SetValue("Under speed", j);
                j++;
                strSets.SetValue("Over speed", j);
                j++;
                strSets.SetValue("Low oil press", j);
                j++;
                strSets.SetValue("High Temperature", j);
                j++;
                strSets.SetValue("GEGINE PREALARM", j);
                j++;
                strSets.SetValue("Low Battery", j);
                j++;
                strSets.SetValue("GEGINE ALARM", j);
                j++;
                strSets.SetValue("Under speed", j);
                j++;
                strSets.SetValue("Over speed", j);
                j++;
                strSets.SetValue("Low oil press", j);
                j++;
                strSets.SetValue("High Temperature", j);
                j++;
                strSets.SetValue("On duty:", j);
                j++;
                strSets.SetValue("Director:", j);
                j++;
                strSets.SetValue("Rec. time:", j);
                j++;
                strSets.SetValue("Print time:", j);
                j++;
                // Index 91 is the footer line, drawn last on the readings page at a
                // language-dependent x.
                strSets.SetValue("Sample Generator Co.  Tel:86 000-00000000 Fax:86 000-00000001", j);
            }
            else
            {
                // Chinese labels fill the same positions as the English ones above. Index 4 is
                // likewise a single space, drawn bold on the header line.
                j++;
                strSets.SetValue("发电机监控记录", j);
                j++;
                strSets.SetValue("控制器ID：", j);
                j++;
                strSets.SetValue("运行状态：", j);
                j++;
                strSets.SetValue(" ", j);
                j++;
                strSets.SetValue("A相电压", j);
                j++;
                strSets.SetValue("L1-L2线电压", j);
                j++;
                strSets.SetValue("A相功率因数：", j);
                j++;
                strSets.SetValue("A相有功功率", j);
                j++;
                strSets.SetValue("B相电压", j);
                j++;
                strSets.SetValue("L2-L3线电压", j);
                j++;
                strSets.SetValue("B相功率因数：", j);
                j++;
                strSets.SetValue("B相有功功率", j);
                j++;
                strSets.SetValue("C相电压", j);
                j++;
                strSets.SetValue("L3-L1线电压", j);
                j++;
                strSets.SetValue("C相功率因数：", j);
                j++;
                strSets.SetValue("C相有功功率", j);
                j++;
                strSets.SetValue("发电输出", j);
                j++;
                strSets.SetValue("A相电流", j);
                j++;
                strSets.SetValue("发电频率", j);
                j++;
                strSets.SetValue("A相视在功率", j);
                j++;
                strSets.SetValue("A相无功功率", j);
                j++;
                strSets.SetValue("B相电流", j);
                j++;
                strSets.SetValue("有功电度", j);
                j++;
                strSets.SetValue("B相视在功率", j);
                j++;
                strSets.SetValue("B相无功功率", j);
                j++;
                strSets.SetValue("C相电流", j);
                j++;
                strSets.SetValue("无功电度", j);
                j++;
                strSets.SetValue("C相视在功率", j);
                j++;
                strSets.SetValue("C相无功功率", j);
                j++;
                strSets.SetValue("油机转速", j);
                j++;
                strSets.SetValue("机油压力", j);
                j++;
                strSets.SetValue("冷却水温", j);
                j++;
                strSets.SetValue("辅助输入电压", j);
                j++;
                strSets.SetValue("运行状态", j);
                j++;
                strSets.SetValue("电池电压", j);
                j++;
                strSets.SetValue("充电电压", j);
                j++;
                strSets.SetValue("运行时间", j);
                j++;
                strSets.SetValue("模拟辅助输入类型", j);
                j++;
                strSets.SetValue("额定转速", j);
                j++;
                strSets.SetValue("盘车速度", j);
                j++;
                strSets.SetValue("启动次数：", j);
                j++;
                strSets.SetValue("安全监测延时", j);
                j++;
                strSets.SetValue("发动机参数", j);
                j++;
                strSets.SetValue("开机延时", j);
                j++;
                strSets.SetValue("冷却时间", j);
                j++;
                strSets.SetValue("停机延时", j);
                j++;
                strSets.SetValue("怠速时间", j);
                j++;
                strSets.SetValue("盘车时间", j);
                j++;
                strSets.SetValue("盘车间歇时间", j);
                j++;
                strSets.SetValue("故障延时", j);
                j++;
                strSets.SetValue("开关辅助输入类型：", j);
                j++;
                strSets.SetValue("频率输入值", j);
                j++;
                strSets.SetValue("极对数", j);
                j++;
                strSets.SetValue("供油阀种类：", j);
                j++;
                strSets.SetValue("电压变比：", j);
                j++;
                strSets.SetValue("传感器参数", j);
                j++;
                strSets.SetValue("水温传感器种类：", j);
                j++;
                strSets.SetValue("油压传感器种类：", j);
                j++;
                strSets.SetValue("速度传感器种类：", j);
                j++;
                strSets.SetValue("电流互感器比率", j);
                j++;
                strSets.SetValue("低电压值", j);
                j++;
                strSets.SetValue("高电压值", j);
                j++;
                strSets.SetValue("超电流值", j);
                j++;
                strSets.SetValue("发电预警参数", j);
                j++;
                strSets.SetValue("发电频率低", j);
                j++;
                strSets.SetValue("发电频率高", j);
                j++;
                strSets.SetValue("超功率预警", j);
                j++;
                strSets.SetValue("低电压值", j);
                j++;
                strSets.SetValue("高电压值", j);
                j++;
                strSets.SetValue("超电流值", j);
                j++;
                strSets.SetValue("发电故障参数", j);
                j++;
                strSets.SetValue("发电频率低", j);
                j++;
                strSets.SetValue("发电频率高", j);
                j++;
                strSets.SetValue("超功率故障", j);
                j++;
                strSets.SetValue("逆功率故障", j);
                j++;
                strSets.SetValue("低速预警值", j);
                j++;
                strSets.SetValue("超速预警值", j);
                j++;
                strSets.SetValue("低油压值", j);
                j++;
                strSets.SetValue("高水温预警值", j);
                j++;
                strSets.SetValue("发动机预警参数", j);
                j++;
                strSets.SetValue("电池电压低值", j);
                j++;
                strSets.SetValue("发动机故障参数", j);
                j++;
                strSets.SetValue("低速故障值", j);
                j++;
                strSets.SetValue("超速故障值", j);
                j++;
                strSets.SetValue("低油压值", j);
                j++;
                strSets.SetValue("高水温故障值", j);
                j++;
                strSets.SetValue("值班签名：", j);
                j++;
                strSets.SetValue("主管签名：", j);
                j++;
                strSets.SetValue("记录时间：", j);
                j++;
                strSets.SetValue("打印时间：", j);
                j++;
                strSets.SetValue("示例动力厂  电话：000-00000000 传真：000-00000001", j);
            }
            // offsetS is subtracted from the x of each page title. At 0 it leaves the titles at
            // fLeft + 400 and fLeft + 200.
            int offsetS = 0;
            if (this.frmdata.cLanguage.Equals("English"))
            {
                // Curve-page labels: index 1 is the title, 2 and 3 form the scale caption, and
                // each chart row then has a block of caption strings followed by three chart
                // titles. The English branch only advances i over the caption slots, leaving them
                // null. Its chart titles therefore land on the same indices as the Chinese ones (7
                // to 9, 14 to 16, and so on up to 55), and the remark, time and signature labels
                // follow at 56 to 60.
                i++;
                strIndex.SetValue("Curve", i);
                i++;
                strIndex.SetValue("S)", i);
                i++;
                strIndex.SetValue("(abscissa: ", i);
                i++;
                i++;
                i++;
                i++;
                strIndex.SetValue("L1-N Voltage", i);
                i++;
                strIndex.SetValue("L2-N Voltage", i);
                i++;
                strIndex.SetValue("L3-N Voltage", i);
                i++;
                i++;
                i++;
                i++;
                i++;
                strIndex.SetValue("Ia Current", i);
                i++;
                strIndex.SetValue("Ib Current", i);
                i++;
                strIndex.SetValue("Ic Current", i);
                i++;
                i++;
                i++;
                i++;
                strIndex.SetValue("L1-L2 Voltage", i);
                i++;
                strIndex.SetValue("L2-L3 Voltage", i);
                i++;
                strIndex.SetValue("L3-L1 Voltage", i);
                i++;
                i++;
                i++;
                i++;
                i++;
                strIndex.SetValue("L1 Apparent Power", i);
                i++;
                strIndex.SetValue("L2 Apparent Power", i);
                i++;
                strIndex.SetValue("L3 Apparent Power", i);
                i++;
                i++;
                i++;
                i++;
                i++;
                strIndex.SetValue("L1 Active Power", i);
                i++;
                strIndex.SetValue("L2 Active Power", i);
                i++;
                strIndex.SetValue("L3 Active Power", i);
                i++;
                i++;
                i++;
                i++;
                i++;
                strIndex.SetValue("L1 Reactive Power", i);
                i++;
                strIndex.SetValue("L2 Reactive Power", i);
                i++;
                strIndex.SetValue("L3 Reactive Power", i);
                i++;
                i++;
                i++;
                i++;
                i++;
                strIndex.SetValue("L1 Power Factor", i);
                i++;
                strIndex.SetValue("L2 Power Factor", i);
                i++;
                strIndex.SetValue("L3 Power Factor", i);
                i++;
                i++;
                i++;
                i++;
                i++;
                strIndex.SetValue("Frequency", i);
                i++;
                strIndex.SetValue("Remark:", i);
                i++;
                strIndex.SetValue("Rec. time:", i);
                i++;
                strIndex.SetValue("On duty:", i);
                i++;
                strIndex.SetValue("Director:", i);
                i++;
                strIndex.SetValue("Print time:", i);
            }
            else
            {
                // The Chinese branch fills the caption slots with single strings, drawn one below
                // another in the left column of each chart row. Rows with three slots space them
                // 37 and 35 apart; rows with four space them 24 apart.
                i++;
                strIndex.SetValue("发电参数实时监控曲线", i);
                i++;
                strIndex.SetValue("秒)", i);
                i++;
                strIndex.SetValue("(横坐标每格", i);
                i++;
                strIndex.SetValue("相", i);
                i++;
                strIndex.SetValue("电", i);
                i++;
                strIndex.SetValue("压", i);
                i++;
                strIndex.SetValue("L1-N 相电压", i);
                i++;
                strIndex.SetValue("L2-N 相电压", i);
                i++;
                strIndex.SetValue("L3-N 相电压", i);
                i++;
                strIndex.SetValue("负", i);
                i++;
                strIndex.SetValue("载", i);
                i++;
                strIndex.SetValue("电", i);
                i++;
                strIndex.SetValue("流", i);
                i++;
                strIndex.SetValue("Ia 负载电流", i);
                i++;
                strIndex.SetValue("Ib 负载电流", i);
                i++;
                strIndex.SetValue("Ic 负载电流", i);
                i++;
                strIndex.SetValue("线", i);
                i++;
                strIndex.SetValue("电", i);
                i++;
                strIndex.SetValue("压", i);
                i++;
                strIndex.SetValue("L1-L2 线电压", i);
                i++;
                strIndex.SetValue("L2-L3 线电压", i);
                i++;
                strIndex.SetValue("L3-L1 线电压", i);
                i++;
                strIndex.SetValue("视", i);
                i++;
                strIndex.SetValue("在", i);
                i++;
                strIndex.SetValue("功", i);
                i++;
                strIndex.SetValue("率", i);
                i++;
                strIndex.SetValue("L1 视在功率", i);
                i++;
                strIndex.SetValue("L2 视在功率", i);
                i++;
                strIndex.SetValue("L3 视在功率", i);
                i++;
                strIndex.SetValue("有", i);
                i++;
                strIndex.SetValue("功", i);
                i++;
                strIndex.SetValue("功", i);
                i++;
                strIndex.SetValue("率", i);
                i++;
                strIndex.SetValue("L1 有功功率", i);
                i++;
                strIndex.SetValue("L2 有功功率", i);
                i++;
                strIndex.SetValue("L3 有功功率", i);
                i++;
                strIndex.SetValue("无", i);
                i++;
                strIndex.SetValue("功", i);
                i++;
                strIndex.SetValue("功", i);
                i++;
                strIndex.SetValue("率", i);
                i++;
                strIndex.SetValue("L1 无功功率", i);
                i++;
                strIndex.SetValue("L2 无功功率", i);
                i++;
                strIndex.SetValue("L3 无功功率", i);
                i++;
                strIndex.SetValue("功", i);
                i++;
                strIndex.SetValue("率", i);
                i++;
                strIndex.SetValue("因", i);
                i++;
                strIndex.SetValue("数", i);
                i++;
                strIndex.SetValue("L1 功率因数", i);
                i++;
                strIndex.SetValue("L2 功率因数", i);
                i++;
                strIndex.SetValue("L3 功率因数", i);
                i++;
                strIndex.SetValue("发", i);
                i++;
                strIndex.SetValue("电", i);
                i++;
                strIndex.SetValue("频", i);
                i++;
                strIndex.SetValue("率", i);
                i++;
                strIndex.SetValue("发电频率", i);
                i++;
                strIndex.SetValue("备   注:", i);
                i++;
                strIndex.SetValue("记录时间:", i);
                i++;
                strIndex.SetValue("值班签名:", i);
                i++;
                strIndex.SetValue("主管签名:", i);
                i++;
                strIndex.SetValue("打印时间:", i);
            }

            // s is reused for every string drawn and starts null on each call, which the
            // curve-page caption below relies on.
            string s = null;
            strTime = null;
            // All positions are offsets from fLeft and fTop, which sit 35 units left of and 75
            // units above the margin box. With left and top margins of 100 they are 65 and 25, so
            // titles and the left column extend into the margin.
            float fLeft = ev.MarginBounds.Left - 35f;
            float fTop = ev.MarginBounds.Top - 75f;
            // Fonts and pens are created for each page and disposed at the end of printout.
            Font fontBig = new Font("宋体", 20f, FontStyle.Bold);
            Font fontText = new Font("宋体", 12f);
            Font fontBold = new Font("宋体", 12f, FontStyle.Bold);
            Font fontItalic = new Font("宋体", 12f, FontStyle.Italic);
            Font fontUnderline = new Font("宋体", 12f, FontStyle.Underline);
            Font fontSmallUnderline = new Font("宋体", 8.5f, FontStyle.Underline);
            Font fontSmall = new Font("宋体", 8.5f);
            Font fontTitle = new Font("黑体", 18f);
            Font fontNote = new Font("宋体", 10f);
            Pen penThin = new Pen(Color.Black, 1f);
            // The 0.5-wide dashed pen draws the section separators. penRule, 1.5 wide and solid,
            // draws the outer rules and the vertical dividers.
            Pen penDash = new Pen(Color.Black, 0.5f);
            Pen penRule = new Pen(Color.Black, 1.5f);
            penDash.DashStyle = DashStyle.Dash;
            // iyc walks strSets on the readings page and strIndex on the curve page, restarting at
            // 0 in each branch.
            int iyc = 0;
            // These are the column x positions of the readings page, all relative to fLeft. The
            // divider is at +140, and values sit at +150, +312, +372, +534, +614, +777, +834 and
            // +1007. Each pair of columns is a label with its suffix and the matching value
            // column. Changing one offset moves every column after it, because each is defined
            // from the previous one.
            float fDivider = fLeft + 140f;
            float fLabel1 = fDivider + 10f;
            float fValue1 = fLabel1 + 162f;
            float fLabel2 = fValue1 + 60f;
            float fValue2 = fLabel2 + 162f;
            float fLabel3 = fValue2 + 80f;
            float fValue3 = fLabel3 + 163f;
            float fLabel4 = fValue3 + 57f;
            float fValue4 = fLabel4 + 173f;
            // offsetsx keeps the left end of the readings-page rules at fLeft even after offsetx
            // is reused. kbx puts their right end at fLeft + 1055, 48 units past the start of the
            // fValue4 column.
            offsetx = fLeft + 0f;
            float offsetsx = offsetx;
            float kbx = offsetsx + 1055f;
            // The curve-page rules run from qxyx2 = fLeft - 20 to qxyx1 = fLeft + 730, which
            // covers the three charts ending at fLeft + 715.
            float qxyx2 = offsetx - 20f;
            float qxyx1 = offsetsx + 730f;
            // pointw and pointh must match the fixed 200 by 100 size inside drawqx. They are used
            // here only to place charts and rows, so changing one side without the other misaligns
            // the rules and the frames.
            float pointw = 200f;
            float pointh = 100f;
            // These are the left edges of the three chart columns, with 15 units between each
            // 200-wide chart: fLeft + 85, fLeft + 300 and fLeft + 515.
            float pointw1 = offsetx + 85f;
            float pointw2 = pointw1 + pointw + 15f;
            float pointw3 = pointw2 + pointw + 15f;
            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.NumberDecimalDigits = 1;
            nfi.NumberGroupSeparator = ".";
            decimal deyv = 0M;
            decimal devv = 0M;
            // The readings page is drawn for counter 0 when bPrintFormPage is set. querypage has
            // already made it landscape, and its rules span 1055 units from fLeft.
            if ((this.currentPage == 0) && this.frmdata.bPrintFormPage)
            {
                iyc = 0;
                iyc++;
                // The title goes at fLeft + 400 in the title font, on the fTop line.
                strTitle = strSets[iyc];
                offsetx = fLeft + 400f;
                offsety = fTop;
                ev.Graphics.DrawString(strTitle, fontTitle, Brushes.Black, offsetx - offsetS, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLeft + 0f;
                offsety = offsety + 25f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                // The header line carries cID in bold at fLeft + 100 and cNo at fLeft + 140, right
                // after the ID label. Both positions are fixed, so they do not shift with the
                // length of cID.
                s = this.frmdata.cID;
                offsetx = fLeft + 100f;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                s = this.frmdata.cNo;
                offsetx = fLeft + 140f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                // strSets[3] is drawn at fLeft + 850, and strSets[4], a single space in both
                // languages, is drawn bold at fLeft + 950 on the same line.
                offsetx = fLeft + 850f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLeft + 950f;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsety = offsety + 20f;
                // fTopRuleY stores the y of the top rule. The vertical divider at fDivider is drawn
                // later from here down to the bottom rule.
                fRuleY = offsety;
                ev.Graphics.DrawLine(penRule, offsetsx, fRuleY, kbx, fRuleY);
                fTopRuleY = fRuleY;
                iyc++;
                s = strSets[iyc];
                // Each field is drawn as its label at a label column, then the unit suffix just
                // after the label's estimated end, then the same suffix again at the value column.
                // The only frmdata strings on this page are cID, cNo and cRecTime; everything else
                // comes from strSets or literal suffix text.
                offsetx = fLabel1;
                offsety = offsety + 15f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                // Column 1 places the suffix with iw. A 4-character Chinese label at 15 per
                // character puts the suffix 60 units right of fLabel1.
                offsetx = fLabel1 + iw * s.Length;
                s = " (V):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue1;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel2;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                // Column 2 uses k instead of iw, which is 12 per character for Chinese and 8 for
                // English.
                offsetx = fLabel2 + k * s.Length;
                s = " (V):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue2;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                // Fields without a unit, such as this one, repeat the label itself in bold at the
                // value column.
                offsetx = fLabel3;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue3;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel4;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel4 + iw * s.Length;
                s = " (kW):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue4;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel1;
                // Rows in this block are 28 units apart. The first three sit at fTop + 60, fTop +
                // 88 and fTop + 116.
                offsety = offsety + 28f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel1 + iw * s.Length;
                s = " (V):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue1;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel2;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel2 + k * s.Length;
                s = " (V):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue2;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel3;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue3;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel4;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel4 + iw * s.Length;
                s = " (kW):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue4;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel1;
                offsety = offsety + 28f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel1 + iw * s.Length;
                s = " (V):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue1;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel2;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel2 + k * s.Length;
                s = " (V):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue2;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel3;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue3;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel4;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel4 + iw * s.Length;
                s = " (kW):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue4;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                // This section heading is drawn in italic at fLeft, in the strip left of the
                // divider at fLeft + 140. It sits 15 units below the previous row, and the next
                // row follows 20 units lower.
                iyc++;
                s = strSets[iyc];
                offsetx = fLeft;
                offsety = offsety + 15f;
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel1;
                offsety = offsety + 20f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel1 + iw * s.Length;
                s = " (A):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue1;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel2;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                // From here on in this block, the suffixes in columns 2 to 4 use fixed offsets of
                // 70, 85 and 85 units instead of the label length.
                s = " (Hz):";
                offsetx = fLabel2 + 70f;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue2;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel3;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                s = " (kVA):";
                offsetx = fLabel3 + 85f;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue3;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel4;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                s = " (kVAr):";
                offsetx = fLabel4 + 85f;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue4;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel1;
                offsety = offsety + 28f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel1 + iw * s.Length;
                s = " (A):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue1;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel2;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                s = " (kWh):";
                offsetx = fLabel2 + 70f;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue2;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel3;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                s = " (kVA):";
                offsetx = fLabel3 + 85f;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue3;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel4;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                s = " (kVAr):";
                offsetx = fLabel4 + 85f;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue4;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel1;
                offsety = offsety + 28f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel1 + iw * s.Length;
                s = " (A):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue1;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel2;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                s = " (kVArh):";
                offsetx = fLabel2 + 70f;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue2;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel3;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                s = " (kVA):";
                offsetx = fLabel3 + 85f;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue3;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel4;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                s = " (kVAr):";
                offsetx = fLabel4 + 85f;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue4;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                // A dashed rule (penDash) separates sections. Only the first and last rules use
                // the solid 1.5-wide pen.
                offsety = offsety + 30f;
                fRuleY = offsety;
                ev.Graphics.DrawLine(penDash, offsetsx, fRuleY, kbx, fRuleY);
                // From this block on, every suffix position uses cwords, whichever column the
                // label is in. cwords is 16 per character for Chinese and 8 for English, so a
                // 12-character English label puts its suffix 96 units in.
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel1;
                offsety = offsety + 15f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel1 + cwords * s.Length;
                // In this row only the label and suffix are drawn, with nothing at the value
                // columns.
                s = " (RPM):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel2;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel2 + cwords * s.Length;
                s = " (kPa):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel3;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel3 + cwords * s.Length;
                s = " (℃):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel4;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel4 + cwords * s.Length;
                s = " (V):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLeft + 0f;
                // Headings in the lower blocks mostly sit 10 units below the previous row, with
                // the next row 15 units below the heading.
                offsety = offsety + 10f;
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel1;
                offsety = offsety + 15f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel1 + cwords * s.Length;
                s = " (V):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel2;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel2 + cwords * s.Length;
                s = " (V):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel3;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel3 + cwords * s.Length;
                s = "（h）：";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue3;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel4;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel4 + cwords * s.Length;
                // A bare colon is the suffix for the fourth field of this row, and it is repeated
                // at fValue4.
                s = " :";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue4;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsety = offsety + 25f;
                fRuleY = offsety;
                ev.Graphics.DrawLine(penDash, offsetsx, fRuleY, kbx, fRuleY);
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel1;
                offsety = offsety + 15f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel1 + cwords * s.Length;
                // This suffix has no leading space in English and one in Chinese. The same pattern
                // appears for several kPa and ℃ suffixes further down.
                if (this.frmdata.cLanguage.Equals("English"))
                {
                    s = "(RPM):";
                }
                else
                {
                    s = " (RPM):";
                }
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue1;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel2;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel2 + cwords * s.Length;
                s = " (RPM):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue2;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel3;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue3;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel4;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel4 + cwords * s.Length;
                s = " (S):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue4;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                // This heading is 25 units below the previous row, and the following row is drawn
                // at the same y. The heading and that row's first label therefore share the line
                // at fTop + 342.
                iyc++;
                s = strSets[iyc];
                offsetx = fLeft + 0f;
                offsety = offsety + 25f;
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel1;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel1 + cwords * s.Length;
                s = " (S):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue1;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel2;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel2 + cwords * s.Length;
                s = " (S):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue2;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel3;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel3 + cwords * s.Length;
                s = " (S):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue3;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel4;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel4 + cwords * s.Length;
                s = " (S):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue4;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel1;
                offsety = offsety + 25f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel1 + cwords * s.Length;
                s = " (S):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue1;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel2;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel2 + cwords * s.Length;
                s = " (S):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue2;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel3;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel3 + cwords * s.Length;
                s = " (S):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue3;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                // The fourth field of this row has no suffix and repeats its label in the value
                // column.
                offsetx = fLabel4;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue4;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsety = offsety + 25f;
                fRuleY = offsety;
                ev.Graphics.DrawLine(penDash, offsetsx, fRuleY, kbx, fRuleY);
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel1;
                offsety = offsety + 15f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel1 + cwords * s.Length;
                s = " (RPM):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue1;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel2;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel2 + cwords * s.Length;
                s = " :";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue2;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel3;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue3;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel4;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue4;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLeft + 0f;
                offsety = offsety + 10f;
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel1;
                offsety = offsety + 15f;
                // Every field of this row is label-only, each repeated in bold at its value
                // column.
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue1;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel2;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue2;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel3;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue3;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel4;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                // The last field's suffix is fixed at fLabel4 + 120 rather than computed from the
                // label length.
                s = "(/5):";
                offsetx = fLabel4 + 120f;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue4;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsety = offsety + 25f;
                fRuleY = offsety;
                ev.Graphics.DrawLine(penDash, offsetsx, fRuleY, kbx, fRuleY);
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel1;
                offsety = offsety + 15f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel1 + cwords * s.Length;
                s = " (V):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue1;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel2;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel2 + cwords * s.Length;
                s = " (V):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue2;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel3;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel3 + cwords * s.Length;
                s = " (A):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue3;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLeft + 0f;
                offsety = offsety + 10f;
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel1;
                offsety = offsety + 15f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel1 + cwords * s.Length;
                s = " (Hz):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue1;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel2;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel2 + cwords * s.Length;
                s = " (Hz):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue2;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel3;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel3 + cwords * s.Length;
                s = " (kW):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue3;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsety = offsety + 25f;
                fRuleY = offsety;
                ev.Graphics.DrawLine(penDash, offsetsx, fRuleY, kbx, fRuleY);
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel1;
                offsety = offsety + 15f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel1 + cwords * s.Length;
                s = " (V):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue1;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel2;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel2 + cwords * s.Length;
                s = " (V):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue2;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel3;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel3 + cwords * s.Length;
                s = " (A):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue3;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLeft + 0f;
                offsety = offsety + 10f;
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel1;
                offsety = offsety + 15f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel1 + cwords * s.Length;
                s = " (Hz):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue1;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel2;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel2 + cwords * s.Length;
                s = " (Hz):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue2;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel3;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel3 + cwords * s.Length;
                s = " (kW):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue3;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel4;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel4 + cwords * s.Length;
                s = " (kW):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue4;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsety = offsety + 25f;
                fRuleY = offsety;
                ev.Graphics.DrawLine(penDash, offsetsx, fRuleY, kbx, fRuleY);
                // This row, like the last one on the page, draws only the label and suffix, with
                // nothing at the value columns.
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel1;
                offsety = offsety + 15f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel1 + cwords * s.Length;
                s = " (RPM):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel2;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel2 + cwords * s.Length;
                s = " (RPM):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel3;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel3 + cwords * s.Length;
                if (this.frmdata.cLanguage.Equals("English"))
                {
                    s = "(kPa):";
                }
                else
                {
                    s = " (kPa):";
                }
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel4;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel4 + cwords * s.Length;
                if (this.frmdata.cLanguage.Equals("English"))
                {
                    s = "(℃):";
                }
                else
                {
                    s = " (℃):";
                }
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLeft + 0f;
                offsety = offsety + 10f;
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel1;
                offsety = offsety + 15f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel1 + cwords * s.Length;
                s = " (V):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fValue1;
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                offsety = offsety + 25f;
                fRuleY = offsety;
                ev.Graphics.DrawLine(penDash, offsetsx, fRuleY, kbx, fRuleY);
                // This heading and the final row share one y, 17 units below the last dashed rule,
                // because offsety is not advanced between them.
                iyc++;
                s = strSets[iyc];
                offsetx = fLeft + 0f;
                offsety = offsety + 17f;
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel1;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel1 + cwords * s.Length;
                s = " (RPM):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel2;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel2 + cwords * s.Length;
                s = " (RPM):";
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel3;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel3 + cwords * s.Length;
                if (this.frmdata.cLanguage.Equals("English"))
                {
                    s = "(kPa):";
                }
                else
                {
                    s = " (kPa):";
                }
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = fLabel4;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                offsetx = fLabel4 + cwords * s.Length;
                if (this.frmdata.cLanguage.Equals("English"))
                {
                    s = "(℃):";
                }
                else
                {
                    s = " (℃):";
                }
                ev.Graphics.DrawString(s, fontBold, Brushes.Black, offsetx, offsety, new StringFormat());
                // Traced from fTop, the top rule sits at fTop + 45 and this solid bottom rule at
                // fTop + 699. The signature line follows at fTop + 712 and the footer line at fTop
                // + 742.
                offsety = offsety + 30f;
                fRuleY = offsety;
                ev.Graphics.DrawLine(penRule, offsetsx, fRuleY, kbx, fRuleY);
                // The vertical divider is drawn only once, after the bottom rule, because it needs
                // both the top y (fTopRuleY) and the final bottom y.
                ev.Graphics.DrawLine(penRule, fDivider, fTopRuleY, fDivider, fRuleY);
                // Below the table, the first label goes at fLeft, followed 60 units right by a run
                // of spaces in the underline font, which prints as an empty underlined field. The
                // second label follows at fLeft + 240, with its own field at fLeft + 300.
                iyc++;
                s = strSets[iyc];
                offsetx = fLeft + 0f;
                offsety = offsety + 13f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                s = "        ";
                offsetx = offsetx + 60f;
                ev.Graphics.DrawString(s, fontUnderline, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                offsetx = offsetx + 180f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                s = "       ";
                offsetx = offsetx + 60f;
                ev.Graphics.DrawString(s, fontUnderline, Brushes.Black, offsetx, offsety, new StringFormat());
                // The counter moves past the record-time label even when bplay is false, so the
                // print-time label and the footer keep their indices.
                iyc++;
                if (this.frmdata.bplay)
                {
                    s = strSets[iyc];
                    offsetx = fLeft + 500f;
                    ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                    // cRecTime is drawn as given, 90 units after its label at fLeft + 500.
                    s = this.frmdata.cRecTime;
                    offsetx = offsetx + 90f;
                    ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                }
                iyc++;
                s = strSets[iyc];
                // The print-time label goes at fLeft + 800, with its value 90 units further.
                offsetx = fLeft + 800f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                // The time is read when this page is rendered, so printing from the preview shows
                // the time of that second run. Convert.ToString formats it with the current
                // culture.
                DateTime now = DateTime.Now;
                strTime = Convert.ToString(now);
                offsetx = offsetx + 90f;
                ev.Graphics.DrawString(strTime, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                s = "http://www.sample-power.example";
                // A fixed underlined text line in the small font goes at the left edge, 30 units
                // below the signature line.
                offsetx = fLeft + 0f;
                offsety = offsety + 30f;
                ev.Graphics.DrawString(s, fontSmallUnderline, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strSets[iyc];
                // The footer text starts at fLeft + 630 in English and at fLeft + 700 otherwise.
                if (this.frmdata.cLanguage.Equals("English"))
                {
                    offsetx = fLeft + 630f;
                }
                else
                {
                    offsetx = fLeft + 700f;
                }
                ev.Graphics.DrawString(s, fontSmall, Brushes.Black, offsetx, offsety, new StringFormat());

                // printDoc asks for another page only when the curve page was also requested;
                // otherwise the job ends after this one.
                if (this.frmdata.bPrintToPage)
                {
                    ev.HasMorePages = true;
                }
            }

            // The curve page is drawn for counter 1 when bPrintToPage is set. It is portrait, and
            // its content spans about fLeft - 20 to fLeft + 730 across.
            if ((this.currentPage == 1) && this.frmdata.bPrintToPage)
            {
                iyc = 0;
                iyc++;
                strTitle = strIndex[iyc];
                // The title goes at fLeft + 200 in the title font.
                offsetx = fLeft + 200f;
                offsety = fTop;
                ev.Graphics.DrawString(strTitle, fontTitle, Brushes.Black, offsetx - offsetS, offsety, new StringFormat());
                iyc++;
                // s is still null here, because each page is drawn by its own printout call and
                // the readings branch cannot run in the same call. Concatenating with null adds
                // nothing, so the caption becomes strIndex[3] followed by strIndex[2]; in English
                // that is "(abscissa: S)".
                s = s + strIndex[iyc];
                iyc++;
                s = strIndex[iyc] + s;
                // The caption is written at fLeft + 590, 10 units below the title line, in the
                // 10-point note font.
                offsetx = fLeft + 590f;
                offsety = offsety + 10f;
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, offsety, new StringFormat());
                offsety = offsety + 20f;
                fRuleY = offsety;
                // This solid top rule of the chart grid sits 30 units below fTop.
                ev.Graphics.DrawLine(penRule, qxyx2, fRuleY, qxyx1, fRuleY);
                fTopRuleY = fRuleY;
                // fRowY is the top edge of the current chart row, and the frames, titles and
                // captions of each row are placed relative to it.
                fRowY = fRuleY + 10f;
                offsetx = pointw1 - 40f;
                // Three copies of the current s are drawn at fLeft + 45, near the top, middle and
                // bottom of the row (fRowY - 3, + 42 and + 88). In this first row s is the scale
                // caption. In later rows s still holds the last caption string of the row before,
                // since only the caption lines reassign it.
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY - 3f, new StringFormat());
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY + 42f, new StringFormat());
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY + 88f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                // Row captions go at pointw1 - 95 = fLeft - 10 in italic, one string per slot
                // stacked down the row. In English these slots are null.
                offsetx = pointw1 - 95f;
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 8f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 45f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 80f, new StringFormat());
                // iScaleMax and iScaleMin become drawqx's maxkd and minkd. A range of 1 to 0 gives
                // k = 1, so an integer sample of 1 plots at the top of the chart and 0 at the bottom.
                // For decimal samples (iord 2), the value is scaled by 100 first, so 0.01 maps to
                // the top and 0.005 to mid-height.
                iScaleMax = 1;
                iScaleMin = 0;
                iyc++;
                // The first row holds three integer-buffer charts (iord 1) over the range 1 to 0,
                // side by side at the three column positions.
                this.drawqx(ev, pointw1, fRowY, iScaleMax, iScaleMin, 1, strIndex[iyc]);
                iyc++;
                this.drawqx(ev, pointw2, fRowY, iScaleMax, iScaleMin, 1, strIndex[iyc]);
                iyc++;
                this.drawqx(ev, pointw3, fRowY, iScaleMax, iScaleMin, 1, strIndex[iyc]);
                // The next separator sits 20 units below each 100-high chart, leaving room for the
                // chart titles at + 103. The following row starts 10 units lower, so rows are 130
                // units apart.
                fRuleY = (fRowY + 20f) + pointh;
                ev.Graphics.DrawLine(penDash, qxyx2, fRuleY, qxyx1, fRuleY);
                fRowY = fRuleY + 10f;
                offsetx = pointw1 - 40f;
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY - 3f, new StringFormat());
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY + 42f, new StringFormat());
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY + 88f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                offsetx = pointw1 - 95f;
                // This row has four caption strings, 24 units apart at fRowY + 8, + 32, + 56 and +
                // 80.
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 8f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 32f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 56f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 80f, new StringFormat());
                iyc++;
                // The second row uses decimal-buffer charts (iord 2) over the same 1 to 0 range. A
                // dWave value above 0.01 is plotted 2 units above the frame.
                this.drawqx(ev, pointw1, fRowY, iScaleMax, iScaleMin, 2, strIndex[iyc]);
                iyc++;
                this.drawqx(ev, pointw2, fRowY, iScaleMax, iScaleMin, 2, strIndex[iyc]);
                iyc++;
                this.drawqx(ev, pointw3, fRowY, iScaleMax, iScaleMin, 2, strIndex[iyc]);
                fRuleY = (fRowY + 20f) + pointh;
                ev.Graphics.DrawLine(penDash, qxyx2, fRuleY, qxyx1, fRuleY);
                fRowY = fRuleY + 10f;
                offsetx = pointw1 - 40f;
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY - 3f, new StringFormat());
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY + 42f, new StringFormat());
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY + 88f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                offsetx = pointw1 - 95f;
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 8f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 45f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 80f, new StringFormat());
                iyc++;
                // The third row goes back to the integer buffer (iord 1) with the same range.
                this.drawqx(ev, pointw1, fRowY, iScaleMax, iScaleMin, 1, strIndex[iyc]);
                iyc++;
                this.drawqx(ev, pointw2, fRowY, iScaleMax, iScaleMin, 1, strIndex[iyc]);
                iyc++;
                this.drawqx(ev, pointw3, fRowY, iScaleMax, iScaleMin, 1, strIndex[iyc]);
                fRuleY = (fRowY + 20f) + pointh;
                ev.Graphics.DrawLine(penDash, qxyx2, fRuleY, qxyx1, fRuleY);
                fRowY = fRuleY + 10f;
                offsetx = pointw1 - 40f;
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY - 3f, new StringFormat());
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY + 42f, new StringFormat());
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY + 88f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                offsetx = pointw1 - 95f;
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 8f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 32f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 56f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 80f, new StringFormat());
                iyc++;
                // The fourth row uses iord 2 with the 1 to 0 range still in place, and the fifth
                // row does the same.
                this.drawqx(ev, pointw1, fRowY, iScaleMax, iScaleMin, 2, strIndex[iyc]);
                iyc++;
                this.drawqx(ev, pointw2, fRowY, iScaleMax, iScaleMin, 2, strIndex[iyc]);
                iyc++;
                this.drawqx(ev, pointw3, fRowY, iScaleMax, iScaleMin, 2, strIndex[iyc]);
                fRuleY = (fRowY + 20f) + pointh;
                ev.Graphics.DrawLine(penDash, qxyx2, fRuleY, qxyx1, fRuleY);
                fRowY = fRuleY + 10f;
                offsetx = pointw1 - 40f;
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY - 3f, new StringFormat());
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY + 42f, new StringFormat());
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY + 88f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                offsetx = pointw1 - 95f;
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 8f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 32f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 56f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 80f, new StringFormat());
                iyc++;
                this.drawqx(ev, pointw1, fRowY, iScaleMax, iScaleMin, 2, strIndex[iyc]);
                iyc++;
                this.drawqx(ev, pointw2, fRowY, iScaleMax, iScaleMin, 2, strIndex[iyc]);
                iyc++;
                this.drawqx(ev, pointw3, fRowY, iScaleMax, iScaleMin, 2, strIndex[iyc]);
                fRuleY = (fRowY + 20f) + pointh;
                ev.Graphics.DrawLine(penDash, qxyx2, fRuleY, qxyx1, fRuleY);
                fRowY = fRuleY + 10f;
                offsetx = pointw1 - 40f;
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY - 3f, new StringFormat());
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY + 42f, new StringFormat());
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY + 88f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                offsetx = pointw1 - 95f;
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 8f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 32f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 56f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 80f, new StringFormat());
                // deyv and devv are both 0 here, so iScaleMax and iScaleMin become 0. drawqx then
                // gets k = 0 and draws only the grid and title for these charts, skipping the curve.
                // Convert.ToInt16 rounds to the nearest whole number, with halves going to the
                // even neighbour. It throws OverflowException for any result outside -32768 to
                // 32767, which means |100 * value| must stay under about 32767.
                iScaleMax = Convert.ToInt16(100M * deyv);
                iScaleMin = Convert.ToInt16(100M * devv);
                iyc++;
                this.drawqx(ev, pointw1, fRowY, iScaleMax, iScaleMin, 2, strIndex[iyc]);
                iyc++;
                this.drawqx(ev, pointw2, fRowY, iScaleMax, iScaleMin, 2, strIndex[iyc]);
                iyc++;
                this.drawqx(ev, pointw3, fRowY, iScaleMax, iScaleMin, 2, strIndex[iyc]);
                fRuleY = (fRowY + 20f) + pointh;
                ev.Graphics.DrawLine(penDash, qxyx2, fRuleY, qxyx1, fRuleY);
                fRowY = fRuleY + 10f;
                offsetx = pointw1 - 40f;
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY - 3f, new StringFormat());
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY + 42f, new StringFormat());
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY + 88f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                offsetx = pointw1 - 95f;
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 8f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 32f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 56f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 80f, new StringFormat());
                iyc++;
                // This row keeps the 0 range set for the previous row, so these three charts are
                // also drawn without a curve.
                this.drawqx(ev, pointw1, fRowY, iScaleMax, iScaleMin, 2, strIndex[iyc]);
                iyc++;
                this.drawqx(ev, pointw2, fRowY, iScaleMax, iScaleMin, 2, strIndex[iyc]);
                iyc++;
                this.drawqx(ev, pointw3, fRowY, iScaleMax, iScaleMin, 2, strIndex[iyc]);
                fRuleY = (fRowY + 20f) + pointh;
                ev.Graphics.DrawLine(penDash, qxyx2, fRuleY, qxyx1, fRuleY);
                fRowY = fRuleY + 10f;
                offsetx = pointw1 - 40f;
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY - 3f, new StringFormat());
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY + 42f, new StringFormat());
                ev.Graphics.DrawString(s, fontNote, Brushes.Black, offsetx, fRowY + 88f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                offsetx = pointw1 - 95f;
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 8f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 32f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 56f, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, fRowY + 80f, new StringFormat());
                // Recomputed from the same zero values, so the last chart also gets k = 0.
                iScaleMax = Convert.ToInt16(100M * deyv);
                iScaleMin = Convert.ToInt16(100M * devv);
                iyc++;
                // The last row has a single chart at the first column. The second and third
                // columns hold the remark label and, when bplay is set, the record time.
                this.drawqx(ev, pointw1, fRowY, iScaleMax, iScaleMin, 2, strIndex[iyc]);
                iyc++;
                // The remark label goes in italic at pointw2 = fLeft + 300, 10 units into the row.
                s = strIndex[iyc];
                offsetx = pointw2 + 0f;
                offsety = fRowY + 10f;
                ev.Graphics.DrawString(s, fontItalic, Brushes.Black, offsetx, offsety, new StringFormat());
                // The counter moves past the record-time label whether or not it is drawn, which
                // keeps the signature and print-time labels at indices 58 to 60.
                iyc++;
                if (this.frmdata.bplay)
                {
                    // The record time sits 100 units right of and 15 units below the remark, with
                    // its value 90 units further.
                    s = strIndex[iyc];
                    offsetx = offsetx + 100f;
                    offsety = offsety + 15f;
                    ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                    s = this.frmdata.cRecTime;
                    offsetx = offsetx + 90f;
                    ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                }
                // Traced from fTop, the first row starts at fTop + 40 and the eighth at fTop +
                // 950. This bottom rule, 25 units below the last frame, lands at fTop + 1075, so
                // the page needs that much printable height below fTop.
                offsety = fRowY + pointh;
                offsety = offsety + 25f;
                fRuleY = offsety;
                ev.Graphics.DrawLine(penRule, qxyx2, fRuleY, qxyx1, fRuleY);
                // The vertical line sits 55 units left of the first chart, between the caption
                // column and the charts. It spans from the header rule (fTopRuleY) to the bottom
                // rule.
                ev.Graphics.DrawLine(penRule, pointw1 - 55f, fTopRuleY, pointw1 - 55f, fRuleY);
                iyc++;
                s = strIndex[iyc];
                // These are the same signature fields as on the readings page: a label at fLeft, a
                // blank underlined field at + 60, a second label at + 240 and its field at + 300.
                offsetx = fLeft + 0f;
                offsety = offsety + 13f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                s = "        ";
                offsetx = offsetx + 60f;
                ev.Graphics.DrawString(s, fontUnderline, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                offsetx = offsetx + 180f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                s = "       ";
                offsetx = offsetx + 60f;
                ev.Graphics.DrawString(s, fontUnderline, Brushes.Black, offsetx, offsety, new StringFormat());
                iyc++;
                s = strIndex[iyc];
                // The print time goes at fLeft + 480, nearer the left than on the landscape page,
                // with the value 90 units after the label.
                offsetx = fLeft + 480f;
                ev.Graphics.DrawString(s, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
                DateTime now = DateTime.Now;
                strTime = Convert.ToString(now);
                offsetx = offsetx + 90f;
                ev.Graphics.DrawString(strTime, fontText, Brushes.Black, offsetx, offsety, new StringFormat());
            }
            // With both pages requested, the counter goes 0, then 1, then 2 over two calls. With
            // only the readings page it jumps from 0 straight to 2, so the curve page is never
            // reached; with only the curve page, 1 becomes 2 after one call. With neither page
            // requested it starts at 1, nothing is drawn and it jumps to 3, so the job is one
            // blank page.
            if (this.frmdata.bPrintToPage)
            {
                this.currentPage++;
            }
            else
            {
                this.currentPage += 2;
            }
            // Any value of 2 or more ends the job. The counter goes back to the job's start page so
            // the next Print or preview run starts where this one did. The preview dialog's own
            // print button runs the document a second time, so this reset is what lets that second
            // run match the first.
            if (this.currentPage >= 2)
            {
                ev.HasMorePages = false;
                this.currentPage = this.frmdata.bPrintFormPage ? 0 : 1;
            }
            fontBig.Dispose();
            fontText.Dispose();
            fontBold.Dispose();
            fontItalic.Dispose();
            fontUnderline.Dispose();
            fontSmallUnderline.Dispose();
            fontSmall.Dispose();
            fontTitle.Dispose();
            fontNote.Dispose();
            penThin.Dispose();
            penDash.Dispose();
            penRule.Dispose();
        }

        /// <summary>
        /// QueryPageSettings handler, run before each page is begun: the readings page (counter 0)
        /// is landscape and the curve page (counter 1) portrait.
        /// </summary>
        private void querypage(object sender, QueryPageSettingsEventArgs e)
        {
            // This runs before printout for the same page, so it sees the counter printout is
            // about to use. Counter 1, and any value other than 0, gives portrait.
            e.PageSettings.Landscape = (this.currentPage == 0);
        }

        /// <summary>
        /// Entry point for printing: it shows the settings form, sets the start page and default
        /// orientation from its choices, then prints or previews printDoc. The form must leave
        /// bPrintFormPage, bPrintToPage and intPrintOrView set in frmdata, since they are read only
        /// after it closes.
        /// </summary>
        public void printclick()
        {
            frmPrintSet apfr = null;
            // The form gets the same frmdata reference, so whatever it changes is what the code
            // below and printout read. ShowDialog blocks until the form closes, and the form is
            // disposed right after.
            apfr = new frmPrintSet();
            apfr.frmdata = this.frmdata;
            apfr.ShowDialog();
            apfr.Dispose();
            // The start page matches the requested pages. 0 begins with the landscape readings
            // page. 1 goes straight to the portrait curve page, which also makes printout end the
            // job after that page. The default page settings follow the first page.
            if (this.frmdata.bPrintFormPage)
            {
                this.currentPage = 0;
                this.printDoc.DefaultPageSettings.Landscape = true;
            }
            else
            {
                this.currentPage = 1;
                this.printDoc.DefaultPageSettings.Landscape = false;
            }
            // 1 prints and 2 previews. Any other value does nothing, and the counter set above
            // stays as it is until the next call.
            switch (this.frmdata.intPrintOrView)
            {
                case 1:
                    // Print sends the pages to the printer in printDoc's current printer settings
                    // without showing a printer dialog. querypage and printout run during this
                    // call.
                    this.printDoc.Print();
                    break;

                case 2:
                    // The preview renders the pages by running printDoc, so printout runs once per
                    // page while the preview is built.
                    this.printPreviewDialog1.Document = this.printDoc;
                    // The dialog is sized to the full bounds of the screen it is on, so on a 1920
                    // by 1080 screen it becomes 1920 by 1080.
                    this.printPreviewDialog1.Width = (Screen.GetBounds(this.printPreviewDialog1)).Width;
                    this.printPreviewDialog1.Height = (Screen.GetBounds(this.printPreviewDialog1)).Height;
                    // The location is half the screen size minus half the dialog size. Because the
                    // dialog was just made screen-sized, both terms cancel and the location is (0,
                    // 0).
                    this.printPreviewDialog1.SetBounds((Screen.GetBounds(this.printPreviewDialog1)).Width / 2 - this.printPreviewDialog1.Width / 2, (Screen.GetBounds(this.printPreviewDialog1)).Height / 2 - this.printPreviewDialog1.Height / 2, this.printPreviewDialog1.Width, this.printPreviewDialog1.Height, BoundsSpecified.Location);
                    // Two columns show both pages side by side when both were requested; otherwise
                    // one column is used.
                    if (this.frmdata.bPrintFormPage && this.frmdata.bPrintToPage)
                    {			// 2 页
                        this.printPreviewDialog1.PrintPreviewControl.Columns = 2;
                    }
                    else
                    {
                        this.printPreviewDialog1.PrintPreviewControl.Columns = 1;
                    }
                    // The preview starts at the first page of the job.
                    this.printPreviewDialog1.PrintPreviewControl.StartPage = 0;
                    // ShowDialog cannot be used on a form that is already visible, so the dialog
                    // is hidden first and hidden again after it closes. A form shown with
                    // ShowDialog is not disposed on close, so the same dialog can be shown on the
                    // next call.
                    this.printPreviewDialog1.Visible = false;
                    this.printPreviewDialog1.ShowDialog();
                    this.printPreviewDialog1.Visible = false;
                    break;
            }
        }
    }
}
