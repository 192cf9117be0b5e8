using System.Windows.Forms;

namespace QuateVex.ShenHe
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormSaleTuiHuoShenHe : Form
    {
        public FormSaleTuiHuoShenHe()
        {
            this.Name = "FormSaleTuiHuoShenHe";
            this.Text = "审核（销售退货单）";
        }
    }
}
