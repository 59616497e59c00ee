using System;

namespace SavapiNET
{
    public class ReloadEngineEventArgs : EventArgs
    {
        public ReloadEngineEventArgs(ReloadEvent reloadEvent)
        {
            ReloadEvent = reloadEvent;
        }

        public ReloadEvent ReloadEvent { get; private set; }
    }
}
