/*
 * Wraps a Windows serial port through kernel32 P/Invoke, keeping the raw handle in hComm and the
 * port settings as public fields. Most methods pass hComm straight to a Win32 comm call and turn
 * its zero or nonzero result into false or true. initPort sets the defaults and marks the handle
 * -1, and Close and Quit return it to -1. The Settings, Port and CommPort properties convert
 * between text and numeric fields. A background thread running threadWaitEvent is started by
 * WaitEvent or CheckReceThread and aborted by Quit, and OnComm is raised through the synchronized
 * raise_OnComm.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace ComIO
{
    public partial class ComPort
    {
        #region DLL Import
        /// <summary>
        /// ANSI CreateFile: it returns the handle as a raw pointer, and GetComs treats -1 as
        /// failure.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "CreateFileA")]
        private static extern unsafe void* CreateFileA(
                         string lpFileName,
                         uint dwDesiredAccess,
                         int dwShareMode,
                         int lpSecurityAttributes,
                         int dwCreationDisposition,
                         int dwFlagsAndAttributes,
                         int hTemplateFile);

        /// <summary>
        /// These imports return bool, which the marshaller maps from the 4-byte Win32 BOOL, while
        /// the Module imports return int and callers compare it with 0.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "BuildCommDCBA")]
        private static extern unsafe bool BuildCommDCBA(
                         string lpDef,
                         _DCB* lpDCB);

        [DllImport("kernel32.dll", EntryPoint = "GetCommState")]
        private static extern unsafe bool GetCommState(
                         void* hFile,
                         _DCB* lpDCB);

        [DllImport("kernel32.dll", EntryPoint = "SetCommState")]
        private static extern unsafe bool SetCommState(
                         void* hFile,
                         _DCB* lpDCB);

        [DllImport("kernel32.dll", EntryPoint = "GetCommTimeouts")]
        private static extern unsafe bool GetCommTimeouts(
                         void* hFile,
                         _COMMTIMEOUTS* lpCommTimeouts);

        [DllImport("kernel32.dll", EntryPoint = "SetCommTimeouts")]
        private static extern unsafe bool SetCommTimeouts(
                         void* hFile,
                         _COMMTIMEOUTS* lpCommTimeouts);

        [DllImport("kernel32.dll", EntryPoint = "CloseHandle")]
        private static extern unsafe bool CloseHandle(
                         void* hObject);

        /// <summary>
        /// This reads the calling thread's last Win32 error code, so it must run on the same thread
        /// as the failing call.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetLastError")]
        private static extern uint GetLastError();

        /// <summary>
        /// The access bits are OR-ed into CreateFileA's desired access, and comm devices must be
        /// opened with OPEN_EXISTING.
        /// </summary>
        private const uint GENERIC_READ = 0x80000000;
        private const uint GENERIC_WRITE = 0x40000000;
        private const int OPEN_EXISTING = 3;
        private const int FILE_FLAG_OVERLAPPED = 0x40000000;
        /// <summary>
        /// These are PurgeComm flags: the ABORT bits cancel pending overlapped operations, and the
        /// CLEAR bits discard driver buffer contents.
        /// </summary>
        private const uint PURGE_TXABORT = 0x0001;
        private const uint PURGE_RXABORT = 0x0002;
        private const uint PURGE_TXCLEAR = 0x0004;
        private const uint PURGE_RXCLEAR = 0x0008;
        #endregion

        #region 变量定义和初始化
        /// <summary>
        /// This is the raw Win32 handle shared by every comm call in the class.
        /// </summary>
        public unsafe void* hComm;
        public int BaudRate;
        public int ByteSize;
        public int Parity;
        public int StopBits;
        public int fBinary;
        public int fParity;
        public int iInQueue;
        public int iOutQueue;
        public int iInBufferCount;
        public int iEvtMask;
        public int iCommEvent;
        public bool Opened;
        public int iInputLen;
        public int iRThreshold;
        public string cSettings;
        public bool bCDHolding;
        public int iModemStat;
        public int iReadIntervalTimeout;
        public int iReadTotalTimeoutMultiplier;
        public int iReadTotalTimeoutConstant;
        public int iWriteTotalTimeoutMultiplier;
        public int iWriteTotalTimeoutConstant;
        public int iReadWaitTime;
        public int iWaitForResult;
        /// <summary>
        /// PortNum and cPort are kept in step by the CommPort and Port setters, and -1 in PortNum
        /// means no number could be parsed.
        /// </summary>
        private int PortNum;
        private string cPort;
        /// <summary>
        /// This is the receive thread running threadWaitEvent. initPort creates it without starting
        /// it.
        /// </summary>
        private Thread oThread;

        public ComPort()
        {
            initPort();
        }

        /// <summary>
        /// Called only from the constructor. It gives a closed port with settings 9600,N,8,1 on
        /// COM1 and 300-byte driver queues.
        /// </summary>
        private void  initPort()
        {
            Opened = false;
            // -1 (INVALID_HANDLE_VALUE) means no port is open, as Close, Quit and GetComs test it.
            unsafe { hComm = (void*)-1; }
            PortNum = 1;
            BaudRate = 9600;
            ByteSize = 8;
            Parity = 0;
            StopBits = 0;
            fBinary = 1;
            fParity = 0;
            iCommEvent = 0;
            cPort = "COM1";
            iInputLen = 0;
            iRThreshold = 0;
            cSettings = "9600,N,8,1";
            bCDHolding = false;
            iInQueue = 300;
            iOutQueue = 300;
            iReadIntervalTimeout = 0;
            iReadTotalTimeoutMultiplier = 0;
            iReadTotalTimeoutConstant = 200;
            iWriteTotalTimeoutMultiplier = 0;
            iWriteTotalTimeoutConstant = 0;
            iReadWaitTime = 500;
            iWaitForResult = 0;
            // A Thread object cannot be restarted, so CheckReceThread and WaitEvent replace this
            // instance rather than reuse it.
            oThread = new Thread(new ThreadStart(threadWaitEvent));
        }
        #endregion

        #region 方法实现
        #region 设置串口
        /// <summary>
        /// SetupComm sizes the driver queues from iInQueue and iOutQueue. A negative size is cast
        /// unchecked to uint and becomes a very large request.
        /// </summary>
        public bool Setup()
        {
            unsafe
            {
                bool bResult;
                if (Module.SetupComm(this.hComm, (uint)iInQueue, (uint)iOutQueue) == 0)
                {
                    bResult = false;
                }
                else
                {
                    bResult = true;
                }

                return bResult;
            }
        }

        #endregion

        #region 硬件控制函数
        /// <summary>
        /// Ends a break state on the line, and it returns false when ClearCommBreak returns 0.
        /// </summary>
        public bool ClearBreak()
        {
            unsafe
            {
                bool bResult;
                if (Module.ClearCommBreak(hComm)==0)  //去掉中断
                {
                    bResult = false;
                }
                else
                {
                    bResult = true;
                }
                return bResult;
            }
        }

        /// <summary>
        /// The cast is unchecked, so error codes above int.MaxValue come back negative.
        /// </summary>
        public int GetError()
        {
            return (int)GetLastError();
        }
        #endregion

        #region Event Mask方法
        /// <summary>
        /// This only sets the driver's event mask. iEvtMask is updated by the EvtMask setter, not
        /// here.
        /// </summary>
        public bool SetMask(uint dwEvtMask)
        {
            unsafe
            {
                bool bResult;
                if (Module.SetCommMask(this.hComm, dwEvtMask)==0)
                {
                    bResult = false;
                }
                else
                {
                    bResult = true;
                }

                return bResult;
            }

        }
        #endregion

        #region 端口缓存操作
        public bool ClearComm() //Aborts pending I/O and clears the input and output buffers
        {
            unsafe
            { 
                bool bResult;
                // The four flags combine to 0x000F, so in-flight reads and writes are cancelled
                // and both buffers are emptied in one call.
                if(Module.PurgeComm(this.hComm,PURGE_TXABORT|PURGE_RXABORT|PURGE_TXCLEAR|PURGE_RXCLEAR)==0)
                {
                    bResult=false;
                }
                else
                {
                    bResult=true;
                }
                return bResult;
            }
            
        }

        /// <summary>
        /// This discards data not yet transmitted but does not cancel a pending write.
        /// TerminatesWrite does the reverse.
        /// </summary>
        public bool ClearOutputBuffer()
        {
            unsafe
            {
                bool bResult; 
                if (Module.PurgeComm(hComm, PURGE_TXCLEAR ) == 0)
                {
                    bResult = false;
                }
                else
                {
                    bResult = true;
                }
                return bResult;
            }

        }
        public bool ClearInputBuffer()
        {
            unsafe
            {
                bool bResult;
                if (Module.PurgeComm(hComm, PURGE_RXCLEAR ) == 0)
                {
                    bResult = false;
                }
                else
                {
                    bResult = true;
                }
                return bResult;
            }

        } 
        /// <summary>
        /// This cancels a pending read only, and bytes already in the input buffer stay there.
        /// </summary>
        public bool TerminatesRead()
        {
            unsafe
            {
                bool bResult;
                if (Module.PurgeComm(hComm, PURGE_RXABORT) == 0)
                {
                    bResult = false;
                }
                else
                {
                    bResult = true;
                }
                return bResult;
            }

        }
        public bool TerminatesWrite()
        {
            bool bResult;
             unsafe{
                if (Module.PurgeComm(hComm, PURGE_TXABORT) == 0)
                {
                    bResult = false;
                }
                else
                {
                    bResult = true;
                }

                return bResult;
            }
        
        }

        /// <summary>
        /// FlushFileBuffers blocks until buffered output has been sent, unlike ClearOutputBuffer,
        /// which throws it away.
        /// </summary>
        public bool FlushBuffers()
        {
            unsafe
            {
                bool bResult;
                if (Module.FlushFileBuffers(hComm) == 0)
                {
                    bResult = false;
                }
                else
                {
                    bResult = true;
                }

                return bResult;
            }


        }

        #endregion

        #region 关闭端口函数

        public void Close() 
        {
            unsafe
            {
                // A handle of -1 means nothing is open, so CloseHandle is skipped; the handle is
                // then marked -1 and Opened is cleared either way.
                if (this.hComm != (void*)-1)
                {
                    CloseHandle(hComm);
                    hComm = (void*)-1;
                }
                this.Opened = false;
            }
        }

        /// <summary>
        /// This releases the handle like Close and then aborts the receive thread held in oThread.
        /// </summary>
        public void Quit()
        {
            unsafe
            {
                if (this.hComm != (void*)-1)
                {
                    CloseHandle(hComm);
                    hComm = (void*)-1;
                }
                this.Opened = false;
                oThread.Abort();
            }
        }

        #endregion

        #region 查询函数

        /// <summary>
        /// The first call after construction finds the unstarted thread from initPort not alive, so
        /// it starts a fresh one. Later calls start one only after the previous thread has ended.
        /// </summary>
        public void CheckReceThread()
        {
            if (oThread.IsAlive==false)
            {
                oThread = new Thread(new ThreadStart(threadWaitEvent));
                oThread.Start();
            }
        }

        public void WaitEvent()
        {
            // The thread is kept in the field, so CheckReceThread sees it and Quit stops it.
            oThread= new Thread(new ThreadStart(threadWaitEvent));
            oThread.Start();
        }

        /// <summary>
        /// This probes COM1 to COM32 and returns the count as text in slot 0, followed by the names
        /// found in slots 1 to count. Unused slots stay null. For example, with this object holding
        /// COM1 open and only COM3 free, the result is {"2", cPort, "\\.\COM3", null, ...}.
        /// </summary>
        public unsafe string[] GetComs()
        {
            string[] oComs;
            int i;
            // Slot 0 holds the count, so the 32 candidates need 33 slots.
            oComs = new string[33]; //串口的值不会超过32个
            i = 0;
            int j = 1;
            //遍历每个串口，检查其节点是否存在
            do
            {
                
                string cPortStr;
                
                cPortStr = "\\\\.\\COM" + j.ToString();

                // The port this object already holds is listed under its stored name without being
                // reopened. An exclusive open would fail on it and leave it out.
                if (this.PortNum == j && hComm != (void*)-1)
                {
                    i = i + 1;
                    oComs[i] = cPort;
                }
                else
                {
                    void* pTcom;
                    // Share mode 0 asks for exclusive access, so a port already opened elsewhere
                    // fails and is not listed. A successful probe handle is closed at once.
                    pTcom = CreateFileA(cPortStr,
                                        GENERIC_READ | GENERIC_WRITE,
                                        0,  // exclusive access
                                        0,  // no security attrs
                                        OPEN_EXISTING,
                                        FILE_FLAG_OVERLAPPED,
                                        0); // no template  
                    if (pTcom != (void*)-1)
                    {
                        i = i + 1;
                        oComs[i] = cPortStr;
                        CloseHandle(pTcom);
                    }
                }
                j = j + 1;
            } while (j < 33);

            // The count is written last, after i has reached the number of ports found.
            oComs[0] = i.ToString();

            return oComs;
        }

        #endregion

        #region 设置器Input
        /// <summary>
        /// Each get calls Read with 300 instead of returning a stored value, so reading the
        /// property twice calls it twice.
        /// </summary>
        public object Input
        {
            get
            {
                return Read(300);
            }
        }
        #endregion

        #region 事件产生函数
        public event EventHandler OnComm;
        #endregion
        #endregion

        #region 属性定义
        public int InBufferCount
        {
            get
            {
                return iInBufferCount;
            }
        }


        /// <summary>
        /// The getter calls GetMask before returning iEvtMask. The setter stores the value before
        /// calling SetMask, whatever SetMask returns.
        /// </summary>
        public int EvtMask
        {
            get
            {
                this.GetMask();
                return this.iEvtMask;
            }
            set
            {
                this.iEvtMask = value;
                SetMask((uint) value);
            }
        }

        /// <summary>
        /// Opened is assigned before Open or Close runs, and Close clears it again.
        /// </summary>
        public bool PortOpen
        {
            get
            {
                return Opened;
            }
            set
            {
                Opened = value;
                if (value == true)
                {
                    Open();
                }
                else
                {
                    Close();
                }
            }
        }

        public byte[] Output1
        {
            set
            {
                Write(value);
            }
        }
        /// <summary>
        /// The value is cast to byte[], so any other type throws InvalidCastException.
        /// </summary>
        public object Output
        {
            set
            {
                Write((byte[])value);
            }
        }
        /// <summary>
        /// This builds the device-namespace name, so 5 becomes "\\.\COM5". That form also works for
        /// port numbers of 10 and above.
        /// </summary>
        public int CommPort
        {
            get
            {
                return PortNum;
            }
            set
            {
                PortNum = value;
                cPort = "\\\\.\\COM" + value.ToString();
            }
        }


        /// <summary>
        /// The digits after the first "COM" are parsed, so "\\.\COM12" gives 12. "com3", "COMX" or
        /// a name without "COM" leaves PortNum at -1, because IndexOf is case-sensitive and parse
        /// failures are swallowed.
        /// </summary>
        public string Port
        {
            get
            {
                return cPort;
            }
            set
            {
                cPort = value;
                int iTemp = cPort.IndexOf("COM");
                PortNum = -1;
                if (iTemp >= 0)
                {
                    string cNoStr;
                    cNoStr = cPort.Substring(iTemp + 3);
                    try
                    {
                        PortNum = Convert.ToInt32(cNoStr);
                    }
                    catch (Exception)
                    {
                    }


                }
            }
        }

        /// <summary>
        /// This maps the stored event to 2 when it equals EV_RXCHAR and to 0 for anything else.
        /// </summary>
        public int CommEvent
        {
            get
            {
                int iTemp;
                iTemp = 0;
                if (iCommEvent == EV_RXCHAR)
                {
                    iTemp = 2;
                }
                return iTemp;
            }
        }



        public int InputLen
        {
            get
            {
                return iInputLen;
            }
            set
            {
                iInputLen = value;
            }
        }

        public int InputMode
        {
            get
            {
                return fBinary;
            }
            set
            {
                fBinary = value;
            }
        }


        public int RThreshold
        {
            get
            {
                return iRThreshold;
            }
            set
            {
                iRThreshold = value;
            }
        }

        /// <summary>
        /// The text must be baud,parity,data bits,stop bits. For example, "19200,e,7,1.5" sets
        /// BaudRate 19200, Parity 2, ByteSize 7 and StopBits 1, and a null value makes Split throw.
        /// </summary>
        public string Settings //通讯的参数设置
        {
            set
            {
                cSettings = value;
                string cField;

                char[] tChar={','};
                string[] cFields;
                
                cFields = cSettings.Split(tChar);
                
                // Any count other than four fields resets all four values to 9600,N,8,1, but
                // cSettings keeps the raw text until the getter rebuilds it.
                if (cFields.Length == 4)
                {
                    try
                    {
                        BaudRate = Convert.ToInt32(cFields[0]);
                    }
                    catch (System.Exception)
                    {
                        BaudRate = 9600;
                    }
                    cField = cFields[1];
                    cField = cField.ToUpper();
                    // Parity letters are matched after ToUpper, so "e" works, but " E" with a
                    // space falls to the default 0.
                    if (cField.Equals( "N"))
                    {
                        Parity = 0;
                    }
                    else if (cField.Equals( "O"))
                    {
                        Parity = 1;
                    }
                    else if (cField.Equals( "E"))
                    {
                        Parity = 2;
                    }
                    else if (cField.Equals( "M"))
                    {
                        Parity = 3;
                    }
                    else if (cField .Equals( "S"))
                    {
                        Parity = 4;
                    }
                    else
                    {
                        Parity = 0;
                    }

                    try
                    {
                        ByteSize = Convert.ToInt32(cFields[2]);
                    }
                    catch (System.Exception)
                    {
                        ByteSize = 8;
                    }
                    cField = cFields[3];

                    // Stop bits are matched exactly and without trimming, so " 2" gives 0, which
                    // the getter prints as "1".
                    if (cField .Equals( "1"))
                    {
                        StopBits = 0;
                    }
                    else if (cField .Equals( "1.5"))
                    {
                        StopBits = 1;
                    }
                    else if (cField.Equals( "2"))
                    {
                        StopBits = 2;
                    }
                    else
                    {
                        StopBits = 0;
                    }
                }
                else
                {
                    BaudRate = 9600;
                    Parity = 0;
                    ByteSize = 8;
                    StopBits = 0;
                }

            }
            // The getter rebuilds the text from the fields with lowercase parity and overwrites
            // cSettings. "9600,N,8,1" therefore reads back as "9600,n,8,1", and an out-of-range
            // Parity or StopBits prints as "n" or "1".
            get
            {
                string cBaudRate, cParity;
                cBaudRate = this.BaudRate.ToString();


                cParity = "n";
                if (Parity == 0)
                {
                    cParity = "n";
                }
                else if (Parity == 1)
                {
                    cParity = "o";
                }
                else if (Parity == 2)
                {
                    cParity = "e";
                }
                else if (Parity == 3)
                {
                    cParity = "m";
                }
                else if (Parity == 4)
                {
                    cParity = "s";
                }


                string cByteSize, cStopBits;
                cByteSize = ByteSize.ToString();
                cStopBits = "1";
                if (StopBits == 0)
                {
                    cStopBits = "1";
                }
                if (StopBits == 1)
                {
                    cStopBits = "1.5";
                }
                if (StopBits == 2)
                {
                    cStopBits = "2";
                }

                cSettings = cBaudRate + "," + cParity;
                cSettings = cSettings + "," + cByteSize;
                cSettings = cSettings + "," + cStopBits;
                return cSettings;



            }
        }
        #endregion

        #region OnComm定义

        /// <summary>
        /// Synchronized locks on this instance, so calls from the receive thread and other callers
        /// never run handlers concurrently through this method. The null check covers the case of
        /// no subscribers.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected void raise_OnComm(object sender, EventArgs e)
        {
            if (OnComm != null)
            {
                OnComm(sender, e);
            }
        }
        #endregion
    }
}
