/*
 * Supplier archive screen over FormArchive, backed by the ISupplier data layer; searches go by
 * name whatever criterion is chosen.
 */
using System.Data;
using QuateVex.inter;
using QuateVex.AccessDal;

namespace con
{
    public class FormSupplierList : FormArchive
    {
        private ISupplier isup = new SupplierAccDal();

        public FormSupplierList()
        {
            InitializeComponent();
        }

        protected override DataTable Find(string criterion, string text)
        {
            return isup.getSupplierByName(text);
        }

        protected override bool Create()
        {
            // A getBh result of "return_error" ends creation before createSupplier runs.
            string bh = isup.getBh();
            // Create and Change pass the same fields in the same order, with empty strings and
            // zeros at the positions this screen has no field for; Change adds bh last as the key
            // of the row to update.
            return bh != "return_error" && isup.createSupplier(bh, V("Name"), "", "", V("Tel"), V("Fax"), V("Contact"), V("Mobile"), V("Address"), V("YeWuYuan"), V("FpType"), V("Email"),
                V("PostCode"), V("Bank"), V("Account"), V("Tax"), V("PayType"), N("PayZhouQi"), V("PayDay"), N("Xyed"), 0, 0, 0, V("state"), V("Des"));
        }

        protected override bool Change(string bh)
        {
            return isup.updateSupplier(V("Name"), "", "", V("Tel"), V("Fax"), V("Contact"), V("Mobile"), V("Address"), V("YeWuYuan"), V("FpType"), V("Email"),
                V("PostCode"), V("Bank"), V("Account"), V("Tax"), V("PayType"), N("PayZhouQi"), V("PayDay"), N("Xyed"), 0, 0, 0, V("state"), V("Des"), bh);
        }

        protected override bool Delete(string bh)
        {
            return isup.deleteSupplier(bh);
        }

        private void InitializeComponent()
        {
            this.Name = "FormSupplierList";
            this.Text = "供应商档案";
            Criteria("名称");
            AddColumn("bh", "编号");
            AddColumn("Name", "名称", 150);
            AddColumn("Contact", "联系人");
            AddColumn("Tel", "电话");
            AddColumn("Mobile", "手机");
            AddColumn("Address", "地址", 160);
            AddColumn("YeWuYuan", "业务员");
            AddColumn("state", "状态", 60);
            AddText("Name", "名称");
            AddText("Contact", "联系人");
            AddText("Tel", "电话");
            AddText("Mobile", "手机");
            AddText("Fax", "传真");
            AddText("Email", "邮箱");
            AddText("Address", "地址");
            AddText("PostCode", "邮编");
            AddText("YeWuYuan", "业务员");
            AddText("Bank", "开户银行");
            AddText("Account", "银行账号");
            AddText("Tax", "税号");
            AddCombo("FpType", "发票类型", "普通发票", "增值税发票", "不开发票");
            AddCombo("PayType", "结算方式", "现金", "转账", "支票");
            AddNum("PayZhouQi", "付款周期");
            AddText("PayDay", "付款日");
            AddNum("Xyed", "信用额度");
            AddCombo("state", "状态", "正常", "停用");
            AddText("Des", "备注");
        }
    }
}
