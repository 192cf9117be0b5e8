using System.Windows.Forms;

namespace QuateVex.ZhangKuan
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormQiTaZhiChu : Form
    {
        public FormQiTaZhiChu()
        {
            this.Name = "FormQiTaZhiChu";
            this.Text = "其他开支";
        }
    }
}
