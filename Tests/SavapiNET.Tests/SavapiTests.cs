using System;
using System.IO;
using Xunit;

namespace SavapiNET.Tests
{
    /// <summary>
    /// Runs from the output folder, where the default engine folder (Security\MotifLib) holds the
    /// savapi stand-in and its definitions.
    /// </summary>
    public class SavapiTests
    {
        // The anti-virus test string, put together here so this file does not hold it whole.
        private static readonly string TestSignature = @"X5O!P%@AP[4\PZX54(P^)7CC)7}$" + "EICAR-STANDARD-ANTIVIRUS-" + "TEST-FILE!$H+H*";

        [Fact]
        public void InitializeReportsVersionsOfLoadedEngine()
        {
            Savapi.Initialize(1);
            try
            {
                Assert.Equal(new Version(5, 3, 0, 0), Savapi.Version);
                Assert.Contains("VDF version: 1.0.0.1", Savapi.EngineVersion);
            }
            finally
            {
                Savapi.Uninitialize();
            }
            Assert.False(Savapi.IsInitialized);
        }

        [Fact]
        public void ScannerNamesTestSignatureAndPassesCleanFile()
        {
            string infectedFile = Path.GetTempFileName();
            string cleanFile = Path.GetTempFileName();
            File.WriteAllText(infectedFile, "header " + TestSignature + " trailer");
            File.WriteAllText(cleanFile, "nothing to see here");
            Savapi.Initialize(1);
            try
            {
                using (Scanner scanner = Savapi.CreateScanner())
                {
                    string malwareName;
                    Assert.True(scanner.ScanFile(infectedFile, out malwareName));
                    Assert.Equal("Eicar-Test-Signature", malwareName);
                    Assert.False(scanner.ScanFile(cleanFile, out malwareName));
                    Assert.Null(malwareName);
                }
            }
            finally
            {
                Savapi.Uninitialize();
                File.Delete(infectedFile);
                File.Delete(cleanFile);
            }
        }

        [Fact]
        public void ReloadEngineTakesTheChangedDefinitions()
        {
            string definitions = Path.Combine(Savapi.SavapiSdkBinPath, "definitions.vdf");
            string original = File.ReadAllText(definitions);
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "SECURITY-UPDATE-" + "TEST-SIGNATURE-0F7A2C");
            Savapi.Initialize(1);
            try
            {
                string malwareName;
                using (Scanner scanner = Savapi.CreateScanner())
                    Assert.False(scanner.ScanFile(file, out malwareName));

                // The update server stand-in's newer definitions, laid out beside the tests by the build.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "updates", "definitions.vdf"), definitions, true);
                Savapi.ReloadEngine();

                using (Scanner scanner = Savapi.CreateScanner())
                    Assert.True(scanner.ScanFile(file, out malwareName));
                Assert.Equal("Security-Update-Test-Signature", malwareName);
            }
            finally
            {
                Savapi.Uninitialize();
                File.WriteAllText(definitions, original);
                File.Delete(file);
            }
        }

        [Fact]
        public void InitializeFailsWhenEngineFolderHoldsNoEngine()
        {
            string engineFolder = Savapi.SavapiSdkBinPath;
            string emptyFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(emptyFolder);
            Savapi.SavapiSdkBinPath = emptyFolder;
            try
            {
                Assert.Throws<FileNotFoundException>(() => Savapi.Initialize(1));
            }
            finally
            {
                Savapi.SavapiSdkBinPath = engineFolder;
                Directory.Delete(emptyFolder);
            }
        }
    }
}
