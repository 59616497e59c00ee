using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Shared colour table for the forms. The fields are public static and not readonly, so an
/// assignment anywhere changes the colour for every later reader.
/// </summary>
public static class Palette {
  public static Color Background = Color.White;

  public static Color Accent = Color.FromArgb(22, 190, 170);
  public static Color AccentHover = Color.FromArgb(22, 190, 170);
  public static Color Surface = Color.White;

  /// <summary>
  /// Dark grey used for dividers. It differs from the white of most other surfaces here.
  /// </summary>
  public static Color Divider = Color.FromArgb(54, 59, 64);
  public static Color Highlight = Color.FromArgb(22, 190, 170);


  public static Color Foreground = Color.Black;

  public static Color Canvas = Color.White;
  public static Color Panel = Color.White;


  public static Color Selection = Color.FromArgb(22, 190, 170);
  public static Color Tile = Color.White;

  public static Color Warning = Color.FromArgb(255, 206, 43);
  public static Color Notice = Color.White;
  public static Color HeaderBack = Color.White;
  public static Color FooterBack = Color.White;


  public static Color Link = Color.FromArgb(22, 190, 170);
  public static Color Frame = Color.White;

  public static class ButtonColors {
    public static Color ButtonBack = Color.White;
    public static Color ButtonText = Color.White;
    /// <summary>
    /// Grey 121,121,121 at alpha 80 out of 255, so the border blends with what lies behind it
    /// rather than drawing solid grey.
    /// </summary>
    public static Color ButtonBorder = Color.FromArgb(
            /*A*/80,
            Color.FromArgb(/*r*/121, /*g*/121, /*b*/121));
    public static Color ButtonHover = Color.White;
  }

  public static class PanelColors {
    public static Color PanelBack = Color.FromArgb(240, 240, 240);
    public static Color PanelFill = Color.FromArgb(240, 240, 240);
    public static Color PanelBorder = Color.FromArgb(205, 205, 205);
  }

  public static class LabelColors {
    public static Color LabelBack = Color.White;
    public static Color LabelMuted = Color.FromArgb(121, 121, 121);
  }

  public static class GridColors {
    public static Color GridText = Color.Black;
    public static Color GridBack = Color.White;
    public static Color GridAccent = Color.FromArgb(213, 227, 24);
    public static Color GridRow = Color.FromArgb(231, 241, 243);
    public static Color GridRowAlt = Color.FromArgb(231, 241, 243);
    public static Color GridHeader = Color.FromArgb(231, 241, 243);
    public static Color GridSelect = Color.FromArgb(22, 190, 170);
    public static Color GridLine = Color.FromArgb(255, 255, 255);
  }
}
