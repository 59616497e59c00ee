/*
 * Wraps the native SAVAPI library behind one static entry point. Initialize optionally loads
 * savapi.dll from the SDK folder, runs the core native init, then the optional APC and on-access
 * inits, and records the init properties last, so IsInitialized turns true only once every
 * requested stage has succeeded. Uninitialize walks the same stages in reverse and then unloads
 * the module. Native log messages, on-access scanner instances and engine reloads are surfaced as
 * static .NET events, and the delegates handed to native code are kept in static fields. Engine
 * reloads coordinate with Scanner through its global mutex and EngineReload event, and most native
 * statuses are turned into SavapiException by CheckResult.
 */
using System;
using System.IO;
using System.Security;
using System.Threading;
using System.Collections.Generic;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;

namespace SavapiNET
{
    public static class Savapi
    {
        #region Fields

        /// <summary>
        /// Starts at Error; the LogLevel setter passes any change on to native code.
        /// </summary>
        private static LoggingLevel logLevel = LoggingLevel.Error;
        /// <summary>
        /// Multicast handler list behind OnLoggerMessage; it stays null until the first handler is
        /// added, and that first add is what triggers native callback registration.
        /// </summary>
        private static EventHandler<LoggerEventArgs> onLoggerMessage;
        /// <summary>
        /// Kept in a static field so the delegate passed to SAVAPI_set_log_callback stays reachable
        /// and is not collected while native code can still call it.
        /// </summary>
        private static LogCallback logCallback;
        /// <summary>
        /// Set only after the matching native init call succeeds and cleared in Uninitialize, which
        /// reads these flags to decide which native shutdown calls to make.
        /// </summary>
        private static bool oaInitialized = false;
        private static bool apcInitialized = false;
        private static SavapiGlobalInitProperties globalInitProperties = null;
        /// <summary>
        /// Held statically for the same reason as logCallback: native code keeps these function
        /// pointers after SAVAPI_OA_create_instances returns.
        /// </summary>
        private static OnAccessInstanceCallback oaInitCallback;
        private static OnAccessInstanceCallback oaUninitCallback;
        /// <summary>
        /// Static field initializers run in textual order, so this must stay above
        /// _savapiSdkBinPath, whose initializer reads it through ApplicationDataPath.
        /// </summary>
        private static string AppDataPath = Savapi.GetAppDataPath();
        /// <summary>
        /// The registry path, the label name and MotifLib joined; without a registered path it is
        /// relative to the working directory.
        /// </summary>
        private static string _savapiSdkBinPath = Path.Combine(ApplicationDataPath, Setup.LabelSetup.LabelName, "MotifLib");
        /// <summary>
        /// Non-zero only when Initialize loaded savapi.dll explicitly; Uninitialize frees the
        /// module and resets this to zero.
        /// </summary>
        private static IntPtr savapiModuleHandle = IntPtr.Zero;
        internal static SavapiGlobalOptions globalOptions = new SavapiGlobalOptions();

        public static event EventHandler<OnAccessInstanceEventArgs> OnAccessScannerInitCallback;
        public static event EventHandler<OnAccessInstanceEventArgs> OnAccessScannerUninitCallback;

        public static OnAccess onAccess;
        public static FalsePositiveControl falsePositiveControl;
        /// <summary>
        /// Pairs each native on-access descriptor with the Scanner a handler attached to it, so the
        /// uninit callback can dispose the right one; all access is guarded by
        /// onAccessPtrScannersMutex.
        /// </summary>
        private static List<OnAccessPtrScanners> onAccessPtrScanners;
        /// <summary>
        /// Created in OnAccessCreateScanners rather than in Initialize.
        /// </summary>
        private static Mutex onAccessPtrScannersMutex;
        /// <summary>
        /// Raised with ReloadStarted before and SignalReloadDone after both RestartEngine and
        /// ReloadEngine, including on their failure paths.
        /// </summary>
        public static EventHandler<ReloadEngineEventArgs> EngineReloaded;

        #endregion

        #region Properties

        public static EngineReloadHandling EngineReloadHandling
        {
            get;
            private set;
        }

        /// <summary>
        /// Occurs when there is a new message by the logger within the library.
        /// </summary>
        public static event EventHandler<LoggerEventArgs> OnLoggerMessage
        {
            add { AddLoggerEventHandler(value); }
            remove { RemoveLoggerEventHandler(value); }
        }

