/*
 * Item archive screen over FormArchive, backed by the item data layer, with type, supplier and
 * department pick lists. Searching by 编码 or by name calls the data layer directly, while searching
 * by 类型 collects the items of every type whose name matches.
 */
using System.Data;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;

namespace con
{
    public class FormItem : FormArchive
    {
        private IItem ii = new ItemAccDal();
        /// <summary>
        /// Department combo kept so that its displayed name can be passed alongside DepartBh on
        /// create and update.
        /// </summary>
        private ComboBox dep;

        public FormItem()
        {
            InitializeComponent();
        }

        protected override DataTable Find(string criterion, string text)
        {
            if (criterion == "编码")
                return ii.getItemByBm(text);
            if (criterion != "类型")
                return ii.getItemByName(text);
            // getItemByBh with an empty key gives the table the matches are merged into, and each
            // type found by name adds its items. For example, two matching types add both item
            // lists. A null from either of the first two queries returns null.
            DataTable dt = ii.getItemByBh("");
            DataTable types = ii.getItemTypeByName(text);
            if (dt == null || types == null)
                return null;
            foreach (DataRow r in types.Rows)
            {
                DataTable items = ii.getItemByItemTypeBh(r["bh"].ToString());
                if (items != null)
                    dt.Merge(items);
            }
            return dt;
        }

        protected override bool Create()
        {
            string bh = ii.getBhItem();
            return bh != "return_error" && ii.createItem(bh, V("ItemTypeBh"), V("Bm"), V("tm"), V("Name"), V("SupBh"), V("Unit"), N("Price"), N("Price2"), N("MemberPrice"),
                N("VipPrice"), 0, 0, V("Pp"), 0, V("HaveKc"), V("DepartBh"), dep.Text, V("Des"));
        }

        protected override bool Change(string bh)
        {
            return ii.updateItemByBh(V("ItemTypeBh"), V("Bm"), V("tm"), V("Name"), V("SupBh"), V("Unit"), N("Price"), N("Price2"), N("MemberPrice"),
                N("VipPrice"), 0, 0, V("Pp"), 0, V("HaveKc"), V("DepartBh"), dep.Text, V("Des"), bh);
        }

        protected override bool Delete(string bh)
        {
            return ii.deleteItem(bh);
        }

        private void InitializeComponent()
        {
            ISupplier isup = new SupplierAccDal();
            IDepartment id = new DepartmentAccDal();
            this.Name = "FormItem";
            this.Text = "商品档案";
            Criteria("名称", "编码", "类型");
            AddColumn("bh", "编号", 80);
            AddColumn("TypeName", "类型", 80);
            AddColumn("Bm", "编码", 80);
            AddColumn("Name", "名称", 120);
            AddColumn("Unit", "单位", 50);
            AddColumn("Price", "售价", 70);
            AddColumn("Price2", "成本价", 70);
            AddColumn("MemberPrice", "会员价", 70);
            AddColumn("VipPrice", "VIP价", 70);
            AddColumn("Pp", "品牌", 70);
            AddColumn("HaveKc", "库存", 50);
            AddColumn("DepartName", "部门", 80);
            AddText("Name", "名称");
            AddPick("ItemTypeBh", "类型", ii.getItemType(), "Name", "bh");
            AddText("Bm", "编码");
            AddText("tm", "条码");
            AddText("Unit", "单位");
            AddNum("Price", "售价");
            AddNum("Price2", "成本价");
            AddNum("MemberPrice", "会员价");
            AddNum("VipPrice", "VIP价");
            AddText("Pp", "品牌");
            AddCombo("HaveKc", "库存商品", "是", "否");
            AddPick("SupBh", "供应商", isup.getSupplierByName(""), "Name", "bh");
            dep = AddPick("DepartBh", "部门", id.getDepartmentAll(), "Name", "bh");
            AddText("Des", "备注");
        }
    }
}
