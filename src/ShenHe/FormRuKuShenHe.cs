using System.Windows.Forms;

namespace QuateVex.ShenHe
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormRuKuShenHe : Form
    {
        public FormRuKuShenHe()
        {
            this.Name = "FormRuKuShenHe";
            this.Text = "审核（入库单）";
        }
    }
}
