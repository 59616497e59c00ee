namespace SavapiNET
{
    /// <summary>
    /// Status codes returned by every native SAVAPI_* function.
    /// </summary>
    public enum Status
    {
        Success = 0,
        Busy = 1,
        NotInitialized = 2,
        InvalidParameter = 3,
        FileNotFound = 4,
        ReadError = 5,
        WriteError = 6,
        OptionNotAvailable = 7
    }
}
