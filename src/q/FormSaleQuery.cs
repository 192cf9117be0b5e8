using System.Windows.Forms;

namespace QuateVex.q
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormSaleQuery : Form
    {
        public FormSaleQuery()
        {
            this.Name = "FormSaleQuery";
            this.Text = "查询（销售单）";
        }
    }
}
