using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading;
using AvSrvEngine.Util;
using SavapiNET;
using Setup;

namespace AvSrvEngine
{
    /// <summary>
    /// The service's engine: the IAvServiceEng endpoint AvService hosts (one instance for all
    /// clients; a scan runs on its own thread, so AbortScan reaches it), and the files it shares
    /// with its clients.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class AvServiceEng : IAvServiceEng
    {
        private readonly AvService _service;
        /// <summary>The subscribed clients' callback channels by session.</summary>
        private readonly Dictionary<string, IServiceCallback> _subscribers = new Dictionary<string, IServiceCallback>();
        private readonly object _scanLock = new object();
        private Settings _settings = new Settings();
        private bool _settingsLoaded;
        private AlwaysAllowed _alwaysAllowed;
        private SavapiHelper.SavapiState _state;
        private volatile bool _abortRequested;
        /// <summary>
        /// Per-file progress goes to the clients no more often than this: a client takes its
        /// messages one at a time, and detections and state changes must not wait behind them.
        /// </summary>
        private static readonly TimeSpan ProgressInterval = TimeSpan.FromMilliseconds(200);
        /// <summary>The last completed scan's history file in the history folder.</summary>
        private string _lastHistoryPath;

        /// <summary>Loads the settings and the always-allowed list; starts on-access protection when enabled.</summary>
        public AvServiceEng(AvService service)
        {
            _service = service;
            try
            {
                _settings.Load();
                _settingsLoaded = true;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
            }
            _alwaysAllowed = AlwaysAllowed.Load(null);
            _state = EngineState;
            RecordEngineVersions();
            if (Savapi.IsOnAccessInitialized && Convert.ToBoolean(_settings.Get("ApEnabled", "True")))
                Savapi.OnAccessStartScan();
        }

        /// <summary>The state of an idle engine: Ready when it initialized, else Error.</summary>
        public SavapiHelper.SavapiState EngineState => Savapi.IsInitialized ? SavapiHelper.SavapiState.Ready : SavapiHelper.SavapiState.Error;

        private string QuarantineDirectory => _settings.Get("QuarantineDirectory", SavapiHelper.QuarantineFolder);

        private string HistoryDirectory => _settings.Get("HistoryDirectory", SavapiHelper.HistoryFolder);

        /// <summary>
        /// The folder the tray takes on-access detections from: the TempDir setting's folder named
        /// after the label.
        /// </summary>
        private string DetectionsDirectory => Path.Combine(_settings.Get("TempDir", SavapiHelper.TempFolder), LabelSetup.LabelNameNoSpace);

        private static IServiceCallback Caller => OperationContext.Current.GetCallbackChannel<IServiceCallback>();

        /// <summary>Answers the caller; sends to clients go one at a time.</summary>
        private void Answer(Action<IServiceCallback> send)
        {
            IServiceCallback callback = Caller;
            lock (_subscribers)
            {
                send(callback);
            }
        }

        public void Init(string clientName)
        {
            Subscribe(Guid.Empty, clientName);
        }

        public void Subscribe(Guid id, string clientName)
        {
            lock (_subscribers)
            {
                _subscribers[OperationContext.Current.SessionId] = Caller;
            }
            Answer(callback => callback.Reply("Subscribed " + clientName));
        }

        public void UnSubscribe()
        {
            lock (_subscribers)
            {
                _subscribers.Remove(OperationContext.Current.SessionId);
            }
        }

        public void KeepAliveClient(string clientName)
        {
            Answer(callback => callback.KeepAliveService(clientName));
        }

        public void GetSettingsLoaded()
        {
            Answer(callback => callback.ReturnSettingsLoaded(_settingsLoaded));
        }

        public void GetState()
        {
            Answer(callback => callback.OnAvStateChanged(_state));
        }

        /// <summary>
        /// A client says ShuttingDown when it has closed its scan: when no scan runs, every client
        /// hears the engine state again.
        /// </summary>
        public void SetStateToService(SavapiHelper.SavapiState state)
        {
            _state = state;
            if (state == SavapiHelper.SavapiState.ShuttingDown && Monitor.TryEnter(_scanLock))
            {
                try
                {
                    SetState(EngineState);
                }
                finally
                {
                    Monitor.Exit(_scanLock);
                }
            }
        }

        public void GetOptions()
        {
            Answer(callback => callback.OnOptionsLoaded(_settings.ToString()));
        }

        public void SetOptions(string path)
        {
            var settings = new Settings(path);
            try
            {
                settings.Load();
                _settings = settings;
                _settingsLoaded = true;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("SetOptions " + path + ": " + ex.Message);
            }
        }

        /// <summary>The definitions updater is not part of this service yet: no update runs.</summary>
        public bool IsUpdateProgressActive()
        {
            return false;
        }

        public void CancelUpdate()
        {
        }

        public void SetApEnabled(bool enable)
        {
            if (enable)
                Savapi.OnAccessStartScan();
            else
                Savapi.OnAccessStopScan();
        }

        public void NotifyExpired()
        {
            Savapi.OnAccessStopScan();
        }

        public void ShutDown()
        {
            _service.Stop();
        }

        public void ScanFolder(List<string> folders, ScanTypes scanType, RunTypes runType)
        {
            _abortRequested = false;
            new Thread(() => Scan(folders, scanType, runType)) { IsBackground = true }.Start();
        }

        public void AbortScan()
        {
            _abortRequested = true;
        }

        /// <summary>Ends a running scan and waits for it (the service is stopping).</summary>
        internal void StopScan()
        {
            _abortRequested = true;
            lock (_scanLock)
            {
            }
        }

        /// <summary>
        /// Scans the files under the folders (always-allowed items left out) one after another,
        /// reporting each file and each detection, and records a completed scan in the history.
        /// </summary>
        private void Scan(List<string> folders, ScanTypes scanType, RunTypes runType)
        {
            lock (_scanLock)
            {
                var historyFile = new HistoryFile { TimeStarted = DateTime.Now, ScanType = scanType, RunType = runType };
                Version definitions;
                if (Version.TryParse(_settings.Get("VdfVersion"), out definitions))
                    historyFile.DefinitionsVersion = definitions;
                SetState(SavapiHelper.SavapiState.Scanning);
                bool scanned = false;
                try
                {
                    List<string> files = CollectFiles(folders);
                    using (Scanner scanner = Savapi.CreateScanner())
                    {
                        DateTime lastProgress = DateTime.MinValue;
                        for (int i = 0; i < files.Count && !_abortRequested; i++)
                        {
                            string file = files[i];
                            int scannedSoFar = i;
                            bool reportProgress = DateTime.UtcNow - lastProgress >= ProgressInterval || i == files.Count - 1;
                            if (reportProgress)
                            {
                                lastProgress = DateTime.UtcNow;
                                Broadcast(callback => callback.OnAvPreScan(new PreScanFileData { FileDetails = new FileDetails { Name = file }, ScannedSoFar = scannedSoFar }));
                            }
                            string malwareName;
                            try
                            {
                                if (scanner.ScanFile(file, out malwareName))
                                {
                                    FileStatusData data = Detection(file, malwareName);
                                    historyFile.IssueFiles.Add(data);
                                    Broadcast(callback => callback.OnAvReportFileStatusData(data));
                                }
                            }
                            catch (SavapiException ex)
                            {
                                Console.Error.WriteLine(file + ": " + ex.Message);
                            }
                            historyFile.TotalScanned = i + 1;
                            if (reportProgress)
                                Broadcast(callback => callback.OnAvReportProgress(file, (scannedSoFar + 1) * 100 / files.Count));
                        }
                    }
                    // A stopped scan is listed in the history too; the last scan's file is a completed scan's.
                    historyFile.FoundCount = historyFile.IssueFiles.Count;
                    historyFile.Duration = DateTime.Now - historyFile.TimeStarted;
                    string historyPath = Path.Combine(HistoryDirectory, historyFile.TimeStarted.ToString("yyyyMMdd-HHmmss-fff") + HistoryFile.FileExtension);
                    historyFile.Save(historyPath);
                    if (!_abortRequested)
                    {
                        _lastHistoryPath = historyPath;
                        historyFile.Save(LastScanHistoryFilePath);
                        scanned = true;
                    }
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("Scan: " + ex);
                }
                SetState(scanned ? SavapiHelper.SavapiState.ScanCompleted : SavapiHelper.SavapiState.ScanCancelled);
                SetState(EngineState);
            }
        }

        /// <summary>The files of the folders (or the files named), each once, always-allowed items and the quarantine folder left out.</summary>
        private List<string> CollectFiles(List<string> folders)
        {
            bool scanAllFiles = Convert.ToBoolean(_settings.Get("ScanAllFiles", "True"));
            string extensionsText = _settings.Get("Extensions");
            var extensions = extensionsText == null ? new Extensions() : new Extensions(extensionsText);
            var scannedExtensions = new HashSet<string>(extensions.Items.Where(ext => ext.Checked).Select(ext => ext.Name), StringComparer.OrdinalIgnoreCase);

            string quarantine = Path.GetFullPath(QuarantineDirectory).TrimEnd(Path.DirectorySeparatorChar);
            var files = new List<string>();
            var pending = new Stack<string>();
            foreach (string folder in folders)
            {
                if (File.Exists(folder))
                    files.Add(folder);
                else if (Directory.Exists(folder))
                    pending.Push(folder);
            }
            while (pending.Count > 0 && !_abortRequested)
            {
                string folder = pending.Pop();
                if (IsAlwaysAllowed(folder) || string.Equals(Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar), quarantine, StringComparison.OrdinalIgnoreCase))
                    continue;
                try
                {
                    foreach (string subFolder in Directory.GetDirectories(folder))
                    {
                        // Links are not followed: they could lead round in a circle.
                        if ((File.GetAttributes(subFolder) & FileAttributes.ReparsePoint) == 0)
                            pending.Push(subFolder);
                    }
                    files.AddRange(Directory.GetFiles(folder));
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    Console.Error.WriteLine(folder + ": " + ex.Message);
                }
            }
            return files.Distinct()
                .Where(file => !IsAlwaysAllowed(file) && (scanAllFiles || scannedExtensions.Contains(Path.GetExtension(file))))
                .ToList();
        }

