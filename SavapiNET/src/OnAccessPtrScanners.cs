using System;

namespace SavapiNET
{
    /// <summary>
    /// An on-access instance of the engine and the scanner attached to it.
    /// </summary>
    internal class OnAccessPtrScanners
    {
        public IntPtr savapi_fd;
        public Scanner scanner;
    }
}
