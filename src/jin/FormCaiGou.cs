using System.Windows.Forms;

namespace QuateVex.jin
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormCaiGou : Form
    {
        public FormCaiGou()
        {
            this.Name = "FormCaiGou";
            this.Text = "采购单";
        }
    }
}
