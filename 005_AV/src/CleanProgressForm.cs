using System.Windows.Forms;

public sealed class CleanProgressForm : Form
{
    private readonly ScanResultsView owner;

    public CleanProgressForm(ScanResultsView owner)
    {
        this.owner = owner;
    }
}
