using System.Windows.Forms;

namespace QuateVex.report
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormKuCun : Form
    {
        public FormKuCun()
        {
            this.Name = "FormKuCun";
            this.Text = "库存查询";
        }
    }
}
