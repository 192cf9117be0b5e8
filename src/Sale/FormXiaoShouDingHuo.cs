using System.Windows.Forms;

namespace QuateVex.Sale
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormXiaoShouDingHuo : Form
    {
        public FormXiaoShouDingHuo()
        {
            this.Name = "FormXiaoShouDingHuo";
            this.Text = "销售订货单";
        }
    }
}
