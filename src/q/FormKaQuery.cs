using System.Windows.Forms;

namespace QuateVex.q
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormKaQuery : Form
    {
        public FormKaQuery()
        {
            this.Name = "FormKaQuery";
            this.Text = "会员卡管理";
        }
    }
}
