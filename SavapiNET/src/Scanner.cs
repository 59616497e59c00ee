using System;
using System.Text;
using System.Threading;

namespace SavapiNET
{
    /// <summary>
    /// One scan instance of the engine. Scans of all scanners run one at a time under globalMutex,
    /// which Savapi.ReloadEngine also holds while it tells scanners about a reload.
    /// </summary>
    public class Scanner : IDisposable
    {
        internal static Mutex globalMutex;
        public static EventHandler<ReloadEngineEventArgs> EngineReload;

        private IntPtr savapi_fd;
        /// <summary>
        /// Instances handed over by the engine (on-access) stay the engine's to release.
        /// </summary>
        private readonly bool ownsInstance;
        private Options options;
        /// <summary>
        /// Kept in a field so the delegate handed to native code is not garbage-collected while the
        /// engine can still call it.
        /// </summary>
        private NativeMethods.FileStatusCallback fileStatusCallback;

        public Scanner()
        {
            Savapi.CheckResult(NativeMethods.SAVAPI_create_instance(out savapi_fd));
            ownsInstance = true;
        }

        public Scanner(ref IntPtr savapi_fd)
        {
            this.savapi_fd = savapi_fd;
            ownsInstance = false;
        }

        public Options Options
        {
            get
            {
                if (options == null)
                {
                    options = new Options(savapi_fd);
                }
                return options;
            }
        }

        /// <summary>
        /// Scans one file; returns true when it is infected, with the name of the malware found.
        /// </summary>
        /// <exception cref="SavapiException">The engine could not scan the file.</exception>
        public bool ScanFile(string fileName, out string malwareName)
        {
            int infected;
            StringBuilder name = new StringBuilder(256);
            globalMutex.WaitOne();
            try
            {
                Savapi.CheckResult(NativeMethods.SAVAPI_scan(savapi_fd, fileName, out infected, name, name.Capacity));
            }
            finally
            {
                globalMutex.ReleaseMutex();
            }
            malwareName = infected != 0 ? name.ToString() : null;
            return infected != 0;
        }

        /// <summary>
        /// Has the engine report each infected file this instance finds on access, with the name of
        /// the malware found. Called on the engine's thread.
        /// </summary>
        public void SetFileStatusCallback(Action<string, string> onInfected)
        {
            fileStatusCallback = (fileName, malwareName, userData) =>
            {
                onInfected(fileName, malwareName);
                return 0;
            };
            Savapi.CheckResult(NativeMethods.SAVAPI_set_file_status_callback(savapi_fd, fileStatusCallback, IntPtr.Zero));
        }

        public void Dispose()
        {
            if (ownsInstance && savapi_fd != IntPtr.Zero)
            {
                NativeMethods.SAVAPI_release_instance(savapi_fd);
            }
            savapi_fd = IntPtr.Zero;
        }

        internal static void CreateSyncStrctures()
        {
            globalMutex = new Mutex();
        }

        internal static void DisposeSyncStructures()
        {
            if (globalMutex != null)
            {
                globalMutex.Dispose();
                globalMutex = null;
            }
        }
    }
}
