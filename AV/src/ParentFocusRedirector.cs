using System;
using System.Windows.Forms;

/// <summary>
/// Never keeps focus: it hands focus to its parent, and TabStop is off so tabbing skips it.
/// </summary>
internal sealed class ParentFocusRedirector : ControlBase
{
    public ParentFocusRedirector()
    {
        TabStop = false;
        GotFocus += new EventHandler(HandleGotFocus);
    }

    public void HandleGotFocus(object sender, EventArgs e)
    {
        // Throws if the control gains focus while it has no parent.
        Parent.Focus();
    }

    /// <summary>
    /// These setters assign only when the value differs, so repeated calls with the same value do
    /// nothing.
    /// </summary>
    public void SetTop(int value)
    {
        if (Top != value)
            Top = value;
    }

    public void SetLeft(int value)
    {
        if (value != Left)
            Left = value;
    }

    /// <summary>
    /// A hidden control reports zero size, so it takes no space in layout.
    /// </summary>
    public int GetVisibleWidth()
    {
        if (!Visible)
            return 0;
        return Width;
    }

    public void SetWidth(int value)
    {
        if (Width != value)
            Width = value;
    }

    public int GetVisibleHeight()
    {
        if (!Visible)
            return 0;
        return Height;
    }

    public void SetHeight(int value)
    {
        if (Height != value)
            Height = value;
    }

    public void SetVisible(bool value)
    {
        if (Visible != value)
            Visible = value;
    }

    public void SetFirstCoordinate(int value)
    {
        if (GetFirstValue() != value)
            SetFirstValue(value);
    }

    public void SetSecondCoordinate(int value)
    {
        if (GetSecondValue() != value)
            SetSecondValue(value);
    }

    public void SetThirdCoordinate(int value)
    {
        if (GetThirdValue() != value)
            SetThirdValue(value);
    }
}
