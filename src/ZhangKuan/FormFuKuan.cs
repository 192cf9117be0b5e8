using System.Windows.Forms;

namespace QuateVex.ZhangKuan
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormFuKuan : Form
    {
        public FormFuKuan()
        {
            this.Name = "FormFuKuan";
            this.Text = "付款单";
        }
    }
}
