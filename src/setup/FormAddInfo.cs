using System.Windows.Forms;

namespace QuateVex.setup
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormAddInfo : Form
    {
        public FormAddInfo()
        {
            this.Name = "FormAddInfo";
            this.Text = "公司信息设置";
        }
    }
}
