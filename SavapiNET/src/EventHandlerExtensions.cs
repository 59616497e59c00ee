using System;

namespace SavapiNET
{
    internal static class EventHandlerExtensions
    {
        /// <summary>
        /// Calls each subscriber in turn; a null handler is a no-op, and a subscriber that throws
        /// is traced without stopping the others (native code may be the caller).
        /// </summary>
        public static void SafeInvoke<T>(this EventHandler<T> handler, object sender, T e)
        {
            if (handler == null)
            {
                return;
            }
            foreach (EventHandler<T> subscriber in handler.GetInvocationList())
            {
                try
                {
                    subscriber(sender, e);
                }
                catch (Exception ex)
                {
                    LoggingHelper.TraceMessage("SafeInvoke " + ex.Message);
                }
            }
        }
    }
}
