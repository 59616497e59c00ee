using System;
using System.IO;
using Xunit;

namespace AvSrvEngine.Tests
{
    public class SettingsTests : IDisposable
    {
        readonly string _folder = Path.Combine(Path.GetTempPath(), "AvSrvEngine.Tests." + Guid.NewGuid());

        public SettingsTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void ValuesSetComeBackFromTheFileAndFromTheTableText()
        {
            string path = Path.Combine(_folder, "Settings.config");
            var settings = new Settings(path);
            settings.Set("ScanArchive", true);
            settings.Set("CleanAction", SavapiHelper.CleanAction.Quarantine, true);
            settings.Set("Extensions", new Extensions("<.EXE>:1;.DLL:0"));

            var fromFile = new Settings(path);
            fromFile.Load();
            Assert.Equal("True", fromFile.Get("ScanArchive"));
            Assert.Equal("Quarantine", fromFile.Get("CleanAction"));
            Assert.Equal("<.EXE>:1;.DLL:0", fromFile.Get("Extensions"));

            var fromText = new Settings(Path.Combine(_folder, "other.config"));
            fromText.LoadTable(fromFile.ToString());
            fromText.Add("ScanArchive", false);
            fromText.AddFrom("<Settings><Setting Key=\"ScanArchive\" Value=\"False\" /><Setting Key=\"ApEnabled\" Value=\"True\" /></Settings>");
            Assert.Equal("True", fromText.Get("ScanArchive"));
            Assert.Equal("True", fromText.Get("ApEnabled"));
            Assert.Equal("Quarantine", fromText.Get("CleanAction"));
        }

        [Fact]
        public void ADamagedFileIsReportedAsSettingsCorrupted()
        {
            string path = Path.Combine(_folder, "Settings.config");
            new Settings(path).Set("ScanArchive", true);
            File.WriteAllText(path, File.ReadAllText(path).Substring(0, 20));

            var ex = Assert.Throws<Exception>(() => new Settings(path).Load());
            Assert.Equal("Settings_corrupted", ex.Message);
        }
    }
}
