using System.Windows.Forms;

namespace QuateVex.vip
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormKaType : Form
    {
        public FormKaType()
        {
            this.Name = "FormKaType";
            this.Text = "会员卡类型管理";
        }
    }
}
