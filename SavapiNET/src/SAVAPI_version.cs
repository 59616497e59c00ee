using System.Runtime.InteropServices;

namespace SavapiNET
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct SAVAPI_version
    {
        public uint major;
        public uint minor;
        public uint build_major;
        public uint build_minor;
    }
}
