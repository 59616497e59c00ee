namespace SavapiNET
{
    internal enum ApcScanMode
    {
        ModeFull
    }
}
