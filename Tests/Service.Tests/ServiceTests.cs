using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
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

        /// <summary>Scans the test folder; whileScanning runs once the first file is being scanned.</summary>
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
                {
                    end = state;
                    ended.Set();
                }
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
            Assert.Contains(new History(SavapiHelper.HistoryFolder).LoadFiles(), scan => scan.TimeStarted == last.TimeStarted);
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
        public void AbortScanEndsTheScanAsCancelled()
        {
            // The engine waits at a named pipe until something writes to it, so the scan is held
            // at that file until the abort has reached the service (the request/reply call after
            // it returns once the service has taken the calls before it).
            string pipe = Path.Combine(_folder, "pipe");
            Process.Start("mkfifo", pipe).WaitForExit();

            SavapiHelper.SavapiState endState;
            Scan(out endState, () =>
            {
                Global.Proxy.AbortScan();
                Assert.False(Global.Proxy.IsUpdateActive);
                File.OpenWrite(pipe).Dispose();
            });

            Assert.Equal(SavapiHelper.SavapiState.ScanCancelled, endState);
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
