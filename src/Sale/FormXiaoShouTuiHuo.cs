using System.Windows.Forms;

namespace QuateVex.Sale
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormXiaoShouTuiHuo : Form
    {
        public FormXiaoShouTuiHuo()
        {
            this.Name = "FormXiaoShouTuiHuo";
            this.Text = "销售退货单";
        }
    }
}
