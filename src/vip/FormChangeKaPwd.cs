using System.Windows.Forms;

namespace QuateVex.vip
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormChangeKaPwd : Form
    {
        public FormChangeKaPwd()
        {
            this.Name = "FormChangeKaPwd";
            this.Text = "修改卡密码";
        }
    }
}
