using System;
using System.Text;
using System.Runtime.InteropServices;

namespace SavapiNET
{
    /// <summary>
    /// P/Invoke declarations of the native engine (savapi.dll) and of the kernel32 loader calls.
    /// </summary>
    internal static class NativeMethods
    {
        private const string SavapiDll = "savapi";

        #region kernel32

        [DllImport("kernel32", SetLastError = true)]
        internal static extern IntPtr LoadLibrary(string lpFileName);

        [DllImport("kernel32", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool FreeLibrary(IntPtr hModule);

        #endregion

        #region engine

        [DllImport(SavapiDll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Status SAVAPI_get_version(ref SAVAPI_version version);

        [DllImport(SavapiDll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Status SAVAPI_initialize(ref GlobalInitProperties globalInitProperties);

        [DllImport(SavapiDll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Status SAVAPI_uninitialize();

        [DllImport(SavapiDll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Status SAVAPI_engine_versions_get(ref SAVAPI_version engineVersion, ref SAVAPI_version evPackVersion, ref SAVAPI_version vdfVersion);

        [DllImport(SavapiDll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Status SAVAPI_reload_engine();

        [DllImport(SavapiDll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Status SAVAPI_reload_engine_ex(ref GlobalInitProperties globalInitProperties);

        [DllImport(SavapiDll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Status SAVAPI_set_log_callback(LogCallback callback, LoggingLevel level, int userData);

        [DllImport(SavapiDll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Status SAVAPI_extract_malware_names(string directory);

        #endregion

        #region scan instances

        [DllImport(SavapiDll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Status SAVAPI_create_instance(out IntPtr savapi_fd);

        [DllImport(SavapiDll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Status SAVAPI_release_instance(IntPtr savapi_fd);

        [DllImport(SavapiDll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Status SAVAPI_get_string(IntPtr savapi_fd, int option, StringBuilder value, int valueSize);

        [DllImport(SavapiDll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Status SAVAPI_scan(IntPtr savapi_fd, string fileName, out int infected, StringBuilder malwareName, int malwareNameSize);

        /// <summary>
        /// Called by the engine for each infected file an instance finds on access, with the name
        /// of the malware found.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int FileStatusCallback(string fileName, string malwareName, IntPtr userData);

        [DllImport(SavapiDll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Status SAVAPI_set_file_status_callback(IntPtr savapi_fd, FileStatusCallback callback, IntPtr userData);

        #endregion

        #region protection cloud

        [DllImport(SavapiDll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Status SAVAPI_APC_initialize(ref ApcInitData apcInitData);

        [DllImport(SavapiDll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Status SAVAPI_APC_uninitialize();

        #endregion

        #region on-access

        [DllImport(SavapiDll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Status SAVAPI_OA_initialize(ref OnAccessInitData onAccessInitData);

        [DllImport(SavapiDll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Status SAVAPI_OA_create_instances(OnAccessInstanceCallback initCallback, OnAccessInstanceCallback uninitCallback);

        [DllImport(SavapiDll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Status SAVAPI_OA_start_scan();

        [DllImport(SavapiDll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Status SAVAPI_OA_stop_scan();

        [DllImport(SavapiDll, CallingConvention = CallingConvention.Cdecl)]
        internal static extern Status SAVAPI_OA_uninitialize();

        #endregion
    }
}
