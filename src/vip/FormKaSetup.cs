using System.Windows.Forms;

namespace QuateVex.vip
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormKaSetup : Form
    {
        public FormKaSetup()
        {
            this.Name = "FormKaSetup";
            this.Text = "会员卡套餐设置";
        }
    }
}
