using System.Windows.Forms;

namespace QuateVex.jin
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormCaiGouDingHuo : Form
    {
        public FormCaiGouDingHuo()
        {
            this.Name = "FormCaiGouDingHuo";
            this.Text = "采购订货单";
        }
    }
}
