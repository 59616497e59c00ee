using System.Windows.Forms;

/// <summary>
/// Base of the focus-forwarding controls: a Control that holds three more integer values
/// beside its bounds, each read and written through its own pair of methods.
/// </summary>
internal class ControlBase : Control
{
    private int first;
    private int second;
    private int third;

    public int GetSecondValue()
    {
        return second;
    }

    public void SetSecondValue(int value)
    {
        second = value;
    }

    public int GetFirstValue()
    {
        return first;
    }

    public void SetFirstValue(int value)
    {
        first = value;
    }

    public int GetThirdValue()
    {
        return third;
    }

    public void SetThirdValue(int value)
    {
        third = value;
    }
}
