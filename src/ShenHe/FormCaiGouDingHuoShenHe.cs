using System.Windows.Forms;

namespace QuateVex.ShenHe
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormCaiGouDingHuoShenHe : Form
    {
        public FormCaiGouDingHuoShenHe()
        {
            this.Name = "FormCaiGouDingHuoShenHe";
            this.Text = "审核（采购订货单）";
        }
    }
}
