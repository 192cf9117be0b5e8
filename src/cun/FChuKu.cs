using System.Windows.Forms;

namespace QuateVex.cun
{
    // Placeholder: the issue that names this screen replaces it.
    public class FChuKu : Form
    {
        public FChuKu()
        {
            this.Name = "FChuKu";
            this.Text = "出库单";
        }
    }
}
