/*
 * Starts the Windows Forms shell and picks one of several startup paths from its arguments and the
 * user's rights. With -exit it signals every other process of the same name and quits. If the user
 * is not an administrator, it saves the arguments to a marker file, starts an elevated copy
 * through a scheduled task or a helper, and returns. Otherwise it may wait for a delay read from
 * the registry, then check the license. In -update-only mode it runs engine updates and returns.
 * In all other cases it takes a named single-instance mutex, starts the service and proxy on a
 * pool thread, waits for settings and runs the main form. Main and the UpdateFinished handler
 * share _mrSetFEvent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Principal;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using AV;
using AvSrvEngine;
using Bo;
using Helper;
using Helper.Proxy;
using Microsoft.Win32.TaskScheduler;
using SavapiNET;
using Setup;

namespace AppShell
{
    internal static class Program
    {
        /// <summary>
        /// Assigned only when the arguments contain -update-only; Main checks it for null before
        /// starting the TCP sync.
        /// </summary>
        private static ProtectionManager _avSync;

        /// <summary>
        /// The name other classes put before their own in log lines.
        /// </summary>
        public static readonly string ClassIdentity = typeof(Program).FullName;

        /// <summary>
        /// Created on the first-instance path just before the service task is scheduled; until then
        /// the static token is the default one, which is never cancelled.
        /// </summary>
        public static CancellationTokenSource CancellationSource;
        public static CancellationToken CancellationToken;
        /// <summary>
        /// Manual-reset event that UpdateFinished signals and Main waits on. It stays set once
        /// signalled, so Main replaces it before a second wait.
        /// </summary>
        private static ManualResetEvent _mrSetFEvent = new ManualResetEvent(false);
        /// <summary>
        /// Marker file that holds the arguments of a start without administrator rights. While it
        /// exists and is under 2.5 minutes old, other non-admin starts return at once.
        /// </summary>
        private static readonly string SkipUacLastArg = Path.Combine(Helper.Helper.AppData, "skip");


        /// <summary>
        /// Turns off WOW64 file system redirection for the calling thread only; the previous state
        /// is written into ptr.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool Wow64DisableWow64FsRedirection(ref IntPtr ptr);

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            bool serviceIsRunning;
            int taskDelayer;
            DateTime startTime;

            // The -exit branch runs before logging is opened and never reaches normal startup.
            if (args.Length != 0 && string.Compare(args[0], "-exit", StringComparison.OrdinalIgnoreCase) == 0)
            {
                foreach (var p in Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName))
                {
                    if (p.Id != Process.GetCurrentProcess().Id)
                    {
                        // Each target gets its own event name, "-exit-" followed by its process
                        // id, so only that process is addressed.
                        var eventWater = string.Concat("-exit-", p.Id.ToString());
                        var ewh = new EventWaitHandle(false, EventResetMode.ManualReset, eventWater);
                        ewh.Set();
                        // Waits about 89 seconds per process. If one is still running, Main
                        // returns without signalling the processes left in the list.
                        if (!p.WaitForExit(88888))
                        {
                            return;
                        }
                    }
                }
                return;
            }

            Logger.OpenLog();

            // With -s, polls every 1111 ms, with a limit of 20, until the service reports stopped,
            // so this instance does not race a service that is still shutting down.
            if (args.Length != 0 && args.Contains("-s"))
            {
                //(240)
                var time = DateTime.Now;
                var comparisonResult = ServiceTool.IsServiceStopped(ServiceTool.AvSrvServiceName);
                Logger.AppendLine($"(240) comparisonResult={comparisonResult}", string.Empty, false);

                while (!comparisonResult && Helper.Helper.TimeoutNotExpired(time, 20))
                {
                    Thread.Sleep(1111);
                    comparisonResult = ServiceTool.IsServiceStopped(ServiceTool.AvSrvServiceName);
                    Logger.AppendLine($"(240) comparisonResult={comparisonResult}", string.Empty, false);
                }
            }

            // These must run before any window or control is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Hooked early, so failures in the rest of startup reach the report-and-restart
            // handlers.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
            Application.ThreadException += ApplicationOnThreadException;

            Logger.AppendLine($"{LabelSetup.LabelName} {Helper.Helper.ApplicationVersion}", string.Empty, false);
            // Runs on the main thread, so later file access on this thread sees the real system
            // folders rather than the WOW64 redirected ones.
            RedirectionDisable();
            // The discard only forces the property getter to run now.
            _ = Helper.Helper.ComputerId; //initialize computerId
            foreach (string arg in args)
            {
                Logger.AppendLine("Argumento:", arg, false);
            }
            //(244)
            Logger.AppendLine($"(244) File.Exists(SkipUacLastArg)={File.Exists(SkipUacLastArg)}", string.Empty, false);
            // An administrator start deletes any marker at once. A non-admin start deletes it only
            // when its creation time is over 2.5 minutes old. For example, a marker made 1 minute
            // ago survives, and the check below makes this start return.
            if (Permissions.IsUserAdministrator)
            {
                SkipUacLastArgTryToDelete();
            }
            else if (File.Exists(SkipUacLastArg))
            {
                var installDate = File.GetCreationTime(SkipUacLastArg);
                if (DateTime.Now.Subtract(installDate).TotalMinutes > 2.5)
                {
                    SkipUacLastArgTryToDelete();
                }
            }

            // A surviving marker means a hand-off to an elevated instance is already pending.
            if (File.Exists(SkipUacLastArg))
            {
                return;
            }

            //(245)
            serviceIsRunning = Permissions.IsUserAdministrator;
            Logger.AppendLine($"(245) serviceIsRunning={serviceIsRunning}", string.Empty, false);
            if (!serviceIsRunning)
            {
                var taskService = new TaskService();
                try
                {
                    Microsoft.Win32.TaskScheduler.Task taskToRun = null;
                    try
                    {
                        // A lookup failure is only logged and treated the same as a missing task.
                        taskToRun = taskService.GetTask(ScheduledTasks.SkipUac);
                    }
                    catch (Exception e)
                    {
                        //216
                        Logger.AppendLine("(216)", e.StackTrace, false);
                    }

                    try
                    {
                        // The arguments are written before the task runs, so the marker exists
                        // while the elevated copy starts.
                        File.WriteAllText(SkipUacLastArg, string.Join(" ", args));
                    }
                    catch (Exception e)
                    {
                        //63
                        Logger.AppendLine("(63)", e.StackTrace, false);
                    }

                    // When the task exists, it starts the elevated copy and this process ends.
                    if (taskToRun != null)
                    {
                        taskToRun.Run();
                        return;
                    }
                    try
                    {
                        using Process curp = Process.GetCurrentProcess();
                        var basePriority = curp.BasePriority;
                        // A base priority of 8 or less covers the Normal class and below; in that
                        // case the process is raised to High.
                        if (basePriority <= 8)
                        {
                            curp.PriorityClass = ProcessPriorityClass.High;
                        }
                        Logger.AppendLine($"(202) Process.BasePriority={basePriority}", string.Empty, false);
                    }
                    catch (Exception e)
                    {
                        Logger.AppendLine("(203)", e.StackTrace, false);
                    }

                    try
                    {
                        // Any outcome of the helper ends this process: a false result is logged as
                        // (217), and an exception is written to the other logger.
                        if (!ServiceTool.RunTaskTools("Kuxpr"))
                        {
                            Logger.AppendLine("(217)", string.Empty, false);
                        }
                        return;
                    }
                    catch (Exception e)
                    {
                        LoggerIa.Write(e.StackTrace, false);
                        return;
                    }
                }
                finally
                {
                    taskService?.Dispose();
                }
            }

            // Only an administrator process gets past this point.
            Bootstrapper.LoadState();
            taskDelayer = BootInitializationDelay();
            if (taskDelayer > -1)
            {
                //(283)
                Logger.AppendLine($"(283) sleep {taskDelayer} minutes", string.Empty, false);
                Helper.Helper.DeleteDelayFromRegistry();
                var time = DateTime.Now;
                // Busy-waits in 100 ms steps until 60 × taskDelayer seconds have passed. For
                // example, 3 gives 180 s, and 0 gives at most one 100 ms pause.
                while (DateTime.Now.Subtract(time).TotalSeconds <= 60 * taskDelayer)
                {
                    Thread.Sleep(100);
                }
            }
            else
            {
                Logger.AppendLine("(284)", string.Empty, false);
            }


            try
            {
                // A failure to fetch the definitions servers is only logged, and startup goes on.
                Setup.DefinitionsServers.GetDefinitionsServers();
            }
            catch (Exception e)
            {
                Logger.AppendLine("(265)", e.StackTrace, false);
            }

            // The update-only path renews the license, shows the Lua dialog and checks the
            // drivers. The normal path only checks the license.
            if (args.Contains("-update-only"))
            {
                Logger.AppendLine("(266)", string.Empty, false);
                Helper.Helper.DownloadAndInstallNewLicense(false);
                Logger.AppendLine("(267)", string.Empty, false);
                TryLua();
                Logger.AppendLine("(268)", string.Empty, false);
                var drivers = SavapiHelper.EnumAllDriverServices();
                var driversInstalled = false;
                if (drivers.Count > 0)
                {
                    var driversInstalledList = new List<bool>();
                    foreach (var driver in drivers)
                    {
                        // Each driver service name is tested against three fixed substrings. Only
                        // true results are added to the list, so driversInstalled is true when at
                        // least one name matched and false when none did.
                        bool driverNormInstalled = driver.ServiceName.Contains("4145.tmp"),
                            driverLastInstalled = driver.ServiceName.Contains("47d0.tmp"),
                            driverRealInstalled = driver.ServiceName.Contains("451a.tmp");
                        if (driverNormInstalled)
                        {
                            driversInstalledList.Add(driverNormInstalled);
                        }

                        if (driverLastInstalled)
                        {
                            driversInstalledList.Add(driverLastInstalled);
                        }

                        if (driverRealInstalled)
                        {
                            driversInstalledList.Add(driverRealInstalled);
                        }
                        Logger.AppendLine("(269) " + driver.ServiceName + " - Status: " + driver.Status, string.Empty, false);
                    }

                    driversInstalled = driversInstalledList.Count > 0 && driversInstalledList.All(o => o);
                }

                var motifFolder = SavapiHelper.MotifLibFolder;
                var driverKxxFileExists = File.Exists(Path.Combine(motifFolder, "KxxaR.nsx"));

                Logger.AppendLine($"(270) AreAllDriversInstalled:{driversInstalled}, IsDriverExists:{driverKxxFileExists}", string.Empty, false);
                // The driver is installed from the library folder only when no matching service
                // was found and the file exists there.
                if (!driversInstalled && driverKxxFileExists)
                {
                    Logger.AppendLine("(273)", string.Empty, false);
                    AvServiceEng.InstallDriver(Path.Combine(motifFolder, "KxxaR.nsx"), "1.169.8");
                }
            }
            else
            {
                var updater = new Updater();
                // The lambda only logs the expiry flag; the expiry itself is handled by
                // LicenseErrorExpired.
                updater.UpdateFinished += (sender, eventArgs) => { Logger.AppendLine($"(333) Global.LicenseExpired:{Global.LicenseExpired}", string.Empty, false); };

                updater.ErrorExpired += Helper.Helper.LicenseErrorExpired;

                updater.CheckLicense();
            }

            if (args.Contains("-update-only"))
            {
                // Creates the sync manager and loads its defaults. The later StartClientTcpSync
                // call depends on this assignment.
                _avSync = new ProtectionManager();
                _avSync.LoadDefaultValues();
            }

            Logger.AppendLine("(202)" + Helper.Helper.OsVersionString, string.Empty, false);
            Logger.AppendLine($"(202) Startup Args:{(args != null && args.Length > 0 ? string.Join(" ", args) : "(no args)")}", string.Empty, false);
            Logger.AppendLine($"(245) serviceIsRunning={Helper.Helper.IsAdmin}", string.Empty, false);

            startTime = DateTime.Now;
            // RefreshNet.log is used as a flag. Whether it existed is captured before the delete
            // loop, which retries every 100 ms for up to 20 seconds while the file is locked.
            string mutexTokenSync = Path.Combine(Helper.Helper.AppData, "RefreshNet.log");
            bool mutexLogFileExists = File.Exists(mutexTokenSync);
            while (File.Exists(mutexTokenSync) && (DateTime.Now - startTime).TotalSeconds < 20)
            {
                try
                {
                    File.Delete(mutexTokenSync);
                }
                catch (Exception)
                {
                    Thread.Sleep(100);
                }
            }

            // If the flag file was there, waits up to 5 s for the named instance mutex. A timeout
            // returns false and is ignored.
            if (mutexLogFileExists)
            {
                using Mutex mutex = new Mutex(false, LabelSetup.LabelNameNoSpace);
                try
                {
                    mutex.WaitOne(5000, true);
                }
                catch (AbandonedMutexException)
                {
                    Logger.AppendLine("(334) mutex timeout, file missing:", mutexTokenSync, false);
                }
            }

            if (args != null && args.Contains("-update-only"))
            {
                // MutexForUpdates returns true when one or no process has the label name, or when
                // the lookup fails. So the update runs only when more than one such process
                // exists.
                if (MutexForUpdates())
                {
                    return;
                }

                StartUpdates(args);
                // Waits up to 10 minutes (600000 ms) for UpdateFinished.
                _mrSetFEvent.WaitOne(600000);
                if (Global.UpdateResult == UpdateResult.Undefined)
                {
                    // UpdateFinished also signals for an Undefined result, and a manual-reset
                    // event stays set. Without a fresh event the second wait would return at once.
                    _mrSetFEvent = new ManualResetEvent(false);
                    StartUpdates(args);
                    _mrSetFEvent.WaitOne(600000);
                }

                // This result is passed on by writing a fixed token through SettingsFileWatcher.
                if (Global.UpdateResult == UpdateResult.NoUpdateGetLicense)
                {
                    SettingsFileWatcher.WriteFile("LICENSE_NOT_INSTALLED", false);
                }

                return;
            }
            else
            {
                // The first process to get this mutex becomes the UI instance. The finally block
                // disposes it only after Application.Run returns, so it is held for the whole life
                // of the UI.
                Mutex mutex = new Mutex(false, LabelSetup.LabelNameNoSpace);
                try
                {
                    // A zero timeout means a second instance does not wait. It forwards its
                    // request through SettingsFileWatcher and exits.
                    if (!mutex.WaitOne(0, false))
                    {
                        //instance is already running
                        Logger.AppendLine("(362)", string.Empty, false);

                        if (args != null && args.Contains("-chm"))
                        {
                            for (int i = 0; i < args.Length; i++)
                            {
                                // Forwards "CHM" followed by the two arguments that come right
                                // after -chm, joined with no separator.
                                if (string.Equals(args[i], "-chm", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    Logger.AppendLine($"(353)args[i]:{args[i]}, args[i + 1]:{args[i + 1]}, args[i + 2]:{args[i + 2]}", string.Empty, false);
                                    SettingsFileWatcher.WriteFile($@"CHM{args[i + 1]}{args[i + 2]}", false);
                                    return;
                                }
                            }
                        }

                        if (args != null && args.Contains("-validacao"))
                        {
                            //363
                            Logger.AppendLine($@"(363)args[i]:{args[0]}", string.Empty, false);
                            SettingsFileWatcher.WriteFile("validacao1", false);
                            return;
                        }

                        // Any other arguments are forwarded as one space-joined string, or as "NO
                        // ARGS" when there are none.
                        SettingsFileWatcher.WriteFile(args.Length == 0 ? "NO ARGS" : string.Join(" ", args), false);
                        return;
                    }

                    //(257)
                    Logger.AppendLine($"(257) ServiceHasAdmin();ExecuteGui SecurityProcess user: {WindowsIdentity.GetCurrent().Name}", "DEBUG", false);
                    //(263)
                    Logger.AppendLine($"(263) SystemInformation.UserName {SystemInformation.UserName}", "DEBUG", false);
                    //(278)
                    Logger.AppendLine($"(278) Environment.UserName {Environment.UserName}", "DEBUG", false);

                    Global.MachineId = UnambiguousTags.GetUid();
                    CancellationSource = new CancellationTokenSource();
                    CancellationToken = CancellationSource.Token;
                    var time = DateTime.Now;
                    // Gives the license state up to 9999 ms to clear, polling every 200 ms, before
                    // the service starts.
                    while (Global.LicenseExpired && Helper.Helper.TimeoutNotExpiredMiliSeconds(time, 9999))
                    {
                        Thread.Sleep(200);
                    }
                    Logger.AppendLine($"(360) Global.LicenseExpired: {Global.LicenseExpired}", string.Empty, false);

                    // The service is started or restarted on a pool thread so the UI thread is not
                    // blocked. The continuation waits for the service to run, with a limit of 330,
                    // and then calls CreateProxy, retrying up to a limit of 120. Cancellation stops
                    // only the proxy wait.
                    System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        if (!ServiceTool.IsServiceRunning(ServiceTool.AvSrvServiceName))
                        {
                            ServiceTool.StartService(CancellationToken);
                        }
                        else { ServiceTool.RestartService(ServiceTool.AvSrvServiceName, CancellationToken); }
                    }, CancellationToken)
                    .ContinueWith(antecedent =>
                    {
                        DateTime waitStart = DateTime.Now;
                        bool isServiceRunning = ServiceTool.IsServiceRunning(ServiceTool.AvSrvServiceName);
                        while (!isServiceRunning && Helper.Helper.TimeoutNotExpired(waitStart, 330))
                        {
                            Thread.Sleep(200);
                            isServiceRunning = ServiceTool.IsServiceRunning(ServiceTool.AvSrvServiceName);
                        }

                        waitStart = DateTime.Now;
                        var proxyCreated = Global.CreateProxy(ActionOnProcessIdArgReceived, ActionOnOptionsLoaded, false);
                        while (!proxyCreated && Helper.Helper.TimeoutNotExpired(waitStart, 120))
                        {
                            Thread.Sleep(100);
                            if (CancellationToken.IsCancellationRequested)
                            {
                                break;
                            }
                            proxyCreated = Global.CreateProxy(ActionOnProcessIdArgReceived, ActionOnOptionsLoaded, false);
                        }
                        Logger.AppendLine(proxyCreated.ToString(), "(364) proxyCreated:", false);
                    });

                    // Stops before any UI is created if cancellation was requested.
                    if (CancellationToken.IsCancellationRequested)
                    {
                        return;
                    }

                    // This thread's Windows Forms synchronization context is made before the banner
                    // thread's. Mono keeps one marshaling window for every such context, on the
                    // thread that made the first; on the banner thread it would end with the banner,
                    // and posts to this thread (BackgroundWorker completions) would never run.
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

                    // The tray runs on a background thread, so it does not keep the process alive.
                    // It is skipped for the select-engine, chm and reviver modes.
                    if (!args.Contains("-select-engine") && !args.Contains("-chm") && !args.Contains("-reviver"))
                    {
                        var startTray = new Thread(ServiceManager.Start) { IsBackground = true };
                        startTray.Start();
                    }

                    var bo_backoffice = new Backoffice(null, true);

                    var response = string.Empty;
                    // A registered copy reads its expiration date. An unregistered one reads its
                    // first run date and adds a trial on the first run.
                    Global.IsRegistered = Registration.CheckIfRegistered(out response);
                    if (Global.IsRegistered)
                    {
                        Global.ExpirationDate = Registration.ExpirationDate();
                    }
                    else
                    {
                        Global.FirstRunDate = Helper.Helper.FirstRunDate();
                        //366
                        Logger.AppendLine($"(366) FirstRunDate: {Global.FirstRunDate}", LabelSetup.LabelName, false);
                        if (Global.IsFirstRun)
                        {
                            //367
                            Logger.AppendLine("(367) AddTrial", "DEBUG", false);
                            Helper.Helper.AddTrial(DateTime.Now);
                        }
                    }

                    Reviver.GetReviverConfig();

                    Logger.AppendLine($"(369) Global.IsRegistered: {Global.IsRegistered}", "DEBUG", false);
                    var trialDays = Helper.Helper.TrialDays();
                    var lastRunTime = Helper.Helper.LastRunTime();
                    Logger.AppendLine($"(370) TrialDays: {trialDays}", "DEBUG", false);
                    Logger.AppendLine($"(371) LastTimeUsed: {lastRunTime}", "DEBUG", false);
                    // The last run time is rewritten only when trial days are not -1, it has a
                    // value, and the clock is not earlier than it. For example, a clock set back
                    // before the stored time is only logged as (372).
                    if (trialDays == -1 || DateTime.Now < lastRunTime || lastRunTime == DateTime.MinValue)
                    {
                        Logger.AppendLine("(372)", "DEBUG", false);
                    }
                    else
                    {
                        Helper.Helper.WriteLastRunTime();
                    }

                    Logger.AppendLine($"(373) Global.TrialExpired: {Global.TrialExpired}", "DEBUG", false);
                    Logger.AppendLine("(376)", "DEBUG", false);
                    try
                    {
                        DateTime now = DateTime.Now;
                        // Waits up to 60 for the proxy to connect. If the proxy is still null,
                        // reading IsConnected on the next line throws, and the catch logs it.
                        while ((Global.Proxy == null || !Global.Proxy.IsConnected) && Helper.Helper.TimeoutNotExpired(now, 60))
                        {
                            Thread.Sleep(100);
                        }

                        Logger.AppendLine("(377)", $"{Global.Proxy.IsConnected}(378) IsConnected:", false);
                    }
                    catch (Exception e)
                    {
                        Logger.AppendLine("(377)", e.StackTrace, true);
                    }

                    if (Global.Proxy != null)
                    {
                        Global.Proxy.SavapiChangedState += ActionOnArgsReceived;
                    }

                    if (_avSync != null)
                    {
                        _avSync.StartClientTcpSync();
                    }

                    // When updates are checked on service start, UpdateFinished signals the event.
                    // Otherwise it is signalled here, so the 7777 ms wait below does not block.
                    if (Global.Settings != null && Convert.ToBoolean(Global.Settings.CheckForUpdatesOnServiceStart))
                    {
                        var update = new Updater();
                        update.ErrorExpired += Helper.Helper.LicenseErrorExpired;
                        update.UpdateFinished += UpdateFinished;
                        update.CheckUpdateAvailable();
                    }
                    else
                    {
                        _mrSetFEvent?.Set();
                    }
                    _mrSetFEvent?.WaitOne(7777);
                    var hasSettingsLoaded = Global.SettingsLoaded;
                    Logger.AppendLine(hasSettingsLoaded.ToString(), "SettingsLoaded", false);
                    // Polls the settings-loaded flag every 200 ms, with a limit of 66, and builds
                    // the form whether or not they loaded.
                    for (var now = DateTime.Now; !hasSettingsLoaded && Helper.Helper.TimeoutNotExpired(now, 66); hasSettingsLoaded = Global.SettingsLoaded)
                    {
                        Thread.Sleep(200);
                    }
                    Logger.AppendLine(hasSettingsLoaded.ToString(), "SettingsLoaded", false);
                    BaseForm baseForm = new BaseForm(args);
                    // An unregistered copy whose trial has expired starts with its tray icon
                    // hidden.
                    if (!Global.IsRegistered && Global.TrialExpired)
                    {
                        baseForm.GetClientHost().SetTrayVisible(false);
                    }
                    // Blocks until the main form closes; the finally block then releases the
                    // single-instance mutex.
                    Application.Run(baseForm);
                }
                finally
                {
                    mutex.Dispose();
                }
            }
        }

        /// <summary>
        /// Starts one engine update. Its result comes back through UpdateFinished, which signals
        /// _mrSetFEvent for Main. It is called only with -update-only present, so args[0] exists.
        /// </summary>
        private static void StartUpdates(string[] args)
        {
            var update = new Updater();
            update.ErrorExpired += Helper.Helper.LicenseErrorExpired;
            update.UpdateFinished += UpdateFinished;
            Logger.AppendLine(string.Format("(380) {0}", args[0]), string.Empty, false);

            update.UpdateEngine();
        }

        /// <summary>
        /// Wraps the P/Invoke so that a failure, such as a missing export, is logged instead of
        /// stopping startup. The Boolean result is not checked.
        /// </summary>
        private static void RedirectionDisable()
        {
            try
            {
                IntPtr p = new IntPtr();
                Wow64DisableWow64FsRedirection(ref p);
            }
            catch (Exception exception)
            {
                Logger.AppendLine(exception.Message, exception.StackTrace, true);
            }
        }

        /// <summary>
        /// Shows the update dialog with a localized caption while an action runs that only writes a
        /// log line. In -update-only mode this runs before the token is created, so the default
        /// token is passed.
        /// </summary>
        private static void TryLua()
        {
            UpdateDialog.ShowWhileRunning(StringResources.LocalizedText428(), () =>
                {
                    Logger.AppendLine("(400) TryLoadLua", string.Empty, false);
                }
            , CancellationToken);
        }

        /// <summary>
        /// Handler for proxy state changes; it only logs the new state.
        /// </summary>
        private static void ActionOnArgsReceived(AvSrvEngine.SavapiHelper.SavapiState state)
        {
            Logger.AppendLine("(403) ActionOnArgsReceived->" + state, string.Empty, false);
        }

        /// <summary>
        /// Callback passed to CreateProxy; it only logs.
        /// </summary>
        private static void ActionOnOptionsLoaded()
        {
            Logger.AppendLine("(404) ActionOnOptionsLoaded", string.Empty, false);
        }

        /// <summary>
        /// Callback passed to CreateProxy; it logs only when the id is not blank.
        /// </summary>
        private static void ActionOnProcessIdArgReceived(string pid)
        {
            if (!string.IsNullOrWhiteSpace(pid))
            {
                Logger.AppendLine("(405) ProcessIdArgReceived", string.Empty, false);
            }
        }

        //(424)
        private static int BootInitializationDelay()
        {
            var args = Helper.Helper.ReadArgsFromRegistry();

            if (args == null)
            {
                return -1;
            }

            foreach (var arg in args)
            {
                if (arg.Contains("delay"))
                {
                    var splitted = arg.Split(new char[] { '+' });

                    if (splitted.Length != 2)
                    {
                        return -1;
                    }

                    var timeStr = splitted[1];
                    timeStr = timeStr.Replace("m", string.Empty);

                    if (int.TryParse(timeStr, out int minutes))
                    {
                        return minutes;
                    }
                    return -1;
                }
            }

            return -1;
        }

        /// <summary>
        /// Logs and reports the exception. It restarts the application when IsRestartRequested
        /// returns false and exits when it returns true.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        private static void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // The cast throws if the runtime reports a thrown object that is not an Exception.
            Exception exceptionObject = (Exception)e.ExceptionObject;
            Logger.AppendLine("1" + exceptionObject?.ToString(), "AppDomain.CurrentDomain.UnhandledException", true);
            Bootstrapper.ReportException(exceptionObject);
            if (!Bootstrapper.IsRestartRequested())
            {
                Logger.AppendLine("(452) AllowCrash - force", "ignore remain args", false);
                Bootstrapper.RestartApplication();
                return;
            }
            Application.Exit();
        }

        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        private static void ApplicationOnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Logger.AppendLine("1" + e.Exception?.ToString(), "Application.ThreadException", true);
            Bootstrapper.ReportException(e.Exception);

            if (!Bootstrapper.IsRestartRequested())
            {
                Logger.AppendLine("(452) AllowCrash - force", "ignore remain args", false);
                Bootstrapper.RestartApplication();
                return;
            }
            Application.Exit();
        }

        /// <summary>
        /// Method to be used to run a command task using task scheduler
        /// </summary>
        /// <param name="arguments">string command argument to run</param>
        /// <returns>
        /// True if the process exits with code 0
        /// </returns>
        public static bool RunElevatedProcess(string arguments)
        {
            Process p = new Process();

            try
            {
                // The scheduler tool is expected next to the executing assembly. The
                // ArgumentException is thrown outside the inner try, so it leaves the method after
                // the finally block disposes the process.
                var takScheduler = $"{Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), MyStrings.s_TASK_MENU)}";
                if (!File.Exists(takScheduler))
                {
                    throw new ArgumentException("Scheduler not found" + takScheduler);
                }

                // UseShellExecute must be true for a Verb such as the run-as one to take effect.
                ProcessStartInfo psi = new ProcessStartInfo
                {
                    FileName = takScheduler,
                    UseShellExecute = true,
                    Verb = MyStrings.s_RUN_AS,
                    Arguments = arguments,
                };

                p.StartInfo = psi;

                try
                {
                    /* Execute command */
                    if (p.Start())
                    {
                        try
                        {
                            // Best effort only; this fails if the process has already exited or
                            // access is denied.
                            p.PriorityClass = ProcessPriorityClass.High;
                        }
                        catch
                        {
                        }
                        // If the process is still running after 5 s, reading ExitCode throws
                        // InvalidOperationException. The catch logs it, and the method returns
                        // false.
                        p.WaitForExit(5000);
                        return p.ExitCode == 0;
                    }
                }
                catch (Exception e)
                {
                    Logger.AppendLine("(411)" + e.StackTrace, string.Empty, false);
                }
            }
            finally { p?.Dispose(); }

            return false;
        }

        /// <summary>
        /// Stores the result for Main and, when the result is not Undefined, records the update
        /// time. Errors while doing so are swallowed. The event is signalled in every case, so Main
        /// never waits out its full timeout once an update finishes.
        /// </summary>
        private static void UpdateFinished(object sender, UpdateFinishedEventArgs e)
        {
            Global.UpdateResult = e.UpdateResult;
            Logger.AppendLine("(415) e.UpdateResult is:" + e.UpdateResult, string.Empty, false);
            if (e.UpdateResult != UpdateResult.Undefined)
            {
                try
                {
                    // Before the shared settings finish loading, a separate instance is loaded
                    // from the same path and the time is stored as a DateTime.ToBinary value. Once
                    // they are loaded, the live object is updated directly.
                    if (!Global.SettingsLoaded && Global.Settings != null)
                    {
                        var set = new AvSrvEngine.Settings(Global.Settings.Path);
                        set.Load();
                        set.Set("UpdateDate", DateTime.Now.ToBinary(), false);
                    }
                    else if (Global.Settings != null)
                    {
                        Global.Settings.UpdateDate = DateTime.Now;
                    }
                }
                catch
                {
                }
            }
            _mrSetFEvent?.Set();
        }

        /// <summary>
        /// Counts processes named after the label, which includes this one when the executable has
        /// that name. More than one gives false; one, none or an error gives true.
        /// </summary>
        private static bool MutexForUpdates()
        {
            try
            {
                Process[] processes = Process.GetProcessesByName(LabelSetup.LabelNameNoSpace);
                Logger.AppendLine(processes.Count().ToString(), "(442)", false);
                if (processes.Count() > 1)
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Logger.AppendLine(e.Message, "(443)", true);
            }

            return true;
        }

        /// <summary>
        /// Makes up to 4 delete attempts, pausing 200 ms after each failure. It stops after the
        /// first success, and the file may survive if all four fail.
        /// </summary>
        private static void SkipUacLastArgTryToDelete()
        {
            if (File.Exists(SkipUacLastArg))
            {
                for (int i = 0; i < 4; i++)
                {
                    try
                    {
                        File.Delete(SkipUacLastArg);
                    }
                    catch (Exception e)
                    {
                        Logger.AppendLine("(800)-force#" + i, e.StackTrace, false);
                        Thread.Sleep(200);
                        continue;
                    }

                    break;
                }
            }
        }
    }
}
