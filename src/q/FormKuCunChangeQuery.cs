using System.Windows.Forms;

namespace QuateVex.q
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormKuCunChangeQuery : Form
    {
        public FormKuCunChangeQuery()
        {
            this.Name = "FormKuCunChangeQuery";
            this.Text = "查询（库存调整）";
        }
    }
}
