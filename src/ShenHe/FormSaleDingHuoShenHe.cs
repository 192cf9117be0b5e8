using System.Windows.Forms;

namespace QuateVex.ShenHe
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormSaleDingHuoShenHe : Form
    {
        public FormSaleDingHuoShenHe()
        {
            this.Name = "FormSaleDingHuoShenHe";
            this.Text = "审核（销售订货单）";
        }
    }
}
