using System.Windows.Forms;

namespace QuateVex.q
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormZengSongRuKuQuery : Form
    {
        public FormZengSongRuKuQuery()
        {
            this.Name = "FormZengSongRuKuQuery";
            this.Text = "查询（赠送入库单）";
        }
    }
}
