using System.Windows.Forms;

namespace con
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormBaoXian : Form
    {
        public FormBaoXian()
        {
            this.Name = "FormBaoXian";
            this.Text = "保险公司信息档案";
        }
    }
}
