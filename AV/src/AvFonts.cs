/// <summary>
/// Font family names shared by the dialogs.
/// </summary>
public static class AvFonts
{
    public static string Semilight = "Segoe UI Semilight";
}
