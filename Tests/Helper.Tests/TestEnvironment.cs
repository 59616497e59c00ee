using System;
using System.IO;

namespace Helper.Tests
{
    /// <summary>
    /// Points the label's data folder at a temporary folder and its registry keys at a test company,
    /// before any Setup, Helper or Global type initializes (every test class calls Init first).
    /// </summary>
    internal static class TestEnvironment
    {
        public static readonly string AppData = Path.Combine(Path.GetTempPath(), "Helper.Tests-" + Guid.NewGuid().ToString("N"));

        static TestEnvironment()
        {
            Directory.CreateDirectory(AppData);
            Environment.SetEnvironmentVariable("SECURITY_AppData", AppData);
            Environment.SetEnvironmentVariable("SECURITY_CompanyName", "SecurityTests");
        }

        public static void Init()
        {
        }
    }
}