        /// <summary>The path is an always-allowed item or lies in an always-allowed folder.</summary>
        private bool IsAlwaysAllowed(string path)
        {
            string normalized = path.Replace('\\', '/').TrimEnd('/');
            return _alwaysAllowed.Items.Any(item =>
            {
                string allowed = (item.Value ?? string.Empty).Replace('\\', '/').TrimEnd('/');
                return allowed.Length > 0 && (string.Equals(normalized, allowed, StringComparison.OrdinalIgnoreCase)
                    || normalized.StartsWith(allowed + "/", StringComparison.OrdinalIgnoreCase));
            });
        }

        /// <summary>
        /// Applies each checked entry's action, reports each file and writes the results back to
        /// path; the cleaned files are counted in the last scan's history.
        /// </summary>
        public void Clean(string path)
        {
            List<FileStatusData> issues = DeserializeValues(path);
            int cleaned = 0;
            foreach (FileStatusData data in issues.Where(issue => issue.Checked))
            {
                ApplyAction(data);
                if (data.CleanResult == SavapiHelper.CleanAction.Quarantine || data.CleanResult == SavapiHelper.CleanAction.DELETE)
                    cleaned++;
                Broadcast(callback => callback.OnAvCleanFileCompleted(data));
            }
            SerializeValues(path, issues);

            HistoryFile historyFile = HistoryFile.Load(LastScanHistoryFilePath);
            if (historyFile != null && cleaned > 0)
            {
                historyFile.CleanedCount += cleaned;
                historyFile.IssueFiles = issues;
                historyFile.Save(LastScanHistoryFilePath);
                if (_lastHistoryPath != null && File.Exists(_lastHistoryPath))
                    historyFile.Save(_lastHistoryPath);
            }
            Broadcast(callback => callback.OnAvCleanCompleted(path));
        }

