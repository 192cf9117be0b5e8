using System.Windows.Forms;

namespace QuateVex.q
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormCaiGouQuery : Form
    {
        public FormCaiGouQuery()
        {
            this.Name = "FormCaiGouQuery";
            this.Text = "查询（采购单）";
        }
    }
}
