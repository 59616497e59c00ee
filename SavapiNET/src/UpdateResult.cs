namespace SavapiNET
{
    /// <summary>
    /// Outcome of a definitions update. Undefined (0) is the value before any update finished.
    /// </summary>
    public enum UpdateResult
    {
        Undefined,
        Success,
        Failed,
        UpToDate,
        NoUpdateGetLicense,
        LicenseExpired
    }
}
