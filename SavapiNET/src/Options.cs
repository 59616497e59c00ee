using System;
using System.Text;

namespace SavapiNET
{
    /// <summary>
    /// Options of one scan instance of the engine.
    /// </summary>
    public class Options
    {
        public const int SAVAPI_OPTION_EXPIRE = 1;
        public const int SAVAPI_OPTION_MALWARE_NAMES_FILE = 2;

        private readonly IntPtr savapi_fd;

        internal Options(IntPtr savapi_fd)
        {
            this.savapi_fd = savapi_fd;
        }

        public string SavapiGetString(int option)
        {
            StringBuilder value = new StringBuilder(1024);
            Savapi.CheckResult(NativeMethods.SAVAPI_get_string(savapi_fd, option, value, value.Capacity));
            return value.ToString();
        }
    }
}
