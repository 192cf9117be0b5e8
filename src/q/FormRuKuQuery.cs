using System.Windows.Forms;

namespace QuateVex.q
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormRuKuQuery : Form
    {
        public FormRuKuQuery()
        {
            this.Name = "FormRuKuQuery";
            this.Text = "查询（入库单）";
        }
    }
}
