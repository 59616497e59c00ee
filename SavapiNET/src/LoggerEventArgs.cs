using System;

namespace SavapiNET
{
    public class LoggerEventArgs : EventArgs
    {
        public LoggerEventArgs(LoggingLevel level, string message)
        {
            Level = level;
            Message = message;
        }

        public LoggingLevel Level { get; private set; }

        public string Message { get; private set; }
    }
}
