using System.Windows.Forms;

namespace QuateVex.Sale
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormSale : Form
    {
        public FormSale()
        {
            this.Name = "FormSale";
            this.Text = "销售单";
        }
    }
}
