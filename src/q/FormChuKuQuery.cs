using System.Windows.Forms;

namespace QuateVex.q
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormChuKuQuery : Form
    {
        public FormChuKuQuery()
        {
            this.Name = "FormChuKuQuery";
            this.Text = "查询（出库单）";
        }
    }
}
