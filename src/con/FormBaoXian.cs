/*
 * Insurance company archive: searches companies by name, then adds, updates or deletes one through
 * IBaoXian using nine text fields.
 */
using System.Data;
using QuateVex.inter;
using QuateVex.AccessDal;

namespace con
{
    public class FormBaoXian : FormArchive
    {
        private IBaoXian ib = new BaoXianAccDal();

        public FormBaoXian()
        {
            InitializeComponent();
        }

        protected override string Check()
        {
            // Corp replaces the default Name rule, since this form has no Name field.
            return V("Corp") == "" ? "公司名称不能为空!" : null;
        }

        protected override DataTable Find(string criterion, string text)
        {
            // Only the search text is used; the one criterion offered is 公司名称.
            return ib.getBaoXianRecByCorp(text);
        }

        protected override bool Create()
        {
            // A "return_error" number from getBh stops the add and reports failure.
            string bh = ib.getBh();
            return bh != "return_error" && ib.addBaoXianRec(bh, V("Corp"), V("CorpTel"), V("Lxr"), V("Tel"), V("Bank"), V("Acc"), V("Addr"), V("PostCode"), V("Des"));
        }

        protected override bool Change(string bh)
        {
            return ib.updateBaoXianRec(V("Corp"), V("CorpTel"), V("Lxr"), V("Tel"), V("Bank"), V("Acc"), V("Addr"), V("Des"), V("PostCode"), bh);
        }

        protected override bool Delete(string bh)
        {
            return ib.deleteBaoXianRec(bh);
        }

        private void InitializeComponent()
        {
            this.Name = "FormBaoXian";
            this.Text = "保险公司信息档案";
            Criteria("公司名称");
            AddColumn("bh", "编号");
            AddColumn("Corp", "公司名称", 150);
            AddColumn("CorpTel", "公司电话");
            AddColumn("Lxr", "联系人", 80);
            AddColumn("Tel", "联系电话");
            AddColumn("Bank", "开户银行");
            AddColumn("Acc", "账号");
            AddColumn("Addr", "地址", 150);
            AddColumn("PostCode", "邮编", 70);
            AddColumn("Des", "备注");
            AddText("Corp", "公司名称");
            AddText("CorpTel", "公司电话");
            AddText("Lxr", "联系人");
            AddText("Tel", "联系电话");
            AddText("Bank", "开户银行");
            AddText("Acc", "账号");
            AddText("Addr", "地址");
            AddText("PostCode", "邮编");
            AddText("Des", "备注");
        }
    }
}
