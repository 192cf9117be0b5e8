/*
 * Maintains item types through the FormArchive base, which calls Find, Create, Change and Delete.
 * The department pick list is filled once, from all departments, when the form is built.
 */
using System.Data;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;

namespace QuateVex.q
{
    public class FormItemTypeQuery : con.FormArchive
    {
        private IItem ii = new ItemAccDal();
        private ComboBox dep;

        public FormItemTypeQuery()
        {
            InitializeComponent();
        }

        protected override DataTable Find(string criterion, string text)
        {
            // Empty search text lists every type instead of matching by name.
            return text == "" ? ii.getItemType() : ii.getItemTypeByName(text);
        }

        protected override bool Create()
        {
            string bh = ii.getBhItemType();
            // A failed number request yields return_error, and the && then skips the insert.
            return bh != "return_error" && ii.addItemType(bh, V("Name"), V("Bm"), V("DepartBh"), dep.Text, V("Des"));
        }

        protected override bool Change(string bh)
        {
            return ii.updateItemType(V("Name"), V("Bm"), V("DepartBh"), dep.Text, V("Des"), bh);
        }

        protected override bool Delete(string bh)
        {
            return ii.deleteItemType(bh);
        }

        private void InitializeComponent()
        {
            IDepartment id = new DepartmentAccDal();
            this.Name = "FormItemTypeQuery";
            this.Text = "商品和服务类型";
            Criteria("类型名称");
            AddColumn("bh", "编号");
            AddColumn("Name", "类型名称", 160);
            AddColumn("Bm", "编码");
            AddColumn("DepartName", "部门", 120);
            AddColumn("Des", "备注", 200);
            AddText("Name", "类型名称");
            AddText("Bm", "编码");
            dep = AddPick("DepartBh", "部门", id.getDepartmentAll(), "Name", "bh");
            AddText("Des", "备注");
        }
    }
}
