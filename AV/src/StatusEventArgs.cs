/*
 * Event data holding a status message plus completion and warning flags, initially false and
 * empty.
 */
using System;

public sealed class StatusEventArgs : EventArgs
{
    public bool isComplete;
    public string message;
    public bool hasWarning;
    
    public StatusEventArgs()
    {
        isComplete = false;
        message = String.Empty;
        hasWarning = false;
    }
}
