using System.Windows.Forms;

namespace QuateVex.cun
{
    // Placeholder: the issue that names this screen replaces it.
    public class FDiaoBo : Form
    {
        public FDiaoBo()
        {
            this.Name = "FDiaoBo";
            this.Text = "调拨单";
        }
    }
}
