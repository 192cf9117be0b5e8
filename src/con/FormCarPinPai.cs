/*
 * Car brand list over FormArchive: every brand is shown, the search box and criterion list are
 * hidden, and the search button is relabelled as refresh.
 */
using System.Data;
using QuateVex.inter;
using QuateVex.AccessDal;

namespace con
{
    public class FormCarPinPai : FormArchive
    {
        private ICarPinPai ip = new CarPinPaiAccDal();

        public FormCarPinPai()
        {
            InitializeComponent();
        }

        protected override void OnRecord(DataRow row)
        {
            // button3 stays enabled only while no row is selected; Change below returns false
            // without calling the data layer.
            button3.Enabled = row == null;
        }

        protected override DataTable Find(string criterion, string text)
        {
            return ip.getCarPinPai();
        }

        protected override bool Create()
        {
            string bh = ip.getBh();
            return bh != "return_error" && ip.addCarPinPai(bh, V("Name"), V("des"));
        }

        protected override bool Change(string bh)
        {
            return false;
        }

        protected override bool Delete(string bh)
        {
            return ip.deleteCarPinPai(bh);
        }

        private void InitializeComponent()
        {
            this.Name = "FormCarPinPai";
            this.Text = "车品牌档案";
            this.comboBox1.Visible = false;
            this.textBox1.Visible = false;
            this.button1.Text = "刷新";
            AddColumn("bh", "编号");
            AddColumn("Name", "品牌名称", 160);
            AddColumn("des", "备注", 240);
            AddText("Name", "品牌名称");
            AddText("des", "备注");
        }
    }
}
