/*
 * Clips the image button to an ellipse that is recomputed on every resize, so drawing and mouse
 * hits happen only inside that oval.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public sealed class RoundImageButton : TextImageButton
{
    public RoundImageButton()
    {
    }

    protected override void OnResize(System.EventArgs e)
    {
        GraphicsPath gp = new GraphicsPath();
        gp.AddEllipse(new Rectangle(-10, -5, this.ClientSize.Width + 15, this.ClientSize.Height + 5));
        this.Region = new Region(gp);
        base.OnResize(e);
    }
}
