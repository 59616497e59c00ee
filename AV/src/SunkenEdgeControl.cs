/*
 * Draws a sunken 3D border, either around the whole client area or as a single edge strip on one
 * side. The side is stored by SetEdge and read in OnPaint. SetEdge does not invalidate the
 * control, so a new side appears only at the next repaint.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

internal sealed class SunkenEdgeControl : Control
{
    public enum EdgeSide
    {
        Left,
        Right,
        Top,
        Bottom,
        All
    }

    /// <summary>
    /// Created in InitializeComponent and released in Dispose; nothing is added to it here.
    /// </summary>
    private System.ComponentModel.Container components = null;
    private EdgeSide _dir;
    public SunkenEdgeControl()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
    }

    /// <summary>
    /// Left and Top draw an 8-pixel strip starting at the origin. Right and Bottom shift the strip
    /// to -6, so only its last 2 pixels fall inside the client area, and those pixels carry the
    /// strip's right or bottom sunken line. For example, Right spans x from -6 to 2.
    /// </summary>
    protected override void OnPaint(PaintEventArgs pe)
    {
        EdgeSide dir = GetEdge();
        if (dir == EdgeSide.All)
        {
            // All uses the lighter SunkenInner style over the full rectangle, while the single
            // sides use Sunken.
            System.Windows.Forms.ControlPaint.DrawBorder3D(pe.Graphics, this.ClientRectangle, System.Windows.Forms.Border3DStyle.SunkenInner);
        }
        else if (dir == EdgeSide.Left)
        {
            Rectangle rect = new Rectangle(0, 0, 8, ClientRectangle.Height);
            System.Windows.Forms.ControlPaint.DrawBorder3D(pe.Graphics, rect, System.Windows.Forms.Border3DStyle.Sunken);
        }
        else if (dir == EdgeSide.Right)
        {
            Rectangle rect = new Rectangle(-6, 0, 8, ClientRectangle.Height);
            System.Windows.Forms.ControlPaint.DrawBorder3D(pe.Graphics, rect, System.Windows.Forms.Border3DStyle.Sunken);
        }
        else if (dir == EdgeSide.Bottom)
        {
            Rectangle rect = new Rectangle(0, -6, ClientRectangle.Width, 8);
            System.Windows.Forms.ControlPaint.DrawBorder3D(pe.Graphics, rect, System.Windows.Forms.Border3DStyle.Sunken);
        }
        else if (dir == EdgeSide.Top)
        {
            Rectangle rect = new Rectangle(0, 0, ClientRectangle.Width, 8);
            System.Windows.Forms.ControlPaint.DrawBorder3D(pe.Graphics, rect, System.Windows.Forms.Border3DStyle.Sunken);
        }
        base.OnPaint(pe);
    }

    public EdgeSide GetEdge()
    {
        return _dir;
    }

    public void SetEdge(EdgeSide value)
    {
        _dir = value;
    }
}
