using System;
using System.Drawing;

/// <summary>
/// Shared colours held in mutable static fields. Reassigning one affects only code that reads it
/// afterwards; brushes and pens already built from it keep the old colour.
/// </summary>
public static class ThemeColors
{
    public static Color BackgroundWhite = Color.White;
    public static Color AccentTeal = Color.FromArgb(22, 190, 170);
    public static Color AccentTealBorder = Color.FromArgb(22, 190, 170);
    public static Color ButtonWhite = Color.White;
    public static Color DarkSlate = Color.FromArgb(54, 59, 64);
    public static Color TealHighlight = Color.FromArgb(22, 190, 170);
    public static Color BlackText = Color.Black;
    public static Color PanelWhite = Color.White;
    public static Color HeaderWhite = Color.White;
    public static Color TealSelection = Color.FromArgb(22, 190, 170);
    public static Color WhiteGrid = Color.White;
    public static Color GoldAccent = Color.FromArgb(255, 206, 43);
    public static Color WhiteLabel = Color.White;
    public static Color WhiteHover = Color.White;
    public static Color WhitePressed = Color.White;
    public static Color TealPressed = Color.FromArgb(22, 190, 170);
    public static Color WhiteDisabled = Color.White;

    /// <summary>
    /// Uses only the row of the alignment: top maps to Near, middle to Center, bottom to Far.
    /// Values matching no case fall back to Near.
    /// </summary>
    public static StringAlignment ToLineAlignment(ContentAlignment align)
    {
        StringAlignment horizAlign = StringAlignment.Near;
        switch (align)
        {
            case ContentAlignment.TopLeft:
            case ContentAlignment.TopCenter:
            case ContentAlignment.TopRight:
                horizAlign = StringAlignment.Near;
                break;
            case ContentAlignment.MiddleLeft:
            case ContentAlignment.MiddleCenter:
            case ContentAlignment.MiddleRight:
                horizAlign = StringAlignment.Center;
                break;
            case ContentAlignment.BottomLeft:
            case ContentAlignment.BottomCenter:
            case ContentAlignment.BottomRight:
                horizAlign = StringAlignment.Far;
                break;
        }
        return horizAlign;
    }

    /// <summary>
    /// Uses only the column of the alignment: left maps to Near, center to Center, right to Far.
    /// Values matching no case fall back to Near.
    /// </summary>
    public static StringAlignment ToHorizontalAlignment(ContentAlignment align)
    {
        StringAlignment vertAlign = StringAlignment.Near;
        switch (align)
        {
            case ContentAlignment.TopLeft:
            case ContentAlignment.MiddleLeft:
            case ContentAlignment.BottomLeft:
                vertAlign = StringAlignment.Near;
                break;
            case ContentAlignment.TopCenter:
            case ContentAlignment.MiddleCenter:
            case ContentAlignment.BottomCenter:
                vertAlign = StringAlignment.Center;
                break;
            case ContentAlignment.TopRight:
            case ContentAlignment.MiddleRight:
            case ContentAlignment.BottomRight:
                vertAlign = StringAlignment.Far;
                break;
        }
        return vertAlign;
    }
    public static class ColorScheme
    {
        public static Color MenuBackground = Color.White;
        public static Color MenuText = Color.White;
        /// <summary>
        /// Grey at alpha 80 of 255, about 31% opaque; FromArgb(alpha, color) keeps the RGB and
        /// replaces the alpha.
        /// </summary>
        public static Color MenuDisabledText = Color.FromArgb(80, Color.FromArgb(121, 121, 121));
        public static Color MenuHover = Color.White;
    }

    public static class PanelPalette
    {
        public static Color PanelBackground = Color.White;
        public static Color PanelBorder = Color.FromArgb(121, 121, 121);
    }

    public static class InputPalette
    {
        public static Color TitleBlack = Color.Black;
        public static Color TitleWhite = Color.White;
        public static Color AlertYellow = Color.FromArgb(213, 227, 24);
        public static Color InputFill = Color.FromArgb(231, 241, 243);
        public static Color InputHover = Color.FromArgb(231, 241, 243);
        public static Color InputPressed = Color.FromArgb(231, 241, 243);
        public static Color InputAccent = Color.FromArgb(22, 190, 170);
        public static Color InputWhite = Color.FromArgb(255, 255, 255);
    }
    public static class ScrollPalette
    {
        /// <summary>
        /// In ScrollBarControl, ScrollTrack colours the border pen, ScrollTrackAlt the track fill,
        /// and ScrollBorder the thumb.
        /// </summary>
        public static Color ScrollTrack = System.Drawing.Color.FromArgb(240, 240, 240);
        public static Color ScrollTrackAlt = System.Drawing.Color.FromArgb(240, 240, 240);
        public static Color ScrollBorder = System.Drawing.Color.FromArgb(205, 205, 205);
    }
}
/// <summary>
/// Carries two integers, read back in the order they were given to the constructor.
/// </summary>
public sealed class SelectionChangedEventArgs : EventArgs
{
    private int firstValue;
    private int secondValue;

    public SelectionChangedEventArgs(int first, int second)
    {
        firstValue = first;
        secondValue = second;
    }
    public int GetFirstValue()
    {
        return firstValue;
    }
    public int GetSecondValue()
    {
        return secondValue;
    }
}
