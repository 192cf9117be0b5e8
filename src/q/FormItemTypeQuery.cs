using System.Windows.Forms;

namespace QuateVex.q
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormItemTypeQuery : Form
    {
        public FormItemTypeQuery()
        {
            this.Name = "FormItemTypeQuery";
            this.Text = "商品和服务类型";
        }
    }
}
