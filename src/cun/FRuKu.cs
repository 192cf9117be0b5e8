using System.Windows.Forms;

namespace QuateVex.cun
{
    // Placeholder: the issue that names this screen replaces it.
    public class FRuKu : Form
    {
        public FRuKu()
        {
            this.Name = "FRuKu";
            this.Text = "入库单";
        }
    }
}
