using System;
using System.IO;

namespace SavapiNET
{
    /// <summary>
    /// Trace log of the wrapper, kept in the label's application data folder; messages traced
    /// before OpenLogger are dropped.
    /// </summary>
    internal static class LoggingHelper
    {
        private static readonly object sync = new object();
        private static StreamWriter writer;

        public static void OpenLogger()
        {
            lock (sync)
            {
                if (writer != null)
                {
                    return;
                }
                writer = new StreamWriter(Path.Combine(Setup.Installation.AppData, "SavapiNET.log"), true);
                writer.AutoFlush = true;
            }
        }

        public static void TraceMessage(string message)
        {
            lock (sync)
            {
                if (writer != null)
                {
                    writer.WriteLine("{0:yyyy-MM-dd HH:mm:ss} {1}", DateTime.Now, message);
                }
            }
        }
    }
}
