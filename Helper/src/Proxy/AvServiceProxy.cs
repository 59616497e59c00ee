/*
 * Acts as the client side of a duplex WCF connection to the antivirus engine service over net.tcp
 * on localhost: it opens the channel, subscribes, and waits for the service's Reply callback
 * before treating the connection as established. Outgoing requests such as scan, clean,
 * quarantine, options and state go through _channel, and most of them react to a failure by
 * calling Connect and retrying once; Connect starts the Windows service if needed and rebuilds the
 * factory and channel. Incoming callbacks land in the IServiceCallback methods, which store values
 * in Global or AvState and re-raise them as events. Several requests become blocking by pairing
 * the outgoing call with an AutoResetEvent that the matching callback sets. List arguments are
 * written to files under the app data folder, and only the file path is sent over the channel.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;
using System.Timers;
using AvSrvEngine;
using Setup;
using System.Threading;
using System.Threading.Tasks;

namespace Helper.Proxy
{
    /// <summary>
    /// Multiple on the callback behavior lets WCF dispatch service callbacks concurrently instead
    /// of one at a time on this instance, so AvState, Global and the wait handles can be touched
    /// from several threads at once.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    [CallbackBehavior(ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class AvServiceProxy : IServiceCallback, IDisposable
    {

        /// <summary>
        /// Each delegate type mirrors the payload of one service callback that is re-raised as an
        /// event below.
        /// </summary>
        public delegate void ReportPreScanFileDataDelegate(PreScanFileData data);
        public delegate void ReportFileStatusDataDelegate(FileStatusData data);
        public delegate void SavapiChangedStateDelegate(SavapiHelper.SavapiState state);

        public delegate void ReportProgressDelegate(string file, int percentCompleted);

        public delegate void CleanCompletedDelegate(string file);
        public delegate void CleanFileCompletedDelegate(FileStatusData data);
        public delegate void ActionOnOptionsLoaded(string result);

        public event ReportPreScanFileDataDelegate PreScan;

        public event ReportFileStatusDataDelegate ReportFileStatusData;

        /// <summary>
        /// Raised by OnAvApReportFileStatusData; SetGlobalEvent replaces its whole subscriber list
        /// rather than adding to it.
        /// </summary>
        public event ReportFileStatusDataDelegate ReportApFileStatusData;

        public event SavapiChangedStateDelegate SavapiChangedState;

        public event ReportProgressDelegate ReportProgress;
        /// <summary>
        /// Shares the progress signature with ReportProgress but is raised only from
        /// OnQuarantineRestoreProgress.
        /// </summary>
        public event ReportProgressDelegate QuarantineRestoreProgress;

        public event CleanCompletedDelegate CleanCompleted;

        public event CleanFileCompletedDelegate CleanFileCompleted;

        public event ActionOnOptionsLoaded OnOptionsLoad;
        
        public event Action HistoryCompleted;
        public event Action EngineReloaded;
        public event Action<bool> QuarantineUpdated;

        public event Action OnServiceClosed;
        public event Action ConnectionEstablished;

        public event BlockedWebSiteDelegate ReportBlockedSite;
        public delegate void BlockedWebSiteDelegate(string siteUrl, string siteIpAdress);

        /// <summary>
        /// Set by CreateChannel and nulled at the start of Connect; PipeState reports Closed
        /// whenever it is null.
        /// </summary>
        private IAvServiceEng _channel;
        /// <summary>
        /// Its Opened and Closed events switch the keep-alive timers on and off. Every fault, close
        /// and reconnect path aborts it and sets it to null, and CreateChannel's return value
        /// depends on that null check.
        /// </summary>
        private DuplexChannelFactory<IAvServiceEng> _channelFactory;
        /// <summary>
        /// Log size read once in the constructor; LogFile does not add to it, so only the size at
        /// start-up decides whether LogFileSizeMonitor rotates.
        /// </summary>
        private int _logNrBytes;

        /// <summary>
        /// Separate from _avState: the state callbacks and validity checks read and write AvState,
        /// not this field.
        /// </summary>
        public SavapiHelper.SavapiState SavapiState;
        /// <summary>
        /// Last state reported by the service through OnAvStateChanged, or applied locally by
        /// SetState.
        /// </summary>
        private SavapiHelper.SavapiState _avState;

        readonly System.Timers.Timer _aliveTimer = new System.Timers.Timer(5000);

        /// <summary>
        /// On each tick, _serverAlive_Elapsed pings the service with KeepAliveClient. The timer
        /// runs only between the factory's Opened and Closed events.
        /// </summary>
        readonly System.Timers.Timer _serverAlive = new System.Timers.Timer(497531); //should be random not to have multiple AVs connecting at the same.
        /// <summary>
        /// Each tick runs UpdateTimer_Elapsed. The timer is enabled and disabled together with
        /// _serverAlive.
        /// </summary>
        readonly System.Timers.Timer _clientAlive = new System.Timers.Timer(7531);
        /// <summary>
        /// Set by OnAvStateChanged on every state callback, whether or not the state changed, so
        /// GetAvSavapiState can block until the service answers its GetState request.
        /// </summary>
        private AutoResetEvent _waitStateChanged = new AutoResetEvent(false);
        private AutoResetEvent _waitReloadOk = new AutoResetEvent(false);
        /// <summary>
        /// Set by OnOptionsLoaded; GetOptions waits on it for up to 5555 ms.
        /// </summary>
        private AutoResetEvent _waitOptionsOk = new AutoResetEvent(false);
        /// <summary>
        /// Created unsignalled in the constructor. CreateChannel blocks on it after subscribing
        /// until the service calls Reply. Because it auto-resets, each Reply releases exactly one
        /// waiting CreateChannel.
        /// </summary>
        private AutoResetEvent _serviceHandleSet;

        /// <summary>
        /// These exchange files carry list arguments for the service: a method writes the list here
        /// and sends only the path over the channel.
        /// </summary>
        public static readonly string QuarantineList = System.IO.Path.Combine(Helper.AppData, "exportQuarantine.log");
        public static readonly string HistoryList = System.IO.Path.Combine(Helper.AppData, "exportHistory.log");
        public static readonly string AlwaysAllowedList = System.IO.Path.Combine(Helper.AppData, "alwaysAllow.list");
        public static readonly string CleaningPath = System.IO.Path.Combine(Helper.AppData, "clean.csv");
        /// <summary>
        /// Rotated copies of this log are named Helper1.log, Helper2.log and so on by
        /// LogFileSizeMonitor.
        /// </summary>
        public static readonly string LogPath = Helper.ProgramDataFolder + @"\Helper.log";
        Stopwatch sw;

        public AvServiceProxy()
        {
            _serviceHandleSet = new AutoResetEvent(false);
            _serverAlive.AutoReset = true;
            _serverAlive.Elapsed += _serverAlive_Elapsed;
            _clientAlive.AutoReset = true;
            _clientAlive.Elapsed += UpdateTimer_Elapsed;
            // We logg the number of bytes of the log
            var logfile = new FileInfo(LogPath);
            // A missing log counts as 0 bytes. A log over 1048576 bytes is rotated immediately,
            // before this instance writes anything to it.
            _logNrBytes = logfile.Exists ? (int)logfile.Length : 0;
            if (File.Exists(LogPath))
                LogFileSizeMonitor(1048576);
        }

        private void UpdateTimer_Elapsed(object sender, ElapsedEventArgs args)
        {
            if (_channel != null)
            {
                var state = ((IClientChannel)_channel).State;
            }
        }

        private void Sw_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (sw != null)
            {
                LogFile(sw.Elapsed.TotalSeconds.ToString());
            }
        }

        /// <summary>
        /// Builds a new factory and channel, sends Init and Subscribe, then blocks until Reply
        /// signals _serviceHandleSet. The wait has no timeout of its own; Connect runs this method
        /// on a task and stops waiting after 9999 ms. Returns true only if the factory still exists
        /// and is Opened, so a fault during the wait, which nulls the factory through
        /// _channel_Faulted, makes the result false.
        /// </summary>
        public bool CreateChannel()
        {
            // Size limits and the open, close and receive timeouts are set to their maximums, so
            // large messages or long idle periods are not cut off by those limits. The address is
            // built from the configured port and label name.
            _channelFactory = new DuplexChannelFactory<IAvServiceEng>(new InstanceContext(this), new NetTcpBinding(SecurityMode.None)
            {
                MaxReceivedMessageSize = Int32.MaxValue,
                MaxBufferPoolSize = Int32.MaxValue,
                MaxBufferSize = Int32.MaxValue,
                CloseTimeout = System.TimeSpan.MaxValue,
                OpenTimeout = System.TimeSpan.MaxValue,
                ReceiveTimeout = System.TimeSpan.MaxValue,
            }
                , new EndpointAddress(@"net.tcp://localhost:" + Setup.LabelSetup.ServicePort + "/" + Setup.LabelSetup.LabelNameNoSpace));

            // Handlers are attached before CreateChannel because creating the channel opens the
            // factory implicitly. That raises Opening and Opened, which enable the keep-alive
            // timers before Init is sent.
            _channelFactory.Faulted += _channel_Faulted;
            _channelFactory.Opened += _channelFactory_Opened;
            _channelFactory.Opening += _channelFactory_Opening;
            _channelFactory.Closing += _channelFactory_Closing;
            _channelFactory.Closed += _channelFactory_Closed;

            _channel = _channelFactory.CreateChannel();

            try
            {
                var state = _channelFactory.State;
                _channel.Init("HELPER");

                Console.WriteLine("Helper connets to Engine named pipe");
                Console.Write("Subscribing with name: ");

                var clientName = "Setup";
                Console.WriteLine("" + clientName);
                // A fresh Guid on every call means each reconnect subscribes as a new client under
                // the same name.
                _channel.Subscribe(Guid.NewGuid(), clientName);

                Console.WriteLine("Connected and subscribed succesfully");

                // If the service never calls Reply, this thread stays blocked here; Connect then
                // reports failure after its own 9999 ms limit.
                _serviceHandleSet.WaitOne();

            }
            catch (TimeoutException ex)
            {
                Console.WriteLine("The service operation timed out. " + ex.Message);
                Console.ReadLine();
                // Aborting and nulling the factory here makes the final check return false.
                _channelFactory.Abort();
                _channelFactory = null;

            }
            catch (CommunicationException ex)
            {
                Console.WriteLine("Could not subscribe. " + ex.Message);
                Console.ReadLine();
                _channelFactory.Abort();
                _channelFactory = null;
            }

            return (_channelFactory != null) && (_channelFactory.State == CommunicationState.Opened);
        }

        /// <summary>
        /// Aborting the factory also raises its Closed event, so _channelFactory_Closed runs next:
        /// it disables the timers and raises OnServiceClosed.
        /// </summary>
        void _channel_Faulted(object sender, EventArgs e)
        {
            LogFile("fault");
            Console.WriteLine("fault");
            if (_channelFactory != null)
            {
                _channelFactory?.Abort();
                _channelFactory = null;
            }

        }

        /// <summary>
        /// This callback completes the handshake: it releases CreateChannel's wait first, then
        /// raises ConnectionEstablished.
        /// </summary>
        public void Reply(string response)
        {
            Console.WriteLine("In Service Host");
            Console.WriteLine("  [Duplex] " + response);
            _serviceHandleSet.Set();
            ConnectionEstablished?.Invoke();
        }

        public void KeepAliveService(string message)
        {
            Console.WriteLine("Keeping alive" + message);
            LogFile("Keeping alive" + message);


        }

        /// <summary>
        /// Only values that parse as bool are applied, and only the property names engineState and
        /// optionsLoaded are recognised, compared case-sensitively; anything else is ignored.
        /// </summary>
        public void AvStatesPropertyChanged(string propertyName, string propValue)
        {
            bool b;
            if (bool.TryParse(propValue, out b))
            {
                if (propertyName.Equals("engineState"))
                {
                    Global.EngineState = b;
                }
                if (propertyName.Equals("optionsLoaded"))
                {
                    Global.OptionsLoaded = b;
                }
            }
        }

        /// <summary>
        /// Answers GetSettingsLoaded. Both IsValidForScan and IsValidForStart require the value
        /// stored here to be true.
        /// </summary>
        public void ReturnSettingsLoaded(bool settingsLoaded)
        {
            Global.SettingsLoaded = settingsLoaded;
        }

        /// <summary>
        /// Sends the request without waiting; the answer arrives later through
        /// ReturnSettingsLoaded. A failure is swallowed and does not trigger a reconnect.
        /// </summary>
        public void GetSettingsLoaded()
        {
            try
            {
                _channel.GetSettingsLoaded();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Formats all four parts of Global.Settings.VdfVersion, for example 8.19.3.12. If reading
        /// it throws, the exception is logged and "0.0.0" is returned, which has three parts
        /// instead of four.
        /// </summary>
        public string DefinitionsVersion
        {
            get
            {
                string version = "0.0.0";
                try
                {
                    version = string.Format("{0}.{1}.{2}.{3}", Global.Settings.VdfVersion.Major,
                        Global.Settings.VdfVersion.Minor, Global.Settings.VdfVersion.Build, Global.Settings.VdfVersion.Revision);
                }
                catch (Exception ex)
                {
                    LogFile(ex.ToString());
                }

                return version;
            }
        }

        /// <summary>
        /// Asks the service only while the channel is Opened. No connection and any exception both
        /// give false, and unlike most calls here this property never reconnects.
        /// </summary>
        public bool IsUpdateActive
        {
            get
            {
                try
                {
                    if (_channel != null && IsConnected)
                    {
                        return _channel.IsUpdateProgressActive();
                    }
                    return false;
                }
                catch
                {
                    return false;
                }
            }
        }

        public void OnBlockedSite(string siteUrl, string siteIpAdress)
        {
            if (ReportBlockedSite != null)
                ReportBlockedSite(siteUrl, siteIpAdress);
        }

        /// <summary>
        /// An unregistered copy whose trial has expired is refused before the service is contacted.
        /// Otherwise the property refreshes the state through Global.Proxy.GetAvSavapiState, which
        /// blocks for up to 5555 ms, and returns true only if the state is none of the listed
        /// failure states and settings were reported loaded.
        /// </summary>
        public bool IsValidForScan
        {
            get
            {

                if (!Global.IsRegistered && Global.TrialExpired)
                {
                    LogFile("Trial Expired");
                    return false;

                }

                if (Global.Proxy == null)
                {
                    return false;
                }
                // The refresh writes the AvState of Global.Proxy, while the check below reads this
                // instance's AvState, so the two match only when Global.Proxy is this object.
                Global.Proxy.GetAvSavapiState();
                var result = AvState != SavapiHelper.SavapiState.ApplyingDefObsolete
                             && AvState != SavapiHelper.SavapiState.UpdatesEngineObsolete
                             && AvState != SavapiHelper.SavapiState.DamagedInstallation
                             && AvState != SavapiHelper.SavapiState.Error
                             && AvState != SavapiHelper.SavapiState.NotInitiated
                             && AvState != SavapiHelper.SavapiState.UpdatesEngineExpired
                             && AvState != SavapiHelper.SavapiState.Error
                && Global.SettingsLoaded;
                LogFile("is valid for scan:" + result.ToString() + "state:" + AvState.ToString());
                return result;
            }
        }

        /// <summary>
        /// Unlike IsValidForScan, this property sends a non-blocking GetState and sleeps a fixed
        /// 200 ms for the callback to update AvState; if the callback is slower, the previous state
        /// decides the result. Registration and trial expiry are not checked here.
        /// </summary>
        public bool IsValidForStart
        {
            get
            {
                Global.Proxy.GetState();
                Thread.Sleep(200);
                var result = AvState != SavapiHelper.SavapiState.ApplyingDefObsolete
                   && AvState != SavapiHelper.SavapiState.UpdatesEngineObsolete
                   && AvState != SavapiHelper.SavapiState.DamagedInstallation
                   && AvState != SavapiHelper.SavapiState.Error
                   && AvState != SavapiHelper.SavapiState.NotInitiated
                   && AvState != SavapiHelper.SavapiState.UpdatesEngineExpired
                   && AvState != SavapiHelper.SavapiState.Error
                   && Global.SettingsLoaded;
                LogFile("is valid for start:" + result.ToString() + "state:" + AvState.ToString());
                return result;
            }
        }

        /// <summary>
        /// Acts on the channel state. Opened does nothing. Opening polls once a second until Opened
        /// or until Helper.TimeoutNotExpired(start, 9) is false. Closed reconnects. Closing polls
        /// until Closed and then reconnects. Created or Faulted reconnect.
        /// </summary>
        void _clientAlive_Elapsed(object sender, ElapsedEventArgs e)
        {
            _aliveTimer.Stop();
            if (PipeState == CommunicationState.Opened)
            {
                _aliveTimer.Start();
                return;
            }

            if (PipeState == CommunicationState.Opening)
            {
                var start = DateTime.Now;
                while (PipeState != CommunicationState.Opened && Helper.TimeoutNotExpired(start, 9))
                {
                    Thread.Sleep(1000);
                }
                _aliveTimer.Start();
                return;
            }

            if (PipeState == CommunicationState.Closed)
            {
                Connect();
                _aliveTimer.Start();
                return;
            }



            if (PipeState == CommunicationState.Closing)
            {

                while (PipeState != CommunicationState.Closed)
                {
                    Thread.Sleep(1000);
                }

                Connect();
            }

            // The state is read again after the Closing branch, so a channel that the Connect
            // above left Created or Faulted gets one more Connect.
            if (PipeState == CommunicationState.Created || PipeState == CommunicationState.Faulted)
            {
                Connect();
            }
            _aliveTimer.Start();
        }

        public bool IsConnected
        {
            get { return PipeState == CommunicationState.Opened; }
        }

        /// <summary>
        /// Opens, appends one timestamped line and closes the file on each call. Every error is
        /// swallowed, so logging never throws to the caller.
        /// </summary>
        private void LogFile(string message)
        {
            try
            {
                using (TextWriter writer = new StreamWriter(LogPath, true))
                    writer.WriteLine("{0} {1} (ptms) - {2}", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), message);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Makes sure the Windows service is running: if it is not, the service is started on a
        /// background task and polled every 30 ms until it runs or Helper.TimeoutNotExpired(start,
        /// 10) is false. Then the old channel is dropped, the old factory is aborted, and
        /// CreateChannel runs on a task; the result is true only if that task finishes within 9999
        /// ms and succeeds.
        /// </summary>
        public bool Connect()
        {
            LogFile("Connecting :");
            var start = DateTime.Now;
            var isRunning = ServiceTool.IsServiceRunning(ServiceTool.AvSrvServiceName);
            if (!isRunning)
            {
                Task.Factory.StartNew(() =>
                {
                    ServiceTool.StartService(default(CancellationToken));
                });
            }
            while (!isRunning && Helper.TimeoutNotExpired(start, 10))
            {
                // Pumping WinForms messages keeps a UI caller responsive during the polling loop.
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(30);
                isRunning = ServiceTool.IsServiceRunning(ServiceTool.AvSrvServiceName);
            }

            // The connection attempt goes ahead even if the service is still not running;
            // CreateChannel then fails in its CommunicationException handler. Nulling _channel
            // first makes PipeState report Closed during the rebuild.
            _channel = null;
            if (_channelFactory != null)
            {
                _channelFactory?.Abort();
                _channelFactory = null;
            }

            var task = Task.Factory.StartNew<bool>(CreateChannel);

            // Result is read only after Wait returned true, thanks to short-circuiting, so it
            // never blocks here.
            return task.Wait(9999) && task.Result;
        }

        void _channelFactory_Opening(object sender, EventArgs e)
        {
            LogFile("Conn Opening :");
        }

        void _channelFactory_Closing(object sender, EventArgs e)
        {
            LogFile("Conn closing :");
        }

        /// <summary>
        /// Runs on every close or abort of the factory, including those from _channel_Faulted,
        /// Connect and Dispose, so every reconnect also raises OnServiceClosed.
        /// </summary>
        void _channelFactory_Closed(object sender, EventArgs e)
        {
            LogFile("Conn closed :");
            if (_channelFactory != null)
            {
                _channelFactory?.Abort();
                _channelFactory = null;
            }
            if (_clientAlive != null)
                _clientAlive.Enabled = false;
            if (_serverAlive != null)
                _serverAlive.Enabled = false;
            OnServiceClosed?.Invoke();
        }

        void _channelFactory_Opened(object sender, EventArgs e)
        {
            LogFile("Conn Opened :");
            if (_serverAlive != null)
                _serverAlive.Enabled = true;
            if (_clientAlive != null)
                _clientAlive.Enabled = true;
        }

        /// <summary>
        /// Reports the channel's state rather than the factory's.
        /// </summary>
        public CommunicationState PipeState
        {
            get
            {
                if (_channel == null)
                    return CommunicationState.Closed;
                else
                    return ((IClientChannel)_channel).State;
            }
        }

        /// <summary>
        /// Makes a single attempt: errors are swallowed and there is no reconnect.
        /// </summary>
        public void ShutDownFromTray()
        {
            try
            {
                _channel?.ShutDown();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the retry pattern used by most requests below: any failure triggers one Connect,
        /// and the call is repeated once only if Connect reports success. An exception from that
        /// retry propagates to the caller.
        /// </summary>
        public void CancelUpdate()
        {
            try
            {
                if (_channel != null)
                    _channel.CancelUpdate();
            }
            catch
            {
                if (Connect())
                    if (_channel != null)
                        _channel.CancelUpdate();
            }
        }

        public void SetApEnable(bool enable)
        {
            try
            {
                _channel.SetApEnabled(enable);
            }
            catch
            {
                if (Connect())
                    _channel.SetApEnabled(enable);
            }
        }

        public void Clean()
        {
            // The current FoundIssues are written to clean.csv once, before the first attempt, and
            // a retry reuses the same file.
            AvSrvEngine.AvServiceEng.SerializeValues(CleaningPath, FoundIssues);
            try
            {
                _channel.Clean(CleaningPath);
            }
            catch
            {
                if (Connect())
                    _channel.Clean(CleaningPath);
            }
        }

        public void CleanFile(FileStatusData data)
        {
            try
            {
                _channel.CleanFile(data);
            }
            catch
            {
                if (Connect())
                    _channel.CleanFile(data);
            }
        }

        public void Scan(ScanType scanType, RunTypes runType)
        {
            // An empty folder list returns before FoundIssues is cleared, so the previous results
            // stay in place; otherwise they are cleared before the scan request is sent.
            if (scanType.Folders.Count == 0)
                return;
            FoundIssues.Clear();
            try
            {
                _channel.ScanFolder(scanType.Folders, scanType.ScanToPerform, runType);
            }
            catch (Exception ex)
            {
                if (Connect())
                    _channel.ScanFolder(scanType.Folders, scanType.ScanToPerform, runType);
            }
        }

        /// <summary>
        /// After a failure, Connect subscribes again under a new Guid, and the retry then
        /// unsubscribes that new subscription.
        /// </summary>
        public void Unsubscribe()
        {
            try
            {
                _channel.UnSubscribe();
            }
            catch
            {
                if (Connect())
                    _channel.UnSubscribe();
            }
        }

        public void AbortScan()
        {
            try
            {
                _channel.AbortScan();
            }
            catch
            {
                if (Connect())
                    _channel.AbortScan();
            }
        }

        public void SetState(SavapiHelper.SavapiState state)
        {
            // The state is applied locally first, which raises SavapiChangedState if it differs,
            // and the service is told afterwards; if both service attempts fail, the local change
            // remains.
            OnAvStateChanged(state);
            try
            {
                _channel.SetStateToService(state);
            }
            catch
            {
                if (Connect())
                    _channel.SetStateToService(state);
            }
        }

        /// <summary>
        /// Blocks for up to 5555 ms until OnOptionsLoaded signals. The result of WaitOne is
        /// ignored, so the method returns the same way whether or not the callback arrived in time.
        /// </summary>
        public void GetOptions()
        {
            try
            {
                _channel.GetOptions();

                if (_waitOptionsOk != null)
                    _waitOptionsOk.WaitOne(5555);
            }
            catch
            {
                if (Connect())
                {
                    _channel.GetOptions();

                    if (_waitOptionsOk != null)
                        _waitOptionsOk.WaitOne(5555);
                }
            }
        }

        public void SetOptions(string path)
        {
            try
            {
                _channel.SetOptions(path);
            }
            catch
            {
                if (Connect())
                    _channel.SetOptions(path);
            }
        }

        public void UpdateAlwaysAllowed(List<ExcludedItem> items)
        {
            // An empty list is not written to a file. The literal "C:" is sent in place of the
            // list path, and alwaysAllow.list keeps its previous contents.
            if (items.Count == 0)
            {
                try
                {
                    _channel.UpdateAlwaysAllowed("C:");
                }
                catch
                {
                    if (Connect())
                        _channel.UpdateAlwaysAllowed("C:");
                }
                return;
            }

            // A non-empty list is written with BinaryFormatter, overwriting alwaysAllow.list. A
            // write failure is only logged and the path is still sent, so the service may read the
            // previous or a partly written file.
            var formatter = new BinaryFormatter();

            try
            {
                using (var stream = new FileStream(AlwaysAllowedList, FileMode.Create, FileAccess.Write))
                {
                    formatter.Serialize(stream, items);
                }
            }
            catch (IOException ex)
            {
                LogFile("Serialization error:" + ex.Message);
            }
            catch (Exception ex)
            {
                LogFile(ex.ToString());
            }

            try
            {
                _channel.UpdateAlwaysAllowed(AlwaysAllowedList);
            }
            catch
            {
                if (Connect())
                    _channel.UpdateAlwaysAllowed(AlwaysAllowedList);
            }
        }

        /// <summary>
        /// Writes one path per line to exportQuarantine.log, replacing its contents, and sends only
        /// the file path. If writing fails, nothing is sent.
        /// </summary>
        public void RestoreFromQuarantine(IEnumerable<string> items)
        {
            try
            {
                using (var quarantineWriter = new StreamWriter(AvServiceProxy.QuarantineList))
                {
                    foreach (var file in items)
                    {
                        quarantineWriter.WriteLine(file);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile("Serialization error:" + ex.Message);
                return;
            }

            try
            {
                _channel.RestoreFromQuarantine(AvServiceProxy.QuarantineList);

            }
            catch
            {
                if (Connect())
                    _channel.RestoreFromQuarantine(AvServiceProxy.QuarantineList);
            }
        }

        /// <summary>
        /// A failed ping, including one where _channel is null, is only logged and does not trigger
        /// a reconnect.
        /// </summary>
        void _serverAlive_Elapsed(object sender, ElapsedEventArgs args)
        {
            try
            {
                _channel.KeepAliveClient("HELPER");
            }
            catch (Exception ex)
            {
                LogFile("Pinging AV failed" + ex.Message);
            }
        }

        /// <summary>
        /// Uses the same exchange file as RestoreFromQuarantine, overwriting it before each
        /// request.
        /// </summary>
        public void DeleteFromQuarantine(IEnumerable<string> items)
        {
            try
            {
                using (var quarantineWriter = new StreamWriter(AvServiceProxy.QuarantineList))
                {
                    foreach (var file in items)
                    {
                        quarantineWriter.WriteLine(file);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile("Serialization error:" + ex.Message);
                return;
            }

            try
            {
                _channel.DeleteFromQuarantine(AvServiceProxy.QuarantineList);
            }
            catch
            {
                if (Connect())
                    _channel.DeleteFromQuarantine(AvServiceProxy.QuarantineList);
            }
        }

        /// <summary>
        /// Follows the same write-then-send pattern with exportHistory.log.
        /// </summary>
        public void DeleteFromHistory(IEnumerable<string> items)
        {
            try
            {
                using (var historyWriter = new StreamWriter(AvServiceProxy.HistoryList))
                {
                    foreach (var file in items)
                    {
                        historyWriter.WriteLine(file);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile("Serialization error:" + ex.Message);
                return;
            }

            try
            {
                _channel.DeleteFromHistory(AvServiceProxy.HistoryList);
            }
            catch
            {
                if (Connect())
                    _channel.DeleteFromHistory(AvServiceProxy.HistoryList);
            }
        }

        public SavapiHelper.SavapiState AvState
        {
            get { return _avState; }
            set
            {
                _avState = value;
            }
        }

        /// <summary>
        /// Cleared by Scan. Clean serializes whatever this list holds at the moment it is called.
        /// </summary>
        public List<FileStatusData> FoundIssues = new List<FileStatusData>();

        /// <summary>
        /// This and the following On... callbacks forward the service's data to the matching event
        /// when it has subscribers.
        /// </summary>
        public void OnAvPreScan(PreScanFileData data)
        {
            if (PreScan != null)
                PreScan(data);
        }

        public void OnAvReportFileStatusData(FileStatusData fileStatus)
        {
            if (ReportFileStatusData != null)
                ReportFileStatusData(fileStatus);
        }
        public void OnAvApReportFileStatusData(FileStatusData fileStatus)
        {
            if (ReportApFileStatusData != null)
                ReportApFileStatusData(fileStatus);
        }
        public void OnHistoryCompleted()
        {
            if (HistoryCompleted != null)
                HistoryCompleted();
        }
        public void OnQuarantineUpdated(bool metadataExists)
        {
            if (QuarantineUpdated != null)
                QuarantineUpdated(metadataExists);
        }
        public void OnQuarantineRestoreProgress(string originalFilePath, int percentCompleted)
        {
            if (QuarantineRestoreProgress != null)
                QuarantineRestoreProgress(originalFilePath, percentCompleted);
        }
        public void OnWatchdogReset()
        {
        }

        /// <summary>
        /// Signals _waitStateChanged on every callback, even when the state is unchanged, so
        /// GetAvSavapiState's wait ends as soon as the service answers. SavapiChangedState is
        /// raised only when the value actually changes: a repeated Error report releases the waiter
        /// but raises no event. A closed handle is skipped.
        /// </summary>
        public void OnAvStateChanged(SavapiHelper.SavapiState state)
        {
            if (state == AvState)
            {
                if (_waitStateChanged != null && !_waitStateChanged.SafeWaitHandle.IsClosed)
                    _waitStateChanged.Set();
                return;
            }

            AvState = state;

            if (_waitStateChanged != null && !_waitStateChanged.SafeWaitHandle.IsClosed)
                _waitStateChanged.Set();

            if (SavapiChangedState != null)
                SavapiChangedState(state);
        }

        public void OnAvReportProgress(string file, int percentCompleted)
        {
            if (ReportProgress != null)
                ReportProgress(file, percentCompleted);
        }

        public void OnAvCleanCompleted(string path)
        {
            if (CleanCompleted != null)
                CleanCompleted(path);
        }

        public void OnAvCleanFileCompleted(FileStatusData data)
        {
            if (CleanFileCompleted != null)
                CleanFileCompleted(data);
        }

        /// <summary>
        /// Drops every subscriber of the three scan events at once, including listeners registered
        /// elsewhere; the other events keep their subscribers.
        /// </summary>
        public void ResetEvents()
        {
            PreScan = null;
            ReportFileStatusData = null;
            ReportProgress = null;
        }
        public void ResetEventsForCleaning()
        {
            CleanCompleted = null;
            CleanFileCompleted = null;
        }

        /// <summary>
        /// Assignment replaces any earlier subscribers instead of adding to them.
        /// </summary>
        public void SetGlobalEvent(ReportFileStatusDataDelegate reportData)
        {
            ReportApFileStatusData = reportData;
        }

        /// <summary>
        /// Does not wait for completion; the service reports it later through OnEngineReloaded.
        /// </summary>
        public void ReloadEngine()
        {
            try
            {
                _channel.ReloadEngine();
            }
            catch
            {
                if (Connect()) _channel.ReloadEngine();
            }
        }


        public void OnEngineReloaded()
        {
            if (EngineReloaded != null)
                EngineReloaded();
        }

        public void NotifyExpired()
        {
            try
            {
                _channel.NotifyExpired();
            }
            catch
            {
                if (Connect())
                    _channel.NotifyExpired();
            }
        }

        /// <summary>
        /// Rotates the log when the size recorded at construction exceeds the limit: it finds the
        /// highest backup number already used, copies the log to the next number and empties the
        /// original. Every error is swallowed and leaves the log as it was.
        /// </summary>
        private void LogFileSizeMonitor(int nrBytesActivationLimit)
        {
            try
            {
                // We compress the log if its size exceeds the limit (1 MB).
                if (_logNrBytes > nrBytesActivationLimit)
                {
                    string pureFileName = Path.GetFileNameWithoutExtension(LogPath);
                    string fileExtension = Path.GetExtension(LogPath);
                    int counter = 0;
                    string currentLogPathName;

                    // For example, with Helper.log, Helper1.log and Helper3.log present, counter
                    // ends at 3 and the copy becomes Helper4.log.
                    foreach (string existingLogName in Directory.GetFiles(Path.GetDirectoryName(LogPath), pureFileName + "*.*"))
                    {
                        // Walks back over the digits just before the last dot, so Helper12.log
                        // yields "12", while Helper.log yields no digits and TryParse leaves 0.
                        var indexDot = existingLogName.LastIndexOf('.') - 1;
                        while (char.IsNumber(existingLogName[indexDot])) indexDot--;
                        string currentNameRemainingPart = existingLogName.Substring(indexDot + 1);
                        string currentNumberString = currentNameRemainingPart.Remove(currentNameRemainingPart.IndexOf('.'));
                        int currentNumberOfBackupLog = 0;
                        int.TryParse(currentNumberString, out currentNumberOfBackupLog);
                        if (counter < currentNumberOfBackupLog)
                        {
                            counter = currentNumberOfBackupLog;
                        }
                    }
                    counter++;
                    currentLogPathName = Path.GetDirectoryName(LogPath) + @"/" + pureFileName + counter + fileExtension;

                    // Log file is renamed then emptied
                    File.Copy(LogPath, currentLogPathName, true);
                    // Emptying the file in place after the copy, rather than moving it, keeps
                    // LogPath existing for later appends.
                    File.WriteAllText(LogPath, string.Empty);
                    _logNrBytes = 0;
                }
            }
            catch { }
        }

        /// <summary>
        /// Requests the state, then waits up to 5555 ms for OnAvStateChanged to signal. A timeout
        /// is not detected, so the cached AvState is returned either way. If the request fails, the
        /// method reconnects once and repeats it; if Connect fails, it still returns the cached
        /// state instead of throwing.
        /// </summary>
        public SavapiHelper.SavapiState GetAvSavapiState()
        {
            try
            {
                _channel.GetState();
                if (_waitStateChanged != null) _waitStateChanged.WaitOne(5555);
                return AvState;
            }
            catch
            {
                if (Connect())
                {
                    _channel.GetState();
                    if (_waitStateChanged != null) _waitStateChanged.WaitOne(5555);
                }
                return AvState;
            }
        }

        /// <summary>
        /// Sends the request without waiting; the answer updates AvState later through
        /// OnAvStateChanged. Errors are swallowed and there is no reconnect.
        /// </summary>
        public void GetState()
        {
            try
            {
                _channel.GetState();
            }
            catch { }

        }

        /// <summary>
        /// Subscribers run synchronously before the signal, so a waiting GetOptions returns only
        /// after their handlers finish, provided that happens within its timeout.
        /// </summary>
        public void OnOptionsLoaded(string result)
        {
            if (OnOptionsLoad != null)
                OnOptionsLoad(result);
            if (_waitOptionsOk != null && !_waitOptionsOk.SafeWaitHandle.IsClosed)
                _waitOptionsOk.Set();
        }

        /// <summary>
        /// Aborting the factory raises its Closed event, whose handler disables the timers and
        /// raises OnServiceClosed. The timers and wait handles themselves are not disposed.
        /// </summary>
        public void Dispose()
        {
            if (_channelFactory != null)
            {
                _channelFactory.Abort();
                _channelFactory = null;
            }
        }
    }
}
