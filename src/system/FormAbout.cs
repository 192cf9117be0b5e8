using System.Windows.Forms;

namespace system
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormAbout : Form
    {
        public FormAbout()
        {
            this.Name = "FormAbout";
            this.Text = "使用手册";
        }
    }
}
