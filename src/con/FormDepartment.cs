using System.Windows.Forms;

namespace con
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormDepartment : Form
    {
        public FormDepartment()
        {
            this.Name = "FormDepartment";
            this.Text = "部门档案";
        }
    }
}
