using System.Windows.Forms;

namespace QuateVex.ZhangKuan
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormShouKuan : Form
    {
        public FormShouKuan()
        {
            this.Name = "FormShouKuan";
            this.Text = "收款单";
        }
    }
}
