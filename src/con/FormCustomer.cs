/*
 * Customer archive screen over FormArchive, backed by the ICustomer data layer; searches go by
 * name whatever criterion is chosen. Besides the editable fields it shows a read-only member card
 * number, looked up separately for the selected customer.
 */
using System.Data;
using QuateVex.inter;
using QuateVex.AccessDal;

namespace con
{
    public class FormCustomer : FormArchive
    {
        private ICustomer icus = new CustomerAccDal();

        public FormCustomer()
        {
            InitializeComponent();
        }

        protected override DataTable Find(string criterion, string text)
        {
            return icus.getCustomerByName(text);
        }

        protected override void OnRecord(DataRow row)
        {
            // Fills the read-only kno box added last in InitializeComponent with the card number
            // looked up by the row's bh, or empties it when no row is selected. Find with true
            // also searches nested controls.
            Controls.Find("kno", true)[0].Text = row == null ? "" : icus.getKNoByCusBh(row["bh"].ToString());
        }

        protected override bool Create()
        {
            string bh = icus.getBh();
            return bh != "return_error" && icus.createCustomer(bh, V("Name"), V("CType"), V("Sq"), V("Addr"), V("Lxr"), V("Tel"), V("VType"), V("Mob"), V("Fax"), V("Sex"),
                V("Bank1"), V("Acc1"), "", "", "", "", V("Fzr"), V("PostCode"), V("Email"), "", V("VBh"), D("VDate"), V("Des"));
        }

        protected override bool Change(string bh)
        {
            return icus.updateCustomer(V("Name"), V("CType"), V("Sq"), V("Addr"), V("Lxr"), V("Tel"), V("VType"), V("Mob"), V("Fax"), V("Sex"),
                V("Bank1"), V("Acc1"), "", "", "", "", V("Fzr"), V("PostCode"), V("Email"), "", V("VBh"), D("VDate"), V("Des"), bh);
        }

        protected override bool Delete(string bh)
        {
            return icus.deleteCustomer(bh);
        }

        private void InitializeComponent()
        {
            this.Name = "FormCustomer";
            this.Text = "客户档案";
            Criteria("名称");
            AddColumn("bh", "编号");
            AddColumn("Name", "名称", 150);
            AddColumn("CType", "客户类型");
            AddColumn("Lxr", "联系人");
            AddColumn("Tel", "电话");
            AddColumn("Mob", "手机");
            AddColumn("Addr", "地址", 160);
            AddText("Name", "名称");
            AddCombo("CType", "客户类型", "个人", "单位");
            AddCombo("Sex", "性别", "男", "女");
            AddText("Lxr", "联系人");
            AddText("Tel", "电话");
            AddText("Mob", "手机");
            AddText("Fax", "传真");
            AddText("Email", "邮箱");
            AddText("Sq", "地区");
            AddText("Addr", "地址");
            AddText("PostCode", "邮编");
            AddText("Fzr", "负责人");
            AddText("Bank1", "开户银行");
            AddText("Acc1", "银行账号");
            AddText("VType", "会员类型");
            AddText("VBh", "会员编号");
            AddDate("VDate", "入会日期");
            AddText("Des", "备注");
            AddText("kno", "会员卡号").ReadOnly = true;
        }
    }
}
