/*
 * Employee archive screen over FormArchive, backed by the employee data layer, with department and
 * warehouse pick lists filled from their own data layers when the form is built. Searches go by
 * name only. The password field is handled apart from the other fields: it is required on create,
 * optional on change, and never filled from a stored record.
 */
using System.Data;
using QuateVex.inter;
using QuateVex.AccessDal;

namespace con
{
    public class FormEmpList : FormArchive
    {
        private IEmp iemp = new EmpAccDal();
        private IDepartment idep = new DepartmentAccDal();
        private ICangKu ick = new CangKuAccDal();

        public FormEmpList()
        {
            InitializeComponent();
        }

        protected override DataTable Find(string criterion, string text)
        {
            return iemp.getEmpByName(text);
        }

        protected override string Check()
        {
            if (V("Name") == "")
                return "姓名不能为空!";
            // The password is required only while Bh is empty; otherwise an empty password keeps
            // the current one.
            return Bh == "" && V("pwd") == "" ? "密码不能为空!" : null;
        }

        /// <summary>
        /// The password field starts empty; for a saved employee a text typed there becomes the new password.
        /// </summary>
        protected override void OnRecord(DataRow row)
        {
            Controls.Find("pwd", true)[0].Text = "";
            if (row == null)
                Controls.Find("State", true)[0].Text = "正常";
        }

        protected override bool Create()
        {
            string bh = iemp.getBh();
            return bh != "return_error" && iemp.createEmp(bh, V("Name"), V("pwd"), V("State"), "", D("BirthDay"), V("Sex"), V("XueLi"), V("JiGuan"), V("DepartBh"), V("Pos"), D("RuDate"),
                "", "", V("CangKuBh"), V("Tel"), "", V("HomeTel"), V("Sfz"), V("Email"), V("Addr"), N("Salary"), V("Des"));
        }

        protected override bool Change(string bh)
        {
            // The password changes only after the main update succeeds, and only when one was
            // typed. For example, an empty pwd with a successful update returns true without
            // calling updatePwd.
            return iemp.updateEmp(V("Name"), V("State"), "", D("BirthDay"), V("Sex"), V("XueLi"), V("JiGuan"), V("DepartBh"), V("Pos"), D("RuDate"),
                "", "", V("CangKuBh"), V("Tel"), "", V("HomeTel"), V("Sfz"), V("Email"), V("Addr"), N("Salary"), V("Des"), bh)
                && (V("pwd") == "" || iemp.updatePwd(V("pwd"), V("Name")));
        }

        protected override bool Delete(string bh)
        {
            return iemp.deleteEmp(bh);
        }

        private void InitializeComponent()
        {
            this.Name = "FormEmpList";
            this.Text = "员工档案";
            Criteria("姓名");
            AddColumn("bh", "编号");
            AddColumn("Name", "姓名");
            AddColumn("Sex", "性别", 60);
            AddColumn("Pos", "职务");
            AddColumn("Tel", "电话");
            AddColumn("State", "状态", 60);
            AddColumn("Addr", "地址", 200);
            AddText("Name", "姓名");
            AddText("pwd", "密码").PasswordChar = '*';
            AddCombo("Sex", "性别", "男", "女");
            AddPick("DepartBh", "部门", idep.getDepartmentAll(), "Name", "bh");
            AddPick("CangKuBh", "仓库", ick.getCkByName(""), "name", "bh");
            AddText("Pos", "职务");
            AddCombo("State", "状态", "正常", "离职");
            AddText("Tel", "电话");
            AddText("HomeTel", "家庭电话");
            AddText("Sfz", "身份证号");
            AddText("Email", "邮箱");
            AddText("Addr", "地址");
            AddText("XueLi", "学历");
            AddText("JiGuan", "籍贯");
            AddNum("Salary", "工资");
            AddDate("BirthDay", "出生日期");
            AddDate("RuDate", "入职日期");
            AddText("Des", "备注");
        }
    }
}
