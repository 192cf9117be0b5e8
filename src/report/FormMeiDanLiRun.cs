using System.Windows.Forms;

namespace QuateVex.report
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormMeiDanLiRun : Form
    {
        public FormMeiDanLiRun()
        {
            this.Name = "FormMeiDanLiRun";
            this.Text = "每单销售利润报表";
        }
    }
}
