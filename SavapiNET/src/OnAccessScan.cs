namespace SavapiNET
{
    public enum OnAccessScan
    {
        Disabled,
        Enabled
    }
}
