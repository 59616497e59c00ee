using System;
using System.Runtime.InteropServices;

namespace Helper
{
    /// <summary>
    /// Turns off the WOW64 file-system redirection of this thread, so that a 32-bit process sees
    /// the 64-bit system folders as written.
    /// </summary>
    public static class Wow64Interop
    {
        /// <summary>The redirection state saved by the last call.</summary>
        public static IntPtr Wow64Value = IntPtr.Zero;

        public static bool DisableWow64FSRedirection(ref IntPtr oldValue)
        {
            return Wow64DisableWow64FsRedirection(ref oldValue);
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool Wow64DisableWow64FsRedirection(ref IntPtr oldValue);
    }
}
