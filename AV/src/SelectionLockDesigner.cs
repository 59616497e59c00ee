using System.Windows.Forms.Design;

/// <summary>
/// Designer of ScrollBarControl: the bar can be moved and stretched up or down in the designer,
/// its width stays fixed.
/// </summary>
internal sealed class SelectionLockDesigner : ControlDesigner
{
    public override SelectionRules SelectionRules
    {
        get
        {
            return SelectionRules.Visible | SelectionRules.Moveable | SelectionRules.TopSizeable | SelectionRules.BottomSizeable;
        }
    }
}
