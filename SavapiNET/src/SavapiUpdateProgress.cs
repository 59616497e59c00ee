namespace SavapiNET
{
    /// <summary>
    /// Progress of a definitions download. FilenumberCurrent counts the files already downloaded,
    /// so it equals FilenumberOutOf once all are there and they are being put in place.
    /// </summary>
    public class SavapiUpdateProgress
    {
        public int PercentDone { get; set; }

        public int FilenumberCurrent { get; set; }

        public int FilenumberOutOf { get; set; }

        public string Filename { get; set; }

        public int PercentCurrentFile { get; set; }
    }
}
