using System.Windows.Forms;

namespace QuateVex.q
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormSaleTuiHuoQuery : Form
    {
        public FormSaleTuiHuoQuery()
        {
            this.Name = "FormSaleTuiHuoQuery";
            this.Text = "查询（销售退货单）";
        }
    }
}
