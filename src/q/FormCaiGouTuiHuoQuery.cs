using System.Windows.Forms;

namespace QuateVex.q
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormCaiGouTuiHuoQuery : Form
    {
        public FormCaiGouTuiHuoQuery()
        {
            this.Name = "FormCaiGouTuiHuoQuery";
            this.Text = "查询（采购退货单）";
        }
    }
}
