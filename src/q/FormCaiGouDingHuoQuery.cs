using System.Windows.Forms;

namespace QuateVex.q
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormCaiGouDingHuoQuery : Form
    {
        public FormCaiGouDingHuoQuery()
        {
            this.Name = "FormCaiGouDingHuoQuery";
            this.Text = "查询（采购订货单）";
        }
    }
}
