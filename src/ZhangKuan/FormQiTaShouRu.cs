using System.Windows.Forms;

namespace QuateVex.ZhangKuan
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormQiTaShouRu : Form
    {
        public FormQiTaShouRu()
        {
            this.Name = "FormQiTaShouRu";
            this.Text = "其他收入";
        }
    }
}
