using System;
using System.Runtime.InteropServices;

namespace SavapiNET
{
    /// <summary>
    /// Called by the engine when it creates or releases an on-access scan instance.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate int OnAccessInstanceCallback(IntPtr savapi_fd);
}
