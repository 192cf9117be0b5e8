using System.Windows.Forms;

namespace system
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormUpdatePwd : Form
    {
        public FormUpdatePwd()
        {
            this.Name = "FormUpdatePwd";
            this.Text = "修改密码";
        }
    }
}
