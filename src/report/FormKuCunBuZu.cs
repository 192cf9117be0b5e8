using System.Windows.Forms;

namespace QuateVex.report
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormKuCunBuZu : Form
    {
        public FormKuCunBuZu()
        {
            this.Name = "FormKuCunBuZu";
            this.Text = "库存不足报表";
        }
    }
}
