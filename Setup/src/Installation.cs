using System;
using System.IO;

namespace Setup
{
    public static class Installation
    {
        private static readonly Lazy<string> appData = new Lazy<string>(() =>
        {
            string folder = LabelSetup.Setting("AppData", Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData, Environment.SpecialFolderOption.Create),
                LabelSetup.LabelNameNoSpace));
            Directory.CreateDirectory(folder);
            return folder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        });

        /// <summary>The label's application data folder, found and created once, on first use; it ends with a directory separator.</summary>
        public static string AppData => appData.Value;

        /// <summary>The folder the program's files are installed in.</summary>
        public static string ProgramPath => AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
    }
}
