using System.Windows.Forms;

namespace con
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormSupplierList : Form
    {
        public FormSupplierList()
        {
            this.Name = "FormSupplierList";
            this.Text = "供应商档案";
        }
    }
}
