using System.Windows.Forms;

namespace QuateVex.ShenHe
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormDiaoBoShenHe : Form
    {
        public FormDiaoBoShenHe()
        {
            this.Name = "FormDiaoBoShenHe";
            this.Text = "审核（调拨单）";
        }
    }
}
