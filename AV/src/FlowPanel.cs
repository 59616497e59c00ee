using System.Windows.Forms;

/// <summary>
/// Flow layout panel painted through an off-screen buffer, like GridLayoutPanel, so the icon and
/// label rows it holds do not flicker.
/// </summary>
public sealed class FlowPanel : FlowLayoutPanel
{
    public FlowPanel()
    {
        base.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
    }
}
