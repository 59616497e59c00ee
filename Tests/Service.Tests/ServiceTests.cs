using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using AvSrvEngine;
using Helper;
using Helper.Proxy;
using Xunit;

namespace Service.Tests
{
    public class ServiceLifecycleTests
    {
        public ServiceLifecycleTests()
        {
            ServiceEnvironment.Init();
        }

        [Fact]
        public void ServiceToolStartsTheServiceTheProxyConnectsOptionsLoadAndStopServiceStopsIt()
        {
            using (new ServiceRun())
            {
                Assert.True(ServiceTool.IsServiceRunning(ServiceTool.AvSrvServiceName));
                Assert.True(Global.Proxy.IsConnected);
                Assert.True(Global.EngineInitialized);
                Assert.True(Global.SettingsLoaded);

                ServiceTool.StopService();
                Assert.True(ServiceTool.IsServiceStopped(ServiceTool.AvSrvServiceName));
                Assert.False(File.Exists(AvServiceEng.StatusFilePath));
            }
        }
    }

    /// <summary>The service's jobs, driven through the proxy as the GUI drives them.</summary>
    public class ServiceJobTests : IClassFixture<ServiceRun>, IDisposable
    {
        // The anti-virus test string, put together here so this file does not hold it whole.
        static readonly string TestSignature = @"X5O!P%@AP[4\PZX54(P^)7CC)7}$" + "EICAR-STANDARD-ANTIVIRUS-" + "TEST-FILE!$H+H*";
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

        readonly string _folder = Path.Combine(Path.GetTempPath(), "Service.Tests." + Guid.NewGuid().ToString("N"));

