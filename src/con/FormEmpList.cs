using System.Windows.Forms;

namespace con
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormEmpList : Form
    {
        public FormEmpList()
        {
            this.Name = "FormEmpList";
            this.Text = "员工档案";
        }
    }
}
