using System.Windows.Forms;

namespace con
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormAccount : Form
    {
        public FormAccount()
        {
            this.Name = "FormAccount";
            this.Text = "现金账户档案";
        }
    }
}