        public ServiceJobTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        string Write(string name, string text)
        {
            string path = Path.Combine(_folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Scans the test folder until the client hears the scan's end and then the engine state
        /// (Ready); whileScanning runs once the first file is being scanned.
        /// </summary>
        List<FileStatusData> Scan(out SavapiHelper.SavapiState endState, Action whileScanning = null)
        {
            var reports = new List<FileStatusData>();
            var scanning = new ManualResetEventSlim();
            var ended = new ManualResetEventSlim();
            var end = SavapiHelper.SavapiState.NotInitiated;
            AvServiceProxy.ReportPreScanFileDataDelegate onPreScan = data => scanning.Set();
            AvServiceProxy.ReportFileStatusDataDelegate onReport = data => { lock (reports) reports.Add(data); };
            AvServiceProxy.SavapiChangedStateDelegate onState = state =>
            {
                if (state == SavapiHelper.SavapiState.ScanCompleted || state == SavapiHelper.SavapiState.ScanCancelled)
                    end = state;
                else if (end != SavapiHelper.SavapiState.NotInitiated && state == SavapiHelper.SavapiState.Ready)
                    ended.Set();
            };
            Global.Proxy.PreScan += onPreScan;
            Global.Proxy.ReportFileStatusData += onReport;
            Global.Proxy.SavapiChangedState += onState;
            try
            {
                Global.Proxy.Scan(new ScanType { Folders = { _folder }, ScanToPerform = ScanTypes.Selected }, RunTypes.NormalScan);
                if (whileScanning != null)
                {
                    Assert.True(scanning.Wait(Timeout), "the scan did not start");
                    whileScanning();
                }
                Assert.True(ended.Wait(Timeout), "the scan did not end");
            }
            finally
            {
                Global.Proxy.PreScan -= onPreScan;
                Global.Proxy.ReportFileStatusData -= onReport;
                Global.Proxy.SavapiChangedState -= onState;
            }
            endState = end;
            return reports;
        }

        [Fact]
        public void ScanReportsTheInfectedFileCompletesAndWritesItsHistory()
        {
            string infected = Write("eicar.com", "header " + TestSignature);
            Write("clean.txt", "nothing to see here");

            SavapiHelper.SavapiState endState;
            List<FileStatusData> reports = Scan(out endState);

            Assert.Equal(SavapiHelper.SavapiState.ScanCompleted, endState);
            Assert.Equal(infected, Assert.Single(reports).FileDetails.Name);
            HistoryFile last = HistoryFile.Load(AvServiceEng.LastScanHistoryFilePath);
            Assert.Equal(2, last.TotalScanned);
            Assert.Equal(1, last.FoundCount);
            // The definitions version the engine reports: the version line of its definitions file.
            string definitions = File.ReadLines(Path.Combine("Security", "MotifLib", "definitions.vdf")).Single(line => line.StartsWith("version "));
            Assert.Equal(new Version(definitions.Substring("version ".Length)), last.DefinitionsVersion);
            Assert.Contains(new History(SavapiHelper.HistoryFolder).LoadFiles(), scan => scan.TimeStarted == last.TimeStarted);
        }

        /// <summary>Waits for the one detection file in the folder, reads it as the tray does and deletes it.</summary>
        static FileStatusData TakeDetection(string folder)
        {
            var waited = Stopwatch.StartNew();
            while (!(Directory.Exists(folder) && Directory.GetFiles(folder).Length > 0) && waited.Elapsed < Timeout)
                Thread.Sleep(100);
            string file = Assert.Single(Directory.GetFiles(folder));
            FileStatusData data = FileStatusData.Deserialize(file);
            File.Delete(file);
            return data;
        }

        [Fact]
        public void OnAccessDetectionInAWatchedFolderIsWrittenForTheTrayWhileProtectionIsOn()
        {
            // The engine takes the closed files one at a time in order: when the awaited detection
            // is there, the clean file and the file written with protection off have been passed.
            string downloads = Path.Combine(ServiceEnvironment.Home, "Downloads"), desktop = Path.Combine(ServiceEnvironment.Home, "Desktop");
            string detections = Path.Combine(_folder, Setup.LabelSetup.LabelNameNoSpace);
            Global.Settings.TempDir = _folder;
            Global.Proxy.SetOptions(Global.Settings.Path);
            Assert.False(Global.Proxy.IsUpdateActive);
            try
            {
                File.WriteAllText(Path.Combine(downloads, "clean.txt"), "nothing to see here");
                string infected = Path.Combine(downloads, "eicar.com");
                File.WriteAllText(infected, TestSignature);
                FileStatusData data = TakeDetection(detections);
                Assert.Equal(infected, data.FileDetails.Name);
                Assert.Equal("Eicar-Test-Signature", data.MalwareInfo.Name);

                Global.Proxy.SetApEnable(false);
                Assert.False(Global.Proxy.IsUpdateActive);
                File.WriteAllText(Path.Combine(desktop, "off.com"), TestSignature);
                Global.Proxy.SetApEnable(true);
                Assert.False(Global.Proxy.IsUpdateActive);
                infected = Path.Combine(desktop, "on.com");
                File.WriteAllText(infected, TestSignature);
                Assert.Equal(infected, TakeDetection(detections).FileDetails.Name);
            }
            finally
            {
                foreach (string file in Directory.GetFiles(downloads).Concat(Directory.GetFiles(desktop)))
                    File.Delete(file);
            }
        }

        [Fact]
        public void AlwaysAllowedFileIsNotReported()
        {
            string allowed = Write("allowed.com", TestSignature);
            string reported = Write("reported.com", TestSignature);
            Global.Proxy.UpdateAlwaysAllowed(new List<ExcludedItem> { new ExcludedItem(allowed, AlwaysAllowedType.FileOrFolder) });
            try
            {
                SavapiHelper.SavapiState endState;
                Assert.Equal(reported, Assert.Single(Scan(out endState)).FileDetails.Name);
            }
            finally
            {
                Global.Proxy.UpdateAlwaysAllowed(new List<ExcludedItem>());
            }
        }

        [Fact]
        public void ScanPassesOverAFifoAndLeavesOutTheQuarantineFolder()
        {
            // A FIFO is not read (reading it would wait for a writer for good); the quarantine
            // folder keeps its files unchanged and is not scanned.
            Process.Start("mkfifo", Path.Combine(_folder, "pipe")).WaitForExit();
            string infected = Write("eicar.com", TestSignature);
            string quarantine = Global.Settings.QuarantineDirectory;
            Global.Settings.QuarantineDirectory = Directory.CreateDirectory(Path.Combine(_folder, "Quarantine")).FullName;
            File.WriteAllText(Path.Combine(Global.Settings.QuarantineDirectory, "quarantined"), TestSignature);
            Global.Proxy.SetOptions(Global.Settings.Path);
            try
            {
                SavapiHelper.SavapiState endState;
                Assert.Equal(infected, Assert.Single(Scan(out endState)).FileDetails.Name);
                Assert.Equal(SavapiHelper.SavapiState.ScanCompleted, endState);
            }
            finally
            {
                Global.Settings.QuarantineDirectory = quarantine;
                Global.Proxy.SetOptions(Global.Settings.Path);
            }
        }

        [Fact]
        public void AbortScanEndsTheScanAsCancelledPromptly()
        {
            // Aborted when the first file is being scanned: the many files after it must not be
            // scanned, nor their progress delay the cancellation.
            const int count = 20000;
            Process.Start(new ProcessStartInfo("sh", "-c 'seq -f file%g.txt " + count + " | xargs touch'") { WorkingDirectory = _folder, UseShellExecute = false }).WaitForExit();

            SavapiHelper.SavapiState endState;
            var sinceAbort = new Stopwatch();
            Scan(out endState, () =>
            {
                Global.Proxy.AbortScan();
                sinceAbort.Start();
            });

            Assert.Equal(SavapiHelper.SavapiState.ScanCancelled, endState);
            Assert.True(sinceAbort.Elapsed < TimeSpan.FromSeconds(10), "cancelled after " + sinceAbort.Elapsed);
            // The stopped scan is in the history with the files it had taken.
            Assert.Contains(new History(SavapiHelper.HistoryFolder).LoadFiles(), scan => scan.TotalScanned > 0 && scan.TotalScanned < count);
        }

        [Fact]
        public void ReloadEngineKeepsWhatAClientSavedToTheSettingsFileBeforeIt()
        {
            // As UpdateProgressForm records the update's date and then asks for the reload.
            string date = DateTime.Now.ToBinary().ToString();
            var saved = new Settings(Global.Settings.Path);
            saved.Load();
            saved.Set("UpdateDate", date);
            var reloaded = new ManualResetEventSlim();
            Action onReloaded = () => reloaded.Set();
            Global.Proxy.EngineReloaded += onReloaded;
            try
            {
                Global.Proxy.ReloadEngine();
                Assert.True(reloaded.Wait(Timeout), "the engine did not reload");
            }
            finally
            {
                Global.Proxy.EngineReloaded -= onReloaded;
            }
            var after = new Settings(Global.Settings.Path);
            after.Load();
            Assert.Equal(date, after.Get("UpdateDate"));
        }

        [Fact]
        public void ClientSayingShuttingDownHearsTheEngineState()
        {
            var ready = new ManualResetEventSlim();
            AvServiceProxy.SavapiChangedStateDelegate onState = state =>
            {
                if (state == SavapiHelper.SavapiState.Ready)
                    ready.Set();
            };
            Global.Proxy.SavapiChangedState += onState;
            try
            {
                Global.Proxy.SetState(SavapiHelper.SavapiState.ShuttingDown);
                Assert.True(ready.Wait(Timeout), "no engine state after ShuttingDown");
            }
            finally
            {
                Global.Proxy.SavapiChangedState -= onState;
            }
        }

        [Fact]
        public void QuarantinedFileLeavesItsFolderComesBackOnRestoreAndIsGoneAfterDelete()
        {
            string file = Write("quarantined.com", TestSignature);
            Global.Proxy.FoundIssues.Clear();
            Global.Proxy.FoundIssues.Add(new FileStatusData
            {
                FileDetails = new FileDetails { Name = file },
                MalwareInfo = new MalwareInfo { Name = "Eicar-Test-Signature", Type = string.Empty },
                Checked = true,
                Action = SavapiHelper.CleanAction.Quarantine,
            });
            var cleaned = new AutoResetEvent(false);
            var updated = new AutoResetEvent(false);
            AvServiceProxy.CleanCompletedDelegate onCleaned = path => cleaned.Set();
            Action<bool> onUpdated = metadataExists => updated.Set();
            Global.Proxy.CleanCompleted += onCleaned;
            Global.Proxy.QuarantineUpdated += onUpdated;
            try
            {
                Global.Proxy.Clean();
                Assert.True(cleaned.WaitOne(Timeout));
                Assert.False(File.Exists(file));
                QuarantineItem item = Assert.Single(new Quarantine(SavapiHelper.QuarantineFolder).Items, one => one.OriginalPath == file);

                Global.Proxy.RestoreFromQuarantine(new[] { item.QuarantinePath });
                Assert.True(updated.WaitOne(Timeout));
                Assert.True(File.Exists(file));
                Assert.False(File.Exists(item.QuarantinePath));

                Global.Proxy.Clean();
                Assert.True(cleaned.WaitOne(Timeout));
                item = Assert.Single(new Quarantine(SavapiHelper.QuarantineFolder).Items, one => one.OriginalPath == file);
                Global.Proxy.DeleteFromQuarantine(new[] { item.QuarantinePath });
                Assert.True(updated.WaitOne(Timeout));
                Assert.False(File.Exists(file));
                Assert.False(File.Exists(item.QuarantinePath));
                Assert.DoesNotContain(new Quarantine(SavapiHelper.QuarantineFolder).Items, one => one.OriginalPath == file);
            }
            finally
            {
                Global.Proxy.CleanCompleted -= onCleaned;
                Global.Proxy.QuarantineUpdated -= onUpdated;
            }
        }
    }
}
