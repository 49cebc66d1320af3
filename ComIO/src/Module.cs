/*
 * Declares kernel32 serial-port and overlapped-I/O functions with raw pointer parameters, so
 * ComPort can pass its void* handle and structure addresses directly. Functions that return a
 * Win32 BOOL are typed int here, and callers treat 0 as failure. internal keeps the declarations
 * within this assembly.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace ComIO
{
    /// <summary>
    /// Under .NET Framework code access security, this skips the runtime's unmanaged-code
    /// permission stack walk on each call.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal class Module
    {
        [DllImport("kernel32.dll")]
        public unsafe static extern int GetCommModemStatus(void* hFile, uint* lpModemStat);
        [DllImport("kernel32.dll")]
        public unsafe static extern int SetupComm(void* hFile, uint dwInQueue, uint dwOutQueue);
        [DllImport("kernel32.dll")]
        public unsafe static extern int ClearCommError(void* hFile, uint* lpErrors, _COMSTAT* lpStat);
        [DllImport("kernel32.dll")]
        public unsafe static extern int ClearCommBreak(void* hFile);
        [DllImport("kernel32.dll")]
        public unsafe static extern int SetCommMask(void* hFile, uint dwEvtMask);
        [DllImport("kernel32.dll")]
        public unsafe static extern int GetCommMask(void* hFile, uint* lpEvtMask);
        [DllImport("kernel32.dll")]
        public unsafe static extern int PurgeComm(void* hFile, uint dwFlags);
        [DllImport("kernel32.dll")]
        public unsafe static extern int FlushFileBuffers(void* hFile);
        [DllImport("kernel32.dll")]
        public unsafe static extern int GetOverlappedResult(void* hFile, _OVERLAPPED* lpOverlapped, uint* lpNumberOfBytesTransferred, int bWait);
        [DllImport("kernel32.dll")]
        public unsafe static extern int ReadFile(void* hFile, void* lpBuffer, uint nNumberOfBytesToRead, uint* lpNumberOfBytesRead, _OVERLAPPED* lpOverlapped);
        [DllImport("kernel32.dll")]
        public unsafe static extern int WriteFile(void* hFile, void* lpBuffer, uint nNumberOfBytesToWrite, uint* lpNumberOfBytesWritten, _OVERLAPPED* lpOverlapped);
        /// <summary>
        /// This returns the raw wait result as uint, not a success flag, so callers cannot test it
        /// against 0 as they do the other imports.
        /// </summary>
        [DllImport("kernel32.dll")]
        public unsafe static extern uint WaitForSingleObject(void* hHandle, uint dwMilliseconds);
        [DllImport("kernel32.dll")]
        public unsafe static extern int WaitCommEvent(void* hFile, uint* lpEvtMask, _OVERLAPPED* lpOverlapped);
        [DllImport("kernel32.dll")]
        public unsafe static extern int ResetEvent(void* hEvent);
        [DllImport("kernel32.dll")]
        public unsafe static extern void* CreateEventA(_SECURITY_ATTRIBUTES* lpEventAttributes, int bManualReset, int bInitialState, sbyte* lpName);
    }
}
