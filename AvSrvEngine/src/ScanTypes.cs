namespace AvSrvEngine
{
    /// <summary>
    /// What a scan covers. Helper.ScanType builds the folder list for NoScan (the quick scan:
    /// downloads, desktop and temporary folders), Full (every fixed drive) and Selected (folders
    /// from a list file, a scheduled scan's own list by its guid). Settings store the name.
    /// </summary>
    public enum ScanTypes
    {
        /// <summary>Not a scan; history entries of this type are not listed.</summary>
        None,
        NoScan,
        Full,
        Selected,
        Smart,
        ScanStick,
    }

    /// <summary>How a scan was started; recorded in its history file.</summary>
    public enum RunTypes
    {
        /// <summary>Started by the user.</summary>
        NormalScan,
        Scheduled,
        Boot,
    }
}
