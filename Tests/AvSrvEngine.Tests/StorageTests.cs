using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace AvSrvEngine.Tests
{
    public class StorageTests : IDisposable
    {
        readonly string _folder = Path.Combine(Path.GetTempPath(), "AvSrvEngine.Tests." + Guid.NewGuid());

        public StorageTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        static FileStatusData Detection(string file)
        {
            return new FileStatusData
            {
                FileDetails = new FileDetails { Name = file },
                MalwareInfo = new MalwareInfo { Name = "Eicar-Test-Signature", Type = "virus", Message = "found \"Eicar\", a test", Removable = 1 },
                Action = SavapiHelper.CleanAction.Quarantine,
                CleanResult = SavapiHelper.CleanAction.DELETE,
                Checked = true,
            };
        }

        [Fact]
        public void DetectionsWrittenForCleaningAreReadBack()
        {
            string csv = Path.Combine(_folder, "clean.csv");
            AvServiceEng.SerializeValues(csv, new List<FileStatusData> { Detection(@"C:\a, b\x.exe"), Detection("/tmp/y\nz") });

            var read = AvServiceEng.DeserializeValues(csv);
            Assert.Equal(2, read.Count);
            Assert.Equal("/tmp/y\nz", read[1].FileDetails.Name);
            var first = FileStatusData.Deserialize(csv);
            Assert.Equal(@"C:\a, b\x.exe", first.FileDetails.Name);
            Assert.Equal("found \"Eicar\", a test", first.MalwareInfo.Message);
            Assert.Equal(SavapiHelper.CleanAction.DELETE, first.CleanResult);
            Assert.Equal(SavapiHelper.CleanAction.Quarantine, first.Action);
        }

        [Fact]
        public void HistoryFilesSavedAreLoadedAndTotalled()
        {
            var scan = new HistoryFile
            {
                TimeStarted = new DateTime(2024, 5, 1, 10, 0, 0),
                Duration = TimeSpan.FromMinutes(3),
                ScanType = ScanTypes.NoScan,
                RunType = RunTypes.Scheduled,
                TotalScanned = 10,
                FoundCount = 2,
                CleanedCount = 1,
                DefinitionsVersion = new Version(8, 16, 32),
                IssueFiles = { Detection("/tmp/x") },
            };
            scan.Save(Path.Combine(_folder, "1" + HistoryFile.FileExtension));
            scan.Save(Path.Combine(_folder, "2" + HistoryFile.FileExtension));

            var loaded = HistoryFile.Load(scan.FilePath);
            Assert.Equal(ScanTypes.NoScan, loaded.ScanType);
            Assert.Equal(RunTypes.Scheduled, loaded.RunType);
            Assert.Equal(TimeSpan.FromMinutes(3), loaded.Duration);
            Assert.Equal(new Version(8, 16, 32), loaded.DefinitionsVersion);
            Assert.Equal("/tmp/x", loaded.IssueFiles[0].FileDetails.Name);
            Assert.Null(HistoryFile.Load(Path.Combine(_folder, "none" + HistoryFile.FileExtension)));

            var history = new History(_folder);
            Assert.Equal(2, history.LoadFiles().Count);
            Assert.Equal(20, history.TotalFilesScanned);
            Assert.Equal(4, history.TotalThreatsFound);
            Assert.Equal(2, history.TotalFilesCleaned);
        }

        [Fact]
        public void TheAlwaysAllowedListIsReadAsTheClientWritesIt()
        {
            string path = Path.Combine(_folder, "alwaysAllow.list");
            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                new BinaryFormatter().Serialize(stream, new List<ExcludedItem> { new ExcludedItem(@"C:\Tools", AlwaysAllowedType.FileOrFolder) });
            }

            var allowed = AlwaysAllowed.Load(path);
            Assert.Contains(new ExcludedItem(@"c:\tools", AlwaysAllowedType.FileOrFolder), allowed.Items);
        }
    }
}
