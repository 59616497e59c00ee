namespace SavapiNET
{
    public class FalsePositiveControl
    {
    }
}
