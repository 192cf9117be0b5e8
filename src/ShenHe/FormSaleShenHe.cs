using System.Windows.Forms;

namespace QuateVex.ShenHe
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormSaleShenHe : Form
    {
        public FormSaleShenHe()
        {
            this.Name = "FormSaleShenHe";
            this.Text = "审核（销售单）";
        }
    }
}
