using System.Windows.Forms;

namespace QuateVex.cun
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormKuCunChange : Form
    {
        public FormKuCunChange()
        {
            this.Name = "FormKuCunChange";
            this.Text = "库存调整";
        }
    }
}
