using System.Windows.Forms;

namespace QuateVex.vip
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormChongZhi : Form
    {
        public FormChongZhi()
        {
            this.Name = "FormChongZhi";
            this.Text = "会员卡充值";
        }
    }
}
