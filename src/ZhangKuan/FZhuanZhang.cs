using System.Windows.Forms;

namespace QuateVex.ZhangKuan
{
    // Placeholder: the issue that names this screen replaces it.
    public class FZhuanZhang : Form
    {
        public FZhuanZhang()
        {
            this.Name = "FZhuanZhang";
            this.Text = "转账记录";
        }
    }
}
