/*
 * A table layout panel that paints itself double-buffered, redraws whenever it is resized, and can
 * take focus and mouse input.
 */
using System.Runtime.Versioning;
using System.Windows.Forms;

public sealed class GridLayoutPanel : TableLayoutPanel
{
	public GridLayoutPanel()
	{
		base.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserMouse | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
	}
}
