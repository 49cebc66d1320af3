/*
 * Opens and drives a Windows serial port through overlapped Win32 calls. Open creates the handle
 * with FILE_FLAG_OVERLAPPED and merges Settings and the timeout fields into the port's DCB and
 * COMMTIMEOUTS. Read and Write each issue one overlapped transfer and block until it completes.
 * threadWaitEvent loops while Opened, waiting on an event for comm events and refreshing the
 * shared fields iCommEvent, iInBufferCount, iModemStat and bCDHolding for other threads. The
 * structs mirror Win32 layouts so they can be passed by pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace ComIO
{
    /// <summary>
    /// Sequential layout follows the Win32 DCB field order so &amp;dcb can go straight to
    /// GetCommState, BuildCommDCBA and SetCommState; all one-bit flags share the single bitfield
    /// uint.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct _DCB
    {
        public uint DCBlength;
        public uint BaudRate;
        public uint bitfield; // bit 0 fBinary, bit 1 fParity
        public ushort wReserved;
        public ushort XonLim;
        public ushort XoffLim;
        public byte ByteSize;
        public byte Parity;
        public byte StopBits;
        public sbyte XonChar;
        public sbyte XoffChar;
        public sbyte ErrorChar;
        public sbyte EofChar;
        public sbyte EvtChar;
        public ushort wReserved1;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct _COMMTIMEOUTS
    {
        public uint ReadIntervalTimeout;
        public uint ReadTotalTimeoutMultiplier;
        public uint ReadTotalTimeoutConstant;
        public uint WriteTotalTimeoutMultiplier;
        public uint WriteTotalTimeoutConstant;
    }

    /// <summary>
    /// Filled by ClearCommError; this class reads only cbInQue, the byte count waiting in the input
    /// queue.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct _COMSTAT
    {
        public uint bitfield;
        public uint cbInQue;
        public uint cbOutQue;
    }

    /// <summary>
    /// Read and Write leave hEvent null, so completion is waited on through the file handle;
    /// threadWaitEvent stores an event in it so it can wait with a timeout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct _OVERLAPPED
    {
        public IntPtr Internal;
        public IntPtr InternalHigh;
        public uint Offset;
        public uint OffsetHigh;
        public void* hEvent;
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct _SECURITY_ATTRIBUTES
    {
        public uint nLength;
        public void* lpSecurityDescriptor;
        public int bInheritHandle;
    }

    public partial class ComPort
    {
        private const uint EV_RXCHAR = 0x0001;
        /// <summary>
        /// Receive-line-signal-detect bit of the modem status; threadWaitEvent turns it into
        /// bCDHolding.
        /// </summary>
        private const uint MS_RLSD_ON = 0x0080;
        private const uint ERROR_IO_PENDING = 997;

        /// <summary>
        /// Returns false with Opened false if exclusive open fails or the driver rejects the
        /// settings; on success the handle carries the configured DCB, timeouts and EV_RXCHAR mask.
        /// </summary>
        public unsafe bool Open()
        {
            hComm = CreateFileA(cPort,
                                GENERIC_READ | GENERIC_WRITE,
                                0,  // exclusive access
                                0,  // no security attrs
                                OPEN_EXISTING,
                                FILE_FLAG_OVERLAPPED,
                                0); // no template
            // CreateFileA reports failure as INVALID_HANDLE_VALUE, which has all bits set.
            if (hComm == (void*)-1)
            {
                Opened = false;
                return false;
            }
            Setup();
            _DCB dcb;
            // Loading the current state first keeps the driver's value for any DCB field the
            // Settings string does not set.
            GetCommState(hComm, &dcb);
            BuildCommDCBA(Settings, &dcb);
            // Replaces the whole bitfield, so every flag other than bit 0 and bit 1 ends up
            // cleared; fBinary 1 and fParity 1 give 3, and only the low bit of each counts.
            dcb.bitfield = (uint)((fBinary & 1) | ((fParity & 1) << 1));
            _COMMTIMEOUTS ct;
            GetCommTimeouts(hComm, &ct);
            // A negative int field reaches the driver as a large uint, e.g. -1 becomes 0xFFFFFFFF.
            ct.ReadIntervalTimeout = (uint)iReadIntervalTimeout;
            ct.ReadTotalTimeoutMultiplier = (uint)iReadTotalTimeoutMultiplier;
            ct.ReadTotalTimeoutConstant = (uint)iReadTotalTimeoutConstant;
            ct.WriteTotalTimeoutMultiplier = (uint)iWriteTotalTimeoutMultiplier;
            ct.WriteTotalTimeoutConstant = (uint)iWriteTotalTimeoutConstant;
            // If SetCommState fails the timeouts are never applied; either failure closes the
            // handle and resets it to the -1 sentinel.
            if (!SetCommState(hComm, &dcb) || !SetCommTimeouts(hComm, &ct))
            {
                CloseHandle(hComm);
                hComm = (void*)-1;
                Opened = false;
                return false;
            }
            SetMask(EV_RXCHAR);
            ClearComm();
            return true;
        }

        public unsafe object Read(int iMax)
        {
            uint iErrors, n = 0;
            _COMSTAT stat;
            Module.ClearCommError(hComm, &iErrors, &stat);
            // Example: 50 bytes queued, iMax 32, iInputLen 16 gives iLen 16; iInputLen of 0 or
            // less adds no cap. An empty queue returns a zero-length array without calling
            // ReadFile.
            int iLen = Math.Min((int)stat.cbInQue, iMax);
            if (iInputLen > 0)
            {
                iLen = Math.Min(iLen, iInputLen);
            }
            byte[] bData = new byte[iLen];
            if (iLen > 0)
            {
                _OVERLAPPED ov = new _OVERLAPPED();
                fixed (byte* p = bData)
                {
                    // A synchronous success sets n at once; a pending read blocks in
                    // GetOverlappedResult; any other failure leaves n at 0, so the result is
                    // trimmed to empty.
                    if (Module.ReadFile(hComm, p, (uint)iLen, &n, &ov) == 0 && GetLastError() == ERROR_IO_PENDING)
                    {
                        Module.GetOverlappedResult(hComm, &ov, &n, 1);
                    }
                }
            }
            Module.ClearCommError(hComm, &iErrors, &stat);
            iInBufferCount = (int)stat.cbInQue;
            // Example: 16 requested, 10 delivered gives a 10-byte array.
            if (n < iLen)
            {
                Array.Resize(ref bData, (int)n);
            }
            return bData;
        }

        /// <summary>
        /// True only when every byte went out: a non-pending failure or a completed but short write
        /// both give false.
        /// </summary>
        public unsafe bool Write(byte[] bData)
        {
            uint n = 0;
            _OVERLAPPED ov = new _OVERLAPPED();
            fixed (byte* p = bData)
            {
                if (Module.WriteFile(hComm, p, (uint)bData.Length, &n, &ov) == 0)
                {
                    if (GetLastError() != ERROR_IO_PENDING)
                    {
                        return false;
                    }
                    Module.GetOverlappedResult(hComm, &ov, &n, 1);
                }
            }
            return n == bData.Length;
        }

        public unsafe bool GetMask()
        {
            uint iMask = 0;
            bool bResult = Module.GetCommMask(hComm, &iMask) != 0;
            iEvtMask = (int)iMask;
            return bResult;
        }

        // The waiting thread stands in for MSComm's OnComm: it raises OnComm when characters have
        // arrived and the queue holds at least RThreshold of them.
        private unsafe void threadWaitEvent()
        {
            uint iMask = 0, n, iErrors, iStat;
            _COMSTAT stat;
            _OVERLAPPED ov = new _OVERLAPPED();
            // Manual-reset (second argument 1), initially unsignaled; since it stays signaled once
            // set, each pass resets it before WaitCommEvent.
            ov.hEvent = Module.CreateEventA(null, 1, 0, null);
            while (Opened)
            {
                iMask = 0;
                Module.ResetEvent(ov.hEvent);
                if (Module.WaitCommEvent(hComm, &iMask, &ov) == 0)
                {
                    if (GetLastError() != ERROR_IO_PENDING)
                    {
                        continue;
                    }
                    // Zero means the event fired; a timeout or failure skips to the next pass, so
                    // Opened is rechecked after each wait of up to iReadWaitTime milliseconds.
                    iWaitForResult = (int)Module.WaitForSingleObject(ov.hEvent, (uint)iReadWaitTime);
                    if (iWaitForResult != 0)
                    {
                        continue;
                    }
                    // Last argument 0: no blocking, because the event already signaled completion.
                    Module.GetOverlappedResult(hComm, &ov, &n, 0);
                }
                if (iMask == 0)
                {
                    continue;
                }
                iCommEvent = (int)iMask;
                Module.ClearCommError(hComm, &iErrors, &stat);
                iInBufferCount = (int)stat.cbInQue;
                Module.GetCommModemStatus(hComm, &iStat);
                iModemStat = (int)iStat;
                bCDHolding = (iStat & MS_RLSD_ON) != 0;
                // Example: RThreshold 8 with 10 bytes queued raises OnComm, 5 bytes does not, and
                // RThreshold 0 never raises it. The handler runs on this waiting thread.
                if ((iMask & EV_RXCHAR) != 0 && iRThreshold > 0 && iInBufferCount >= iRThreshold)
                {
                    raise_OnComm(this, EventArgs.Empty);
                }
            }
            // Closed only after the loop ends, since every pass reuses the same event.
            CloseHandle(ov.hEvent);
        }
    }
}
