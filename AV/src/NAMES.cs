/// <summary>
/// Names of cleanup tasks.
/// </summary>
public static class NAMES
{
    public static readonly string COLLECT_EXTENSIONS = "Collect Extensions";
}
