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