        public void CleanFile(FileStatusData data)
        {
            ApplyAction(data);
            Broadcast(callback => callback.OnAvCleanFileCompleted(data));
        }

        /// <summary>
        /// Quarantine, DELETE, IGNORE and LOGS_ONLY are done as named; any other action (pending,
        /// the default entry) is the settings' CleanAction. Removing malware from inside a file is
        /// not something the engine offers, so every other action quarantines the file.
        /// CleanResult is the action done, None when it failed.
        /// </summary>
        private void ApplyAction(FileStatusData data)
        {
            SavapiHelper.CleanAction action = data.Action;
            if (action != SavapiHelper.CleanAction.Quarantine && action != SavapiHelper.CleanAction.DELETE
                && action != SavapiHelper.CleanAction.IGNORE && action != SavapiHelper.CleanAction.LOGS_ONLY
                && !Enum.TryParse(_settings.Get("CleanAction"), out action))
            {
                action = SavapiHelper.CleanAction.Quarantine;
            }
            try
            {
                if (action == SavapiHelper.CleanAction.DELETE)
                {
                    File.Delete(data.FileDetails.Name);
                }
                else if (action != SavapiHelper.CleanAction.IGNORE && action != SavapiHelper.CleanAction.LOGS_ONLY)
                {
                    MoveToQuarantine(data);
                    action = SavapiHelper.CleanAction.Quarantine;
                }
                data.CleanResult = action;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Clean " + data.FileDetails.Name + ": " + ex.Message);
                data.CleanResult = SavapiHelper.CleanAction.None;
            }
        }

