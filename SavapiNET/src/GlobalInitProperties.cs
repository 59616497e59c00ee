using System.Runtime.InteropServices;

namespace SavapiNET
{
    /// <summary>
    /// Native form of <see cref="SavapiGlobalInitProperties"/> handed to SAVAPI_initialize and
    /// SAVAPI_reload_engine_ex.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct GlobalInitProperties
    {
        public uint ProgramType;
        public uint ApiMajorVersion;
        public uint ApiMinorVersion;
        public string EngineDirectoryPath;
        public string VdfDirectoryPath;
        public string KeyFileName;
    }
}
