using System.Windows.Forms;

namespace QuateVex.ZhangKuan
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormYingShouKuan : Form
    {
        public FormYingShouKuan()
        {
            this.Name = "FormYingShouKuan";
            this.Text = "应收款";
        }
    }
}
