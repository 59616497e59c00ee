namespace SavapiNET
{
    public enum EngineReloadHandling
    {
        Automatic
    }
}
