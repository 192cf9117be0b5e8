using System.Windows.Forms;

namespace QuateVex.ZhangKuan
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormYingFuKuan : Form
    {
        public FormYingFuKuan()
        {
            this.Name = "FormYingFuKuan";
            this.Text = "应付款";
        }
    }
}
