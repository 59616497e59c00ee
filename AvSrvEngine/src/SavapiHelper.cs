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

        /// <summary>The engine folder (engine library, definitions, key file, driver package).</summary>
        public static string MotifLibFolder => Savapi.SavapiSdkBinPath;

        public static List<ServiceController> EnumAllDriverServices()
        {
            return ServiceController.GetDevices().ToList();
        }
    }
}
