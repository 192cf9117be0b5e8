using System.Windows.Forms;

namespace QuateVex.q
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormShouKuanQuery : Form
    {
        public FormShouKuanQuery()
        {
            this.Name = "FormShouKuanQuery";
            this.Text = "收款单";
        }
    }
}
