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

    public int btx()
    {
        return second;
    }

    public void bty(int value)
    {
        second = value;
    }

    public int btz()
    {
        return first;
    }

    public void bua(int value)
    {
        first = value;
    }

    public int bud()
    {
        return third;
    }

    public void bue(int value)
    {
        third = value;
    }
}
