/*
 * Static, unsynchronised holder for the last configuration values; Reviver.GetRemoteConfig fills
 * it and ReportString reads it.
 */
namespace Bo
{
    public static class Written
    {
        public static string IpAddress;
        public static string Key;
        public static string ActivationDate;
        public static string ExpirationDate;
        public static string Canceled;
        public static string SoftReset;
        public static string CountryCode;
        public static string Batch;
        public static string Mark;
        public static string Duration;
    }
}