        /// <summary>
        /// Gets or sets the logging level of the logger hooked to the library OnLoggerMessage event.
        /// </summary>
        public static LoggingLevel LogLevel
        {
            get { return logLevel; }
            // An equal value returns early and makes no native call; any change re-registers the
            // stored log callback, because the level is only passed at registration.
            set
            {
                if (logLevel == value)
                {
                    return;
                }
                logLevel = value;
                RegisterLoggerCallback();
            }
        }

        /// <summary>
        /// When this property is set to true, the library has been initialized.
        /// </summary>
        public static bool IsInitialized
        {
            // Tied to globalInitProperties, which Initialize assigns only after all requested
            // native init stages succeed and which Uninitialize clears.
            get { return globalInitProperties != null; }
        }

        public static bool IsOnAccessInitialized
        {
            get { return oaInitialized; }
        }

        public static bool IsApcInitialized
        {
            get { return apcInitialized; }
        }


        /// <summary>
        /// Gets the global init properties used to initialize the library.
        /// </summary>
        public static SavapiGlobalInitProperties GlobalInitProperties
        {
            get { return globalInitProperties; }
        }

        /// <summary>
        /// Gets the SDK bin Path where savapi.dll, hbedv.key and vdfs are extracted.
        /// </summary>
        public static string SavapiSdkBinPath
        {
            get { return _savapiSdkBinPath; }
            // Must be set before Initialize and before any SavapiGlobalInitProperties is
            // constructed, because its path defaults copy this value at construction.
            set { _savapiSdkBinPath = value; }
        }


        /// <summary>
        /// Gets the library version.
        /// </summary>
        public static Version Version
        {
            get
            {
                SAVAPI_version version = new SAVAPI_version();
                // Each read queries native code; the four native fields map in order to Major,
                // Minor, Build and Revision.
                Savapi.CheckResult(NativeMethods.SAVAPI_get_version(ref version));
                return new Version((int)version.major, (int)version.minor, (int)version.build_major, (int)version.build_minor);
            }
        }

        /// <summary>
        /// The engine and VDF version information.
        /// </summary>
        public static string EngineVersion
        {
            get
            {
                SAVAPI_version engineVersion = new SAVAPI_version();
                SAVAPI_version evPack = new SAVAPI_version();
                SAVAPI_version vdfVersion = new SAVAPI_version();

                CheckResult(NativeMethods.SAVAPI_engine_versions_get(ref engineVersion, ref evPack, ref vdfVersion));
                Version engine = new Version((int)engineVersion.major, (int)engineVersion.minor, (int)engineVersion.build_major, (int)engineVersion.build_minor);
                Version evPackVer = new Version((int)evPack.major, (int)evPack.minor, (int)evPack.build_major, (int)evPack.build_minor);
                Version vdfs = new Version((int)vdfVersion.major, (int)vdfVersion.minor, (int)vdfVersion.build_major, (int)vdfVersion.build_minor);

                return String.Format("{4}{0}{3}{5}{1}{3}{6}{2}", engine, evPackVer, vdfs, Environment.NewLine, "Engine version: ", "Engine pack: ", "VDF version: ");
            }
        }

        /// <summary>
        /// Reload engine with it's command line parameters
        /// </summary>
        public static void RestartEngine()
        {
            if (EngineReloaded != null)
                EngineReloaded.SafeInvoke(null, new ReloadEngineEventArgs(ReloadEvent.ReloadStarted));
            // SignalReloadDone is raised on both the failure and the success path, so listeners
            // always get the end signal before any exception propagates; unlike ReloadEngine, no
            // files are moved and Scanner is not notified.
            Status status = NativeMethods.SAVAPI_reload_engine();
            if (status != Status.Success)
            {
                if (EngineReloaded != null)
                    EngineReloaded.SafeInvoke(null, new ReloadEngineEventArgs(ReloadEvent.SignalReloadDone));
                throw new SavapiException(status);
            }
            if (EngineReloaded != null)
                EngineReloaded.SafeInvoke(null, new ReloadEngineEventArgs(ReloadEvent.SignalReloadDone));
        }

        public static string BackofficeLink
        {
            get { return Setup.LabelSetup.BackofficeLink; }
        }

        public static string LicenseLink
        {
            get { return Setup.LabelSetup.LicenseLink; }
        }

