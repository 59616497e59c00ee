using System;
using System.Runtime.InteropServices;

namespace SavapiNET
{
    /// <summary>
    /// Called by the engine for each log message at or above the registered level.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void LogCallback(LoggingLevel loggingLevel, string loggingMessage, IntPtr userData);
}
