using System.Runtime.InteropServices;
using System.Security;

namespace ComIO
{
    /// <summary>
    /// Leaving out the stack walk on each call makes native calls cheaper, so every caller of these
    /// methods gets unmanaged access without a permission check.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal class Module
    {
        [DllImport("kernel32.dll")]
        public unsafe static extern int GetCommModemStatus(void* p0, uint* p1);
        [DllImport("kernel32.dll")]
        public unsafe static extern int SetupComm(void* p0, uint p1, uint p2);
        [DllImport("kernel32.dll")]
        public unsafe static extern int ClearCommError(void* p0, uint* p1, _COMSTAT* p2);
        [DllImport("kernel32.dll")]
        public unsafe static extern int ClearCommBreak(void* p0);
        [DllImport("kernel32.dll")]
        public unsafe static extern int SetCommMask(void* p0, uint p1);
        [DllImport("kernel32.dll")]
        public unsafe static extern int GetCommMask(void* p0, uint* p1);
        [DllImport("kernel32.dll")]
        public unsafe static extern int PurgeComm(void* p0, uint p1);
        [DllImport("kernel32.dll")]
        public unsafe static extern int FlushFileBuffers(void* p0);
        [DllImport("kernel32.dll")]
        public unsafe static extern int GetOverlappedResult(void* p0, _OVERLAPPED* p1, uint* p2, int p3);
        [DllImport("kernel32.dll")]
        public unsafe static extern int ReadFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);
        [DllImport("kernel32.dll")]
        public unsafe static extern int WriteFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);
        [DllImport("kernel32.dll")]
        public unsafe static extern uint WaitForSingleObject(void* p0, uint p1);
        [DllImport("kernel32.dll")]
        public unsafe static extern int WaitCommEvent(void* p0, uint* p1, _OVERLAPPED* p2);
        [DllImport("kernel32.dll")]
        public unsafe static extern int ResetEvent(void* p0);
        /// <summary>
        /// Used for the overlapped event handles; the two int arguments are the manual-reset and
        /// initial-state flags, where nonzero means true.
        /// </summary>
        [DllImport("kernel32.dll")]
        public unsafe static extern void* CreateEventA(_SECURITY_ATTRIBUTES* p0, int p1, int p2, sbyte* p3);
    }
}
