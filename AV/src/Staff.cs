using System.Drawing;

/// <summary>
/// Shared fonts; callers build their own sizes from the returned font's Name.
/// </summary>
public static class Staff
{
    public static Font GetFontPalatino()
    {
        return new Font("Palatino Linotype", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
    }
}
