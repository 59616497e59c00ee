namespace Bo
{
    /// <summary>
    /// The arrangement the back office answers to Reviver as JSON; Reviver copies it into Written
    /// and keeps it, encrypted, in onlinearrangement.txt.
    /// </summary>
    public class OnlineArrangement
    {
        public string IpAddress { get; set; }
        public string Key { get; set; }
        public string ActivationDate { get; set; }
        public string ExpirationDate { get; set; }
        public string Canceled { get; set; }
        public string SoftReset { get; set; }
        public string CountryCode { get; set; }
        public string Batch { get; set; }
        public string Mark { get; set; }
        public string Duration { get; set; }
        public bool JsonSuccess { get; set; }
    }
}
