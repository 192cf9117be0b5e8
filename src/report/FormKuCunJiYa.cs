using System.Windows.Forms;

namespace QuateVex.report
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormKuCunJiYa : Form
    {
        public FormKuCunJiYa()
        {
            this.Name = "FormKuCunJiYa";
            this.Text = "库存积压报表";
        }
    }
}
