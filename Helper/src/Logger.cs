using System;
using System.IO;
using Setup;

namespace Helper
{
    /// <summary>
    /// The program's log, &lt;AppData&gt;\&lt;LabelNameNoSpace&gt;.log. Writing never throws: it is
    /// called from catch blocks and crash handlers.
    /// </summary>
    public static class Logger
    {
        private static readonly object sync = new object();

        private static string LogPath => Path.Combine(Helper.AppData, LabelSetup.LabelNameNoSpace + ".log");

        /// <summary>Starts this run's part of the log.</summary>
        public static void OpenLog()
        {
            AppendLine("Log opened, process " + System.Diagnostics.Process.GetCurrentProcess().Id);
        }

        public static void AppendLine(string message, string category = "", bool isError = false)
        {
            Write(LogPath, message, category, isError);
        }

        internal static void Write(string path, string message, string category, bool isError)
        {
            try
            {
                lock (sync)
                {
                    File.AppendAllText(path, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1}[{2}] {3}{4}",
                        DateTime.Now, isError ? "ERROR " : string.Empty, category, message, Environment.NewLine));
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// The install and exit log, at the path given to Open. Lines written before it is opened go to
    /// the program's log.
    /// </summary>
    public static class LoggerIa
    {
        private static string path;

        public static bool IsOpen => path != null;

        public static void Open(string path)
        {
            LoggerIa.path = path;
        }

        public static void Write(string text, bool isError = false)
        {
            if (IsOpen)
                Logger.Write(path, text, "Ia", isError);
            else
                Logger.AppendLine(text, "Ia", isError);
        }
    }
}
