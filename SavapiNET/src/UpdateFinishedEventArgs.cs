using System;

namespace SavapiNET
{
    public class UpdateFinishedEventArgs : EventArgs
    {
        public UpdateFinishedEventArgs(UpdateResult updateResult)
        {
            UpdateResult = updateResult;
        }

        public UpdateResult UpdateResult { get; private set; }
    }
}
