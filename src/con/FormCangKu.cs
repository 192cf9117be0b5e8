/*
 * Warehouse archive screen: it plugs the ICangKu data layer into the search, create, update and
 * delete overrides of FormArchive, and declares the grid columns, search criteria and edit fields
 * under the same column keys.
 */
using System.Data;
using QuateVex.inter;
using QuateVex.AccessDal;

namespace con
{
    public class FormCangKu : FormArchive
    {
        private ICangKu ick = new CangKuAccDal();

        public FormCangKu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Searches by address or by person in charge for those two criteria; any other criterion,
        /// including 名称, falls through to a name search.
        /// </summary>
        protected override DataTable Find(string criterion, string text)
        {
            if (criterion == "地址")
                return ick.getCkByAddr(text);
            if (criterion == "负责人")
                return ick.getCkByFzr(text);
            return ick.getCkByName(text);
        }

        protected override bool Create()
        {
            string bh = ick.getBh();
            // A getBh result of "return_error" ends creation before addCk runs, because && stops
            // at the first false.
            return bh != "return_error" && ick.addCk(bh, V("name"), V("addr"), V("fzr"), V("tel"), V("fax"), V("des"));
        }

        protected override bool Change(string bh)
        {
            return ick.updateCk(V("name"), V("addr"), V("fzr"), V("tel"), V("fax"), V("des"), bh);
        }

        protected override bool Delete(string bh)
        {
            return ick.delCk(bh);
        }

        private void InitializeComponent()
        {
            this.Name = "FormCangKu";
            this.Text = "仓库档案";
            Criteria("名称", "地址", "负责人");
            AddColumn("bh", "编号");
            AddColumn("name", "名称", 140);
            AddColumn("addr", "地址", 180);
            AddColumn("fzr", "负责人");
            AddColumn("tel", "电话");
            AddColumn("fax", "传真");
            AddColumn("des", "备注", 140);
            AddText("name", "名称");
            AddText("addr", "地址");
            AddText("fzr", "负责人");
            AddText("tel", "电话");
            AddText("fax", "传真");
            AddText("des", "备注");
        }
    }
}
