using System.Runtime.InteropServices;

namespace SavapiNET
{
    /// <summary>
    /// Init data of the protection cloud (APC) subsystem.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct ApcInitData
    {
        public ApcScanMode ScanMode;
        public string LibraryPath;
        public string CertificatePath;
        public int BlackoutRetries;
        public int BlackoutTimeout;
    }
}
