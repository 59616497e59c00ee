namespace SavapiNET
{
    public enum ProtectionCloud
    {
        Disabled,
        Enabled
    }
}
