using System.Windows.Forms;

namespace QuateVex.ZhangKuan
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormYuShouKuan : Form
    {
        public FormYuShouKuan()
        {
            this.Name = "FormYuShouKuan";
            this.Text = "预收款";
        }
    }
}
