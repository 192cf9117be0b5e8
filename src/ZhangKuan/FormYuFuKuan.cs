using System.Windows.Forms;

namespace QuateVex.ZhangKuan
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormYuFuKuan : Form
    {
        public FormYuFuKuan()
        {
            this.Name = "FormYuFuKuan";
            this.Text = "预付款";
        }
    }
}
