using System.Windows.Forms;

namespace AV
{
    public sealed class popSettings : Form
    {
        public popSettings(Control ownerPanel, BaseForm mainForm)
        {
        }

        public void epo(bool value)
        {
        }
    }
}
