using System;
using System.IO;
using AvSrvEngine;
using Xunit;

namespace Helper.Tests
{
    public class ScanTypeTests
    {
        public ScanTypeTests()
        {
            TestEnvironment.Init();
        }

        [Fact]
        public void QuickScanListsDownloadsDesktopAndTemp()
        {
            string home = Environment.GetEnvironmentVariable("HOME");

            var folders = new ScanType(ScanTypes.NoScan).Folders;

            Assert.Contains(Path.Combine(home, "Downloads"), folders);
            Assert.Contains(Path.Combine(home, "Desktop"), folders);
            Assert.Contains(Path.GetTempPath(), folders);
        }

        [Fact]
        public void FullScanListsTheFixedDrives()
        {
            Assert.Contains(Path.GetPathRoot(Path.GetTempPath()), new ScanType(ScanTypes.Full).Folders);
        }

        [Fact]
        public void ChosenFoldersComeFromTheListFileOrTheScheduledScansOwnList()
        {
            string chosen = Directory.CreateDirectory(Path.Combine(TestEnvironment.AppData, "chosen")).FullName;
            string pattern = Directory.CreateDirectory(Path.Combine(chosen, "sub")).FullName;
            string scheduled = Directory.CreateDirectory(Path.Combine(TestEnvironment.AppData, "scheduled")).FullName;
            string file = Path.Combine(chosen, "file.txt");
            File.WriteAllText(file, "x");
            File.WriteAllLines(Helper.ScanFolderListFile, new[] { chosen, Path.Combine(pattern, "*"), file, Path.Combine(chosen, "missing") });
            Guid guid = Guid.NewGuid();
            File.WriteAllLines(Helper.ScanFolderListFileSchedulerPrefix + guid, new[] { scheduled });

            Assert.Equal(new[] { chosen, pattern + Path.DirectorySeparatorChar }, new ScanType(ScanTypes.Selected).Folders);
            Assert.Equal(new[] { scheduled }, new ScanType(ScanTypes.Selected, guid).Folders);
        }
    }
}
