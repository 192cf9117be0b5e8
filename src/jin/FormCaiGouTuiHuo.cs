using System.Windows.Forms;

namespace QuateVex.jin
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormCaiGouTuiHuo : Form
    {
        public FormCaiGouTuiHuo()
        {
            this.Name = "FormCaiGouTuiHuo";
            this.Text = "采购退货单";
        }
    }
}
