namespace AV
{
    /// <summary>
    /// Names of the scheduled scan types; popScheduler keeps the loaded task's type as one of them
    /// and compares it with the option the user toggles.
    /// </summary>
    internal static class Strings
    {
        public const string FullTimeProtectionServer = "FullTimeProtectionServer";
        public const string HomeFolder = "HomeFolder";
        public const string OpenFileList = "OpenFileList";
    }
}
