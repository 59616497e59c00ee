namespace SavapiNET
{
    public class OnAccess
    {
    }
}
