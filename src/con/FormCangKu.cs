using System.Windows.Forms;

namespace con
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormCangKu : Form
    {
        public FormCangKu()
        {
            this.Name = "FormCangKu";
            this.Text = "仓库档案";
        }
    }
}
