using System.Windows.Forms;

namespace QuateVex.q
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormSaleDingHuoQuery : Form
    {
        public FormSaleDingHuoQuery()
        {
            this.Name = "FormSaleDingHuoQuery";
            this.Text = "查询（销售订货单）";
        }
    }
}
