using System.Globalization;

/// <summary>
/// The program's string table: its literals are hidden behind numeric ids. Get, aip and GetString
/// are one lookup under three names. Here the ids stay hidden: each returns the id itself as text.
/// </summary>
public static class StringTable
{
    public static string Get(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }

    public static string aip(int id)
    {
        return Get(id);
    }

    public static string GetString(int id)
    {
        return Get(id);
    }
}