        /// <summary>
        /// Writes an on-access detection as one file in the detections folder, which the tray
        /// reads (FileStatusData.Deserialize) and deletes. The file is written beside that folder
        /// and then moved in, so the tray never reads it half written.
        /// </summary>
        internal void ReportOnAccessDetection(string file, string malwareName)
        {
            try
            {
                string folder = DetectionsDirectory, name = Guid.NewGuid().ToString("N");
                Directory.CreateDirectory(folder);
                string written = Path.Combine(Path.GetDirectoryName(folder), name);
                SerializeValues(written, new List<FileStatusData> { Detection(file, malwareName) });
                File.Move(written, Path.Combine(folder, name));
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("On-access detection " + file + ": " + ex.Message);
            }
        }

        /// <summary>A detection of the engine's: it names the malware only and tells no kind of threat.</summary>
        private static FileStatusData Detection(string file, string malwareName)
        {
            return new FileStatusData
            {
                FileDetails = new FileDetails { Name = file },
                MalwareInfo = new MalwareInfo { Name = malwareName, Type = string.Empty, Message = string.Empty },
            };
        }

        private void MoveToQuarantine(FileStatusData data)
        {
            Directory.CreateDirectory(QuarantineDirectory);
            var item = new QuarantineItem
            {
                OriginalPath = data.FileDetails.Name,
                MalwareName = data.MalwareInfo?.Name,
                RiskType = data.MalwareInfo?.Type,
                DateAdded = DateTime.Now.ToBinary(),
                QuarantinePath = Path.Combine(QuarantineDirectory, Guid.NewGuid().ToString("N")),
            };
            File.Move(item.OriginalPath, item.QuarantinePath);
            item.Save();
        }