        public static string DomainInfo
        {
            get { return Setup.LabelSetup.DomainInfo; }
        }

        public static int LabelId
        {
            get
            {
                Int32 labelInt;
                // A missing or non-numeric label id yields 0 after a message is written to
                // standard error.
                if (!Int32.TryParse(Setup.LabelSetup.LabelId, out labelInt))
                {
                    System.Console.Error.WriteLine("|Savapi| Failed ot parse labeId");
                    return 0;
                }
                return labelInt;
            }
        }

        public static string DescriptionName
        {
            get { return Setup.LabelSetup.LabelName; }
        }

        private static string GetAppDataPath()
        {
            try
            {
                // Reads Software\<CompanyName>\<LabelName> under HKLM; a missing key or value, a
                // non-string value or any exception during the read all lead to String.Empty.
                using (var AV_key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(string.Format("Software\\{0}\\{1}", Setup.LabelSetup.CompanyName, Setup.LabelSetup.LabelName)))
                {
                    if (AV_key != null)
                        return (string)AV_key.GetValue("AppDataPath", "");
                }
            }
            catch (Exception e)
            {

            }

            return String.Empty;
        }

        public static string ApplicationDataPath
        {
            get
            {
                return AppDataPath;
            }
        }

        public static int Mark
        {
            get
            {
                // Returns -1 when GetCustom1Key has no value.
                int? custom1 = Setup.LabelSetup.GetCustom1Key();
                if (custom1.HasValue)
                    return custom1.Value;
                return -1;
            }
        }

