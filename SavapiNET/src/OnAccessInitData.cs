using System.Runtime.InteropServices;

namespace SavapiNET
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct OnAccessInitData
    {
        public int scmPendingTime;
        public int threadsNumber;
    }
}
