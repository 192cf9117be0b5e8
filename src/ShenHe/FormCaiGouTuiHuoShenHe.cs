using System.Windows.Forms;

namespace QuateVex.ShenHe
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormCaiGouTuiHuoShenHe : Form
    {
        public FormCaiGouTuiHuoShenHe()
        {
            this.Name = "FormCaiGouTuiHuoShenHe";
            this.Text = "审核（采购退货单）";
        }
    }
}