        public static string AppVer
        {
            get
            {
                Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                return string.Format("{0}.{1}.{2}", ver.Major, ver.Minor, ver.Build);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Initialize the library with the specified settings.
        /// </summary> 
        /// <param name="productId">The product ID indicates which engine needs to be loaded.</param>

        public static void Initialize(uint productId, ProtectionCloud protectionCloud = ProtectionCloud.Disabled, OnAccessScan onAccessScan = OnAccessScan.Disabled, EngineReloadHandling engineReloadHandling = EngineReloadHandling.Automatic)
        {
            // Only this overload opens the logger, and all other settings keep the
            // SavapiGlobalInitProperties defaults.
            LoggingHelper.OpenLogger();

            var initProps = new SavapiGlobalInitProperties
            {
                ProductId = productId

            };
            Initialize(initProps, protectionCloud, onAccessScan, engineReloadHandling);
        }

        #region one_new

        /// <summary>
        /// Initialize the library with the specified settings.
        /// </summary>     
        /// <param name="globalInitProps">Additional property set to extend native initialize.</param>
        public static void Initialize(SavapiGlobalInitProperties globalInitProps, ProtectionCloud protectionCloud, OnAccessScan onAccessScan, EngineReloadHandling engineReloadHandling)
        {
            // Each call creates fresh instances and a new, empty descriptor list.
            onAccess = new OnAccess();
            falsePositiveControl = new FalsePositiveControl();
            onAccessPtrScanners = new List<OnAccessPtrScanners>();

            EngineReloadHandling = engineReloadHandling;

            #region datainit
            // AvDllDirectoryPath is not passed on; the native struct receives only the program
            // type, the API version, the two paths and the key file.
            GlobalInitProperties nativeInitProperties = new GlobalInitProperties
            {
                ProgramType = globalInitProps.ProductId,
                ApiMajorVersion = globalInitProps.ApiMajorVersion,
                ApiMinorVersion = globalInitProps.ApiMinorVersion,
                EngineDirectoryPath = globalInitProps.EngineDirectoryPath,
                VdfDirectoryPath = globalInitProps.VdfsDirectoryPath,
                KeyFileName = globalInitProps.KeyFileName
            };

            OnAccessInitData onAccessInitData = new OnAccessInitData
            {
                scmPendingTime = 0,
                threadsNumber = 16
            };

            // Both the library path and the certificate path point at the SDK bin folder.
            ApcInitData apcInitData = new ApcInitData
            {
                ScanMode = ApcScanMode.ModeFull,
                LibraryPath = _savapiSdkBinPath, 
                CertificatePath = _savapiSdkBinPath,
                BlackoutRetries = 100,
                BlackoutTimeout = 1000
            };
            #endregion

            // The DLL is loaded explicitly from the SDK folder only when that folder differs from
            // the application base directory; a file that is missing or cannot be loaded throws
            // before any native call is made.
            if (_savapiSdkBinPath != AppDomain.CurrentDomain.BaseDirectory)
            {
                string savapiSdkBinaryPath = System.IO.Path.Combine(_savapiSdkBinPath, "savapi.dll");
                savapiModuleHandle = NativeMethods.LoadLibrary(savapiSdkBinaryPath);
                if (savapiModuleHandle == IntPtr.Zero)
                {
                    throw new FileNotFoundException("The SAVAPI binary could not be loaded", savapiSdkBinaryPath);   
                }
            }

            // Core init must succeed before the Scanner sync structures, APC or on-access init; a
            // throw here leaves IsInitialized false and starts no optional stage.
            Savapi.CheckResult(NativeMethods.SAVAPI_initialize(ref nativeInitProperties));
            Scanner.CreateSyncStrctures();
            if (protectionCloud == ProtectionCloud.Enabled)
            {
                // If on-access init fails after this, apcInitialized stays true while
                // IsInitialized stays false, so Uninitialize still shuts APC down.
                Savapi.CheckResult(NativeMethods.SAVAPI_APC_initialize(ref apcInitData));
                apcInitialized = true;
            }

            if (onAccessScan == OnAccessScan.Enabled)
            {
                CheckResult(NativeMethods.SAVAPI_OA_initialize(ref onAccessInitData));
                oaInitialized = true;
            }
            // Assigned last so IsInitialized reports true only after every requested stage has
            // succeeded.
            globalInitProperties = globalInitProps;
        }
        #endregion

        #region on-access scanners

        /// <summary>
        /// Native code calls this for each on-access instance. A handler of
        /// OnAccessScannerInitCallback may set args.scanner, and whatever it holds, possibly null,
        /// is recorded with the descriptor for OnAccessUninitCallback; the method returns 0 to
        /// native code.
        /// </summary>
        private static int OnAccessInitCallback(IntPtr savapi_fd)
        {
            OnAccessInstanceEventArgs args = new OnAccessInstanceEventArgs(ref savapi_fd);
            if (OnAccessScannerInitCallback != null)
            {
                OnAccessScannerInitCallback.SafeInvoke(null, args);
            }

            onAccessPtrScannersMutex.WaitOne();
            onAccessPtrScanners.Add(new OnAccessPtrScanners {savapi_fd = savapi_fd, scanner = args.scanner});
            onAccessPtrScannersMutex.ReleaseMutex();
            return 0;
        }

        private static int OnAccessUninitCallback(IntPtr savapi_fd)
        {
            // The recorded entry is disposed and removed under the mutex; unknown descriptors are
            // ignored.
            onAccessPtrScannersMutex.WaitOne();
            try
            {
                int index = onAccessPtrScanners.FindIndex(val => val.savapi_fd == savapi_fd);
                if (index >= 0)
                {
                    if (onAccessPtrScanners[index].scanner != null)
                        onAccessPtrScanners[index].scanner.Dispose();
                    onAccessPtrScanners.RemoveAt(index);
                }
            }
            finally
            {
                onAccessPtrScannersMutex.ReleaseMutex();
            }
            return 0;
        }

       
        public static void OnAccessCreateScanners()
        {
            // The delegates and the mutex are stored before the native call so that both exist by
            // the time native code uses the callbacks.
            oaInitCallback = OnAccessInitCallback;
            oaUninitCallback = OnAccessUninitCallback;
            onAccessPtrScannersMutex = new Mutex();
            CheckResult(NativeMethods.SAVAPI_OA_create_instances(oaInitCallback, oaUninitCallback));
        }

        
        /// <summary>
        /// Reflects the outcome of the last start or stop call, not a native query.
        /// </summary>
        public static bool IsOaAccessEnabled
        {
            get;set;
        }
        public static void OnAccessStartScan()
        {
            LoggingHelper.TraceMessage("OnAccessStartScan IsOaAccessEnabled = " + IsOaAccessEnabled.ToString());
            // Only Success marks scanning as enabled; failures, including Busy, are traced and
            // swallowed, so callers must read IsOaAccessEnabled to learn the outcome.
            Status status = NativeMethods.SAVAPI_OA_start_scan();
            IsOaAccessEnabled = status == Status.Success ? true : false;
            LoggingHelper.TraceMessage("IsOaAccessEnabled? " + IsOaAccessEnabled.ToString());
            try { CheckResult(status); }
            catch (Exception e) { LoggingHelper.TraceMessage("CheckResult? " + e.Message); }
        }

        public static void OnAccessStopScan()
        {
            LoggingHelper.TraceMessage("OnAccessStopScan IsOaAccessEnabled = " + IsOaAccessEnabled.ToString());
            // The flag is cleared whatever the native status is; failures are traced, not thrown.
            Status status = NativeMethods.SAVAPI_OA_stop_scan();
            IsOaAccessEnabled = false;
            try { CheckResult(status); }
            catch (Exception e) { LoggingHelper.TraceMessage("CheckResult? " + e.Message); }
        }
        #endregion

        /// <summary>
        /// Requires a completed Initialize, since globalInitProperties is dereferenced.
        /// EngineReloadHelper moves the engine files, the native reload runs against a copy of the
        /// settings that points at the moved folder, and the helper is disposed once the reload
        /// returns.
        /// </summary>
        public static void ReloadEngine()
        {
            if (EngineReloaded != null)
                EngineReloaded.SafeInvoke(null, new ReloadEngineEventArgs(ReloadEvent.ReloadStarted));
            Status reloadStatus = Status.Success;
            using (EngineReloadHelper reloadHelper = new EngineReloadHelper(globalInitProperties.EngineDirectoryPath))
            {
                reloadHelper.MoveEngineFiles();
                // Clone is a shallow copy, so overwriting the copy's paths leaves
                // globalInitProperties with its original paths.
                SavapiGlobalInitProperties movedInitProperties = globalInitProperties.Clone();
                movedInitProperties.EngineDirectoryPath = reloadHelper.MovedDirectory;
                movedInitProperties.VdfsDirectoryPath = reloadHelper.MovedDirectory;
                reloadStatus = ReloadEngine(movedInitProperties);
            }
            // Scanner.globalMutex is held while scanners are told to release (on failure) or
            // reinitialize (on success) and while SignalReloadDone is raised, so other code taking
            // that mutex waits until both notifications are done.
            Scanner.globalMutex.WaitOne();
            if (reloadStatus != Status.Success)
            {
                if (Scanner.EngineReload != null)
                    Scanner.EngineReload.SafeInvoke(null, new ReloadEngineEventArgs(ReloadEvent.ReleaseScannerForEngineReload));
            }
            else
            {
                if (Scanner.EngineReload != null)
                    Scanner.EngineReload.SafeInvoke(null, new ReloadEngineEventArgs(ReloadEvent.ReinitializeScanner));
            }
            if (EngineReloaded != null)
                EngineReloaded.SafeInvoke(null, new ReloadEngineEventArgs(ReloadEvent.SignalReloadDone));
            Scanner.globalMutex.ReleaseMutex();
        }

        /// <summary>
        /// Unlike Initialize, this sends API version 0.0 and returns the status unchecked, leaving
        /// failure handling to the caller.
        /// </summary>
        public static Status ReloadEngine(SavapiGlobalInitProperties globalInitProps)
        {
            GlobalInitProperties nativeInitProperties = new GlobalInitProperties
            {
                ProgramType = globalInitProps.ProductId,
                ApiMajorVersion = 0,
                ApiMinorVersion = 0,
                EngineDirectoryPath = globalInitProps.EngineDirectoryPath,
                VdfDirectoryPath = globalInitProps.VdfsDirectoryPath,
                KeyFileName = globalInitProps.KeyFileName
            };

            Status status = NativeMethods.SAVAPI_reload_engine_ex(ref nativeInitProperties);

            return status;
        }

        /// <summary>
        /// Frees up memory and insures releases of resources.
        /// </summary> 
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static void Uninitialize()
        {
            // Each stage has its own try block, so a failure in one still lets the later ones run,
            // in the order on-access, APC, core and module unload.
            // HandleProcessCorruptedStateExceptions lets these catch blocks also receive
            // corrupted-state exceptions, such as access violations raised in native code, on .NET
            // Framework.
            try {
                if (oaInitialized)
                {
                    // The mutex is disposed after on-access shutdown, whose uninit callbacks take
                    // it; if OnAccessCreateScanners never ran it is null.
                    CheckResult(NativeMethods.SAVAPI_OA_uninitialize());
                    onAccessPtrScannersMutex.Dispose();
                }
            } catch (Exception e) { LoggingHelper.TraceMessage("Uninitialize OA" + e.Message); }
            try {
                if (apcInitialized)
                {
                    Savapi.CheckResult(NativeMethods.SAVAPI_APC_uninitialize());
                }
            } catch (Exception e) { LoggingHelper.TraceMessage("Uninitialize APC" + e.Message); }

            try {
                Savapi.CheckResult(NativeMethods.SAVAPI_uninitialize());
            } catch (Exception e) { LoggingHelper.TraceMessage("Uninitialize S" + e.Message); }

            // The module is freed only after all native uninit calls, because those calls live in
            // it.
            if (savapiModuleHandle != IntPtr.Zero)
            {
                NativeMethods.FreeLibrary(savapiModuleHandle);
                savapiModuleHandle = IntPtr.Zero;
            }
            // The flags are reset whichever shutdown calls failed, so a later Initialize starts
            // with them unset.
            oaInitialized = false;
            apcInitialized = false;
            globalInitProperties = null;

            // Pairs with Scanner.CreateSyncStrctures in Initialize.
            Scanner.DisposeSyncStructures();
        }
        #endregion

        
        public static Scanner CreateScanner()
        {
            return new Scanner();
        }

        private static Scanner CreateScanner(IntPtr savapi_fd)
        {
            return new Scanner(ref savapi_fd);
        }

        #region Private_Stuff

        private static void RegisterLoggerCallback()
        {
            // Passes the current LogLevel with user data 0; it runs on the first handler add and
            // on every level change.
            Savapi.CheckResult(NativeMethods.SAVAPI_set_log_callback(logCallback, LogLevel, 0));
        }

        private static void LoggerCallback(LoggingLevel loggingLevel, string loggingMessage, IntPtr userData)
        {
            // Forwards each native log entry as LoggerEventArgs to every subscribed handler.
            onLoggerMessage.SafeInvoke(null, new LoggerEventArgs(loggingLevel, loggingMessage));
        }

        private static void RemoveLoggerEventHandler(EventHandler<LoggerEventArgs> value)
        {
            // Removing the last handler leaves the native callback registered.
            if (onLoggerMessage != null)
            {
                onLoggerMessage -= value;
            }
        }
        
        private static void AddLoggerEventHandler(EventHandler<LoggerEventArgs> value)
        {
            //Work around used to have a single delegate shared between multiple called eventHandlers
            if (onLoggerMessage == null)
            {
                logCallback = LoggerCallback;
                Savapi.RegisterLoggerCallback();
            }
            onLoggerMessage += value;
        }
        #endregion

        /// <summary>
        /// Central point to check each function result, in case of error throws a <see cref="SavapiException"/> exception.
        /// </summary>
        /// <param name="status">The status code used to determine whether an exception should be thrown.</param>
        internal static void CheckResult(Status status)
        {
            // Busy is traced and returned without throwing; any other non-success status, such as
            // a failed init, is traced and thrown as a SavapiException whose Code is that status.
            if (status != Status.Success)
            {
                LoggingHelper.TraceMessage("Master throw CheckResult: " + status.ToString());
                if (status == Status.Busy)
                {
                    return;
                }
                throw new SavapiException(status);
            }
        }

        public static void ExtractMalwareNames(string directory)
        {
            CheckResult(NativeMethods.SAVAPI_extract_malware_names(directory));
        }

        public static string GetMalwareNamesFile()
        {
            // A temporary Scanner is created and disposed only to read the option; unlike
            // GetKeyExpiration, exceptions propagate to the caller.
            using (Scanner scanner = Savapi.CreateScanner())
            {
                if (scanner != null)
                    return scanner.Options.SavapiGetString(Options.SAVAPI_OPTION_MALWARE_NAMES_FILE);
            }
            return null;
        }

        public static string GetKeyExpiration()
        {
            // Any exception, including a failure while creating the scanner, yields null.
            try
            {
                using (Scanner scanner = Savapi.CreateScanner())
                {
                    if (scanner != null)
                        return scanner.Options.SavapiGetString(Options.SAVAPI_OPTION_EXPIRE);
                }
            }
            catch (Exception)
            {
            }
            return null;
        }
    }
}
