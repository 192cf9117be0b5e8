using System.Windows.Forms;

namespace con
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormCustomer : Form
    {
        public FormCustomer()
        {
            this.Name = "FormCustomer";
            this.Text = "客户档案";
        }
    }
}
