using System.Windows.Forms;

namespace QuateVex.ShenHe
{
    // Placeholder: the issue that names this screen replaces it.
    public class FormZengSongRuKuShenHe : Form
    {
        public FormZengSongRuKuShenHe()
        {
            this.Name = "FormZengSongRuKuShenHe";
            this.Text = "审核（赠送入库单）";
        }
    }
}
