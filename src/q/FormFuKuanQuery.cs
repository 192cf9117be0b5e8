using System.Windows.Forms;

namespace QuateVex.q
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormFuKuanQuery : Form
    {
        public FormFuKuanQuery()
        {
            this.Name = "FormFuKuanQuery";
            this.Text = "付款单";
        }
    }
}
