namespace Bo
{
    /// <summary>
    /// The licence back office. Program.Main creates one before the registration check and keeps
    /// nothing of it; the requests themselves are made by Registration and Reviver, which post to
    /// LabelSetup.BackofficeLink.
    /// </summary>
    public class Backoffice
    {
        public Backoffice(string link, bool enabled)
        {
        }
    }
}
