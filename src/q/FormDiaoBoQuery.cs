using System.Windows.Forms;

namespace QuateVex.q
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormDiaoBoQuery : Form
    {
        public FormDiaoBoQuery()
        {
            this.Name = "FormDiaoBoQuery";
            this.Text = "查询（调拨单）";
        }
    }
}
