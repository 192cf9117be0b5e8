using System.Windows.Forms;

namespace con
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormItem : Form
    {
        public FormItem()
        {
            this.Name = "FormItem";
            this.Text = "商品档案";
        }
    }
}
