using System.Windows.Forms;

namespace con
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormCar : Form
    {
        public FormCar()
        {
            this.Name = "FormCar";
            this.Text = "车辆档案";
        }
    }
}
