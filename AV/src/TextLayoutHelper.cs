/*
 * Fits text into a pixel width using GDI+ measurement, and maps ContentAlignment values to
 * StringAlignment. WrapText calls MeasureText to return early when every line already fits.
 * Otherwise it measures each line on its own and cuts overlong lines to the longest prefix that
 * fits with a StringTable.aip marker appended.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;

internal sealed class TextLayoutHelper
{
    public static string WrapText(string text, int width, Graphics g, Font font)
    {
        string retText = string.Empty;
        SizeF sizeText = MeasureText(text, g, font);
        // The comparison is strict, so a widest line exactly equal to width still goes through the
        // per-line path.
        if (sizeText.Width < width)
            return text;

        // Every cut line ends with this marker, so if the marker alone overflows, no cut can fit.
        if ((int)g.MeasureString(StringTable.aip(679447211), font).Width > width)
            return string.Empty;

        StringReader sr = new StringReader(text);
        string currentLine;
        while ((currentLine = sr.ReadLine()) != null)
        {
            if (g.MeasureString(currentLine, font).Width < width)
                retText += currentLine + StringTable.aip(679447189);
            else
            {
                // Tries prefixes from the longest down to one character; if even one character
                // plus the marker overflows, the line is left out of the result.
                for (int i = currentLine.Length; i != 0; i--)
                {
                    string subString = currentLine.Substring(0, i) + StringTable.aip(679447211);
                    if (g.MeasureString(subString, font).Width < width)
                    {
                        retText += subString + StringTable.aip(679447189);
                        break;
                    }

                }
            }
        }
        // Removes only the last character of what was appended after the final line.
        if (retText.Length > 1)
            retText = retText.Remove(retText.Length - 1, 1);
        return retText;
    }

    public static SizeF MeasureText(string text, Graphics g, Font font)
    {
        // Empty text yields size (0,0) because ReadLine returns null at once.
        StringReader sr = new StringReader(text);

        SizeF retSize = new SizeF(0, 0);
        string currentLine;
        while ((currentLine = sr.ReadLine()) != null)
        {
            SizeF lineSize = g.MeasureString(currentLine, font);
            retSize.Height += lineSize.Height;
            if (retSize.Width < lineSize.Width)
                retSize.Width = lineSize.Width;
        }
        return retSize;
    }

    public static StringAlignment ToVerticalAlignment(ContentAlignment textAlignment)
    {
        // Values other than the nine named positions hit default and keep Near.
        StringAlignment alignment = StringAlignment.Near;
        // Maps the row: Top to Near, Middle to Center, Bottom to Far.
        switch (textAlignment)
        {
            case ContentAlignment.TopLeft:
            case ContentAlignment.TopCenter:
            case ContentAlignment.TopRight:
                alignment = StringAlignment.Near;
                break;
            case ContentAlignment.MiddleLeft:
            case ContentAlignment.MiddleCenter:
            case ContentAlignment.MiddleRight:
                alignment = StringAlignment.Center;
                break;
            case ContentAlignment.BottomLeft:
            case ContentAlignment.BottomCenter:
            case ContentAlignment.BottomRight:
                alignment = StringAlignment.Far;
                break;
            default:
                break;
        }

        return alignment;
    }

    public static StringAlignment ToHorizontalAlignment(ContentAlignment textAlignment)
    {
        StringAlignment alignment = StringAlignment.Near;
        // Maps the column: Left to Near, Center to Center, Right to Far.
        switch (textAlignment)
        {
            case ContentAlignment.TopLeft:
            case ContentAlignment.MiddleLeft:
            case ContentAlignment.BottomLeft:
                alignment = StringAlignment.Near;
                break;
            case ContentAlignment.TopCenter:
            case ContentAlignment.MiddleCenter:
            case ContentAlignment.BottomCenter:
                alignment = StringAlignment.Center;
                break;
            case ContentAlignment.TopRight:
            case ContentAlignment.MiddleRight:
            case ContentAlignment.BottomRight:
                alignment = StringAlignment.Far;
                break;
            default:
                break;
        }

        return alignment;
    }
}
