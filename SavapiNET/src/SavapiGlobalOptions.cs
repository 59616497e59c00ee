namespace SavapiNET
{
    internal class SavapiGlobalOptions
    {
    }
}
