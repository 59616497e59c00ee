namespace SavapiNET
{
    public enum HeuristicDetectionLevels
    {
        None,
        Cautious,
        Medium,
        Advanced
    }
}