        /// <summary>Moves each listed item back to where it was found and drops its record.</summary>
        public void RestoreFromQuarantine(string list)
        {
            string[] paths = ReadList(list);
            for (int i = 0; i < paths.Length; i++)
            {
                QuarantineItem item = QuarantineItem.Load(paths[i] + QuarantineItem.RecordExtension);
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(item.OriginalPath));
                    File.Move(item.QuarantinePath, item.OriginalPath);
                    File.Delete(item.QuarantinePath + QuarantineItem.RecordExtension);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("Restore " + paths[i] + ": " + ex.Message);
                }
                int percent = (i + 1) * 100 / paths.Length;
                Broadcast(callback => callback.OnQuarantineRestoreProgress(item?.OriginalPath, percent));
            }
            Broadcast(callback => callback.OnQuarantineUpdated(QuarantineHasItems()));
        }

        public void DeleteFromQuarantine(string list)
        {
            foreach (string path in ReadList(list))
            {
                FileOperation.SilentDelete(path);
                FileOperation.SilentDelete(path + QuarantineItem.RecordExtension);
            }
            Broadcast(callback => callback.OnQuarantineUpdated(QuarantineHasItems()));
        }

        private bool QuarantineHasItems()
        {
            return new Quarantine(QuarantineDirectory).Items.Count > 0;
        }

        public void DeleteFromHistory(string list)
        {
            foreach (string path in ReadList(list))
                FileOperation.SilentDelete(path);
            Broadcast(callback => callback.OnHistoryCompleted());
        }

        /// <summary>"C:" is the empty list: the list file goes too.</summary>
        public void UpdateAlwaysAllowed(string list)
        {
            if (list == "C:")
            {
                _alwaysAllowed = new AlwaysAllowed();
                FileOperation.SilentDelete(AlwaysAllowed.DefaultPath);
            }
            else
            {
                _alwaysAllowed = AlwaysAllowed.Load(list);
            }
        }

        /// <summary>
        /// The engine folder's files are locked (LockFilePath) while the engine reloads them; every
        /// client then gets the options, as GetOptions answers, with the versions recorded.
        /// </summary>
        public void ReloadEngine()
        {
            try
            {
                File.WriteAllText(LockFilePath, string.Empty);
                Savapi.ReloadEngine();
                // What a client saved to the settings file since it was read stays (the GUI
                // records the update's date before it asks for the reload).
                SetOptions(_settings.Path);
                RecordEngineVersions();
                Broadcast(callback => callback.OnOptionsLoaded(_settings.ToString()));
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("ReloadEngine: " + ex.Message);
            }
            finally
            {
                FileOperation.SilentDelete(LockFilePath);
            }
            Broadcast(callback => callback.OnEngineReloaded());
        }

        /// <summary>
        /// Records the versions the engine reports (Savapi.EngineVersion: engine, engine pack and
        /// definitions, one "name: version" line each) as the SavapiEngineVersion and VdfVersion settings.
        /// </summary>
        private void RecordEngineVersions()
        {
            if (!Savapi.IsInitialized)
                return;
            try
            {
                string[] versions = Savapi.EngineVersion.Split(new[] { Environment.NewLine }, StringSplitOptions.None)
                    .Select(line => line.Substring(line.LastIndexOf(' ') + 1)).ToArray();
                _settings.Set("SavapiEngineVersion", versions[0], true);
                _settings.Set("VdfVersion", versions[2]);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Engine versions not recorded: " + ex.Message);
            }
        }

        /// <summary>One path a line; empty lines are skipped.</summary>
        private static string[] ReadList(string list)
        {
            return File.ReadAllLines(list).Where(line => line.Length > 0).ToArray();
        }

        private void SetState(SavapiHelper.SavapiState state)
        {
            _state = state;
            Broadcast(callback => callback.OnAvStateChanged(state));
        }

        /// <summary>Tells every subscribed client, one at a time; a client that can't be reached is dropped.</summary>
        private void Broadcast(Action<IServiceCallback> send)
        {
            lock (_subscribers)
            {
                foreach (var subscriber in _subscribers.ToList())
                {
                    try
                    {
                        send(subscriber.Value);
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine("Client dropped: " + ex.Message);
                        _subscribers.Remove(subscriber.Key);
                    }
                }
            }
        }
        /// <summary>Exists while the service runs.</summary>
        public static string StatusFilePath => Path.Combine(Installation.AppData, "service.status");

        /// <summary>The history file of the last scan.</summary>
        public static string LastScanHistoryFilePath => Path.Combine(Installation.AppData, "LastScan" + HistoryFile.FileExtension);

        /// <summary>Exists while the engine is being replaced (update or reload).</summary>
        public static string LockFilePath => Path.Combine(Installation.AppData, "engine.lock");

        /// <summary>
        /// Installs the engine's kernel driver package. This host runs no kernel drivers (the
        /// Service Control Manager stand-in lists none), so there is nothing to install it into.
        /// </summary>
        public static void InstallDriver(string driverPath, string version)
        {
            Console.Error.WriteLine("InstallDriver: no kernel drivers on this host; " + driverPath + " " + version + " not installed");
        }

        /// <summary>
        /// Writes the entries as CSV, one line each: file, malware name, type, message, removable,
        /// action, clean result, checked. Every field is quoted, quotes doubled.
        /// </summary>
        public static void SerializeValues(string path, List<FileStatusData> issues)
        {
            var text = new StringBuilder();
            foreach (var issue in issues)
            {
                var fields = new[]
                {
                    issue.FileDetails?.Name, issue.MalwareInfo?.Name, issue.MalwareInfo?.Type, issue.MalwareInfo?.Message,
                    (issue.MalwareInfo?.Removable ?? 0).ToString(), issue.Action.ToString(), issue.CleanResult.ToString(), issue.Checked.ToString()
                };
                for (int i = 0; i < fields.Length; i++)
                {
                    text.Append(i == 0 ? "\"" : ",\"").Append((fields[i] ?? string.Empty).Replace("\"", "\"\"")).Append('"');
                }
                text.Append("\r\n");
            }
            File.WriteAllText(path, text.ToString());
        }

        /// <summary>Reads the entries SerializeValues wrote.</summary>
        public static List<FileStatusData> DeserializeValues(string path)
        {
            var result = new List<FileStatusData>();
            string text = File.ReadAllText(path);
            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c != '"')
                        field.Append(c);
                    else if (i + 1 < text.Length && text[i + 1] == '"')
                        field.Append(text[++i]);
                    else
                        quoted = false;
                }
                else if (c == '"')
                    quoted = true;
                else if (c == ',')
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else if (c == '\n')
                {
                    fields.Add(field.ToString());
                    field.Clear();
                    result.Add(new FileStatusData
                    {
                        FileDetails = new FileDetails { Name = fields[0] },
                        MalwareInfo = new MalwareInfo { Name = fields[1], Type = fields[2], Message = fields[3], Removable = int.Parse(fields[4]) },
                        Action = (SavapiHelper.CleanAction)Enum.Parse(typeof(SavapiHelper.CleanAction), fields[5]),
                        CleanResult = (SavapiHelper.CleanAction)Enum.Parse(typeof(SavapiHelper.CleanAction), fields[6]),
                        Checked = bool.Parse(fields[7]),
                    });
                    fields.Clear();
                }
                else if (c != '\r')
                    field.Append(c);
            }
            return result;
        }
    }
}
