namespace SavapiNET
{
    public delegate void UpdateProgressDelegate(SavapiUpdateProgress progress);
}
