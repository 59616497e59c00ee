using System;

namespace SavapiNET
{
    /// <summary>
    /// Raised for each on-access instance the engine creates; a subscriber attaches the scanner
    /// that serves the instance (new Scanner(ref args.savapi_fd)).
    /// </summary>
    public class OnAccessInstanceEventArgs : EventArgs
    {
        public IntPtr savapi_fd;
        public Scanner scanner;

        public OnAccessInstanceEventArgs(ref IntPtr savapi_fd)
        {
            this.savapi_fd = savapi_fd;
        }
    }
}
