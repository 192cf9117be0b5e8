using System.Windows.Forms;

namespace con
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormCarPinPai : Form
    {
        public FormCarPinPai()
        {
            this.Name = "FormCarPinPai";
            this.Text = "车品牌档案";
        }
    }
}
