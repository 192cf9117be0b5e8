using System.Windows.Forms;

namespace QuateVex.report
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormMeiRiSalePaiHang : Form
    {
        public FormMeiRiSalePaiHang()
        {
            this.Name = "FormMeiRiSalePaiHang";
            this.Text = "每日销售排行";
        }
    }
}
