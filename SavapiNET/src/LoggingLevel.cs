namespace SavapiNET
{
    public enum LoggingLevel
    {
        Error
    }
}
