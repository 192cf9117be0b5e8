using System.Windows.Forms;

namespace QuateVex.ShenHe
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormChuKuShenHe : Form
    {
        public FormChuKuShenHe()
        {
            this.Name = "FormChuKuShenHe";
            this.Text = "审核（出库单）";
        }
    }
}
