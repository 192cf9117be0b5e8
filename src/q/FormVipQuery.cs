using System.Windows.Forms;

namespace QuateVex.q
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormVipQuery : Form
    {
        public FormVipQuery()
        {
            this.Name = "FormVipQuery";
            this.Text = "会员管理";
        }
    }
}
