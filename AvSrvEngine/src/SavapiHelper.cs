using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using SavapiNET;
using Setup;

namespace AvSrvEngine
{
    public class SavapiHelper
    {
        /// <summary>
        /// The engine state the service reports. The first value is not a ready state: a client
        /// starts with it and only hears of a change to another value.
        /// </summary>
        public enum SavapiState
        {
            NotInitiated,
            Ready,
            Scanning,
            ScanCompleted,
            ScanCancelled,
            Updating,
            Stopped,
            ShuttingDown,
            Error,
            ApplyingDefObsolete,
            UpdatesEngineObsolete,
            UpdatesEngineExpired,
            DamagedInstallation,
            ProductOutOfDate,
            SYSCHK_MISMATCH,
            Installing,
            Uninstalling,
            ProcessClosedByUser,
        }

        /// <summary>
        /// What to do, or what was done, with a detected file. Settings store the name.
        /// </summary>
        public enum CleanAction
        {
            None,
            Pending,
            Quarantine,
            Clean,
            DELETE,
            IGNORE,
            LOGS_ONLY,
            FileCleaned,
            CA_Whitelist,
        }

        public static string QuarantineFolder => Path.Combine(Installation.AppData, "Quarantine");

        public static string HistoryFolder => Path.Combine(Installation.AppData, "History");

        /// <summary>
        /// The default of the TempDir setting (the service writes on-access detections in its
        /// label-named folder, where the tray reads them). The folder sits at the root of the
        /// system drive. If the system directory is C:\Windows\System32, the root is C:\ and the
        /// folder name is appended to it. Mono has no system directory (it is empty), and the
        /// separator alone gives the file system root.
        /// </summary>
        public static string TempFolder => Path.Combine(Directory.GetDirectoryRoot(Environment.SystemDirectory + Path.DirectorySeparatorChar), @"DRAVOTECTemp_{90DA60E8-0D54-4BE9-91F4-2467948657E2}");

        /// <summary>The engine folder (engine library, definitions, key file, driver package).</summary>
        public static string MotifLibFolder => Savapi.SavapiSdkBinPath;

        public static List<ServiceController> EnumAllDriverServices()
        {
            return ServiceController.GetDevices().ToList();
        }
    }
}
