/*
 * Exercises the maintenance forms for warehouses, departments, employees, suppliers and customers.
 * Each test sets control text by name, calls the form's handlers through Click, then checks the
 * database through the matching data access class. Every test keeps a Dialogs scope answering Yes
 * open for the whole form session, so delete confirmations go through and message texts can be
 * asserted afterwards. Ids such as CangKu-2 or Department-5 are asserted by number, so the tests
 * rely on records being numbered from 1 in the order they are created.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using QuateVex.AccessDal;
using QuateVex.inter;
using con;
using Xunit;

namespace QuateVex.Tests
{
    public class ShopAndPartnerTests : DbTest
    {
        /// <summary>
        /// Searches the form's whole control tree by name and sets the first match; a name with no
        /// match throws because the found array is empty.
        /// </summary>
        private static void Set(Form f, string name, string text)
        {
            f.Controls.Find(name, true)[0].Text = text;
        }

        [Fact]
        public void CangKuAddFindChangeDelete()
        {
            ICangKu ick = new CangKuAccDal();
            using (FormCangKu f = new FormCangKu())
            using (Dialogs d = new Dialogs(DialogResult.Yes))
            {
                f.Show();
                // button2 starts a new record and button3 saves it; the pair is repeated for each
                // warehouse.
                Click(f, "button2_Click");
                Set(f, "name", "一号库");
                Set(f, "addr", "东街");
                Click(f, "button3_Click");
                Click(f, "button2_Click");
                Set(f, "name", "二号库");
                Click(f, "button3_Click");
                // An empty name filter returns every warehouse.
                Assert.Equal(2, ick.getCkByName("").Rows.Count);
                Set(f, "textBox1", "二号");
                Click(f, "button1_Click");
                // Searching for part of the name leaves only the second warehouse in the grid and
                // loads it for editing, so the next save renames it.
                Assert.Equal(1, Get<DataGridView>(f, "dataGridView1").Rows.Count);
                Set(f, "name", "三号库");
                Click(f, "button3_Click");
                // The rename keeps the id CangKu-2 instead of adding a third warehouse.
                Assert.Equal("CangKu-2", ick.getBhByName("三号库"));
                Set(f, "textBox1", "三号");
                Click(f, "button1_Click");
                // button4 deletes the warehouse just found, with the confirmation answered Yes,
                // leaving only the first.
                Click(f, "button4_Click");
                Assert.Equal(1, ick.getCkByName("").Rows.Count);
                // A new record saved with an empty name is refused: the count stays at 1 and the
                // refusal message is recorded.
                Click(f, "button2_Click");
                Click(f, "button3_Click");
                Assert.Equal(1, ick.getCkByName("").Rows.Count);
                Assert.Contains("名称不能为空!", d.Texts);
            }
        }

        [Fact]
        public void DepartmentDeleteRemovesWholeBranchOnly()
        {
            IDepartment idep = new DepartmentAccDal();
            using (FormDepartment f = new FormDepartment())
            using (Dialogs d = new Dialogs(DialogResult.Yes))
            {
                f.Show();
                TreeView t = Get<TreeView>(f, "treeView1");
                // button1 adds top-level departments, here numbered Department-1 and Department-2.
                Set(f, "textBox1", "总部");
                Click(f, "button1_Click");
                Set(f, "textBox1", "分部");
                Click(f, "button1_Click");
                t.SelectedNode = t.Nodes.Find("Department-1", true)[0];
                // button2 adds a child under the selected node. This gives Department-3 and
                // Department-4 under 1, then Department-5 under 3 and Department-6 under 5, six in
                // all.
                Set(f, "textBox1", "销售部");
                Click(f, "button2_Click");
                Set(f, "textBox1", "财务部");
                Click(f, "button2_Click");
                t.SelectedNode = t.Nodes.Find("Department-3", true)[0];
                Set(f, "textBox1", "销售一组");
                Click(f, "button2_Click");
                t.SelectedNode = t.Nodes.Find("Department-5", true)[0];
                Set(f, "textBox1", "门店组");
                Click(f, "button2_Click");
                Assert.Equal(6, idep.getCount());
                t.SelectedNode = t.Nodes.Find("Department-3", true)[0];
                // Deleting Department-3 also removes its descendants 5 and 6. That leaves three
                // departments and the two roots in the tree, and clears the name field.
                Click(f, "button4_Click");
                Assert.Equal(new[] { "总部", "分部", "财务部" }, Names(idep.getDepartmentAll()));
                Assert.Equal(2, t.Nodes.Count);
                Assert.Equal("", Get<TextBox>(f, "textBox1").Text);
                Set(f, "textBox1", "新部门");
                // With no node selected after the delete, adding a child is refused and the count
                // stays at 3.
                Click(f, "button2_Click");
                Assert.Equal("请先选择一个部门!", d.Texts[d.Texts.Count - 1]);
                Assert.Equal(3, idep.getCount());
            }
        }

        private static string[] Names(DataTable dt)
        {
            // Returns the department names in the table's row order, which the assertion compares
            // position by position.
            return dt.Rows.Cast<DataRow>().Select(r => r["Name"].ToString()).ToArray();
        }

        [Fact]
        public void EmpAddedWithPasswordCanLogIn()
        {
            IEmp iemp = new EmpAccDal();
            using (FormEmpList f = new FormEmpList())
            using (Dialogs d = new Dialogs(DialogResult.Yes))
            {
                f.Show();
                Click(f, "button2_Click");
                Set(f, "Name", "张三");
                // A save without a password is refused, and that message is the first one
                // recorded.
                Click(f, "button3_Click");
                Assert.Equal("密码不能为空!", d.Texts[0]);
                Set(f, "pwd", "123");
                Set(f, "Salary", "3000");
                Click(f, "button3_Click");
                // The saved password works for login, and getEmpByName matches on part of the
                // name.
                Assert.True(iemp.UserLogin("张三", "123"));
                Assert.Equal(3000m, (decimal)iemp.getEmpByName("张").Rows[0]["Salary"]);
                Set(f, "textBox1", "张");
                // Searching loads the employee back into the fields but leaves the password box
                // empty.
                Click(f, "button1_Click");
                Assert.Equal("", f.Controls.Find("pwd", true)[0].Text);
                Set(f, "pwd", "456");
                // Saving with a new password updates the same employee, so the new password logs
                // in.
                Click(f, "button3_Click");
                Assert.True(iemp.UserLogin("张三", "456"));
            }
        }

        [Fact]
        public void EmpPicksAreSavedOnlyForTheirOwnEmployee()
        {
            // Two departments and two warehouses, so picking the second of each differs from the
            // first entry.
            new DepartmentAccDal().createRoot("Department-1", "销售部", "", "");
            new DepartmentAccDal().createRoot("Department-2", "维修部", "", "");
            new CangKuAccDal().addCk("CangKu-1", "一号库", "", "", "", "", "");
            new CangKuAccDal().addCk("CangKu-2", "二号库", "", "", "", "", "");
            IEmp iemp = new EmpAccDal();
            using (FormEmpList f = new FormEmpList())
            using (Dialogs d = new Dialogs(DialogResult.Yes))
            {
                f.Show();
                Click(f, "button2_Click");
                Set(f, "Name", "张三");
                Set(f, "pwd", "1");
                ((ComboBox)f.Controls.Find("Sex", true)[0]).SelectedIndex = 0;
                ((ComboBox)f.Controls.Find("DepartBh", true)[0]).SelectedValue = "Department-2";
                ((ComboBox)f.Controls.Find("CangKuBh", true)[0]).SelectedValue = "CangKu-2";
                Click(f, "button3_Click");
                // A second save must keep the picks on this employee only; admin's department and
                // warehouse stay empty.
                Click(f, "button3_Click");
                DataRow zhang = iemp.getEmpByName("张三").Rows[0];
                Assert.Equal(new[] { "Department-2", "CangKu-2" }, new[] { zhang["DepartBh"].ToString(), zhang["CangKuBh"].ToString() });
                DataRow admin = iemp.getEmpByName("admin").Rows[0];
                Assert.Equal(new[] { "", "" }, new[] { admin["DepartBh"].ToString(), admin["CangKuBh"].ToString() });
                Click(f, "button2_Click");
                Set(f, "Name", "李四");
                Set(f, "pwd", "1");
                ((ComboBox)f.Controls.Find("Sex", true)[0]).SelectedIndex = 0;
                // A new employee with only the sex combo set stores index 0 as 男.
                Click(f, "button3_Click");
                Assert.Equal("男", iemp.getEmpByName("李四").Rows[0]["Sex"].ToString());
            }
        }

        [Fact]
        public void SupplierAddedIsFoundByPartOfName()
        {
            ISupplier isup = new SupplierAccDal();
            using (FormSupplierList f = new FormSupplierList())
            using (Dialogs d = new Dialogs(DialogResult.Yes))
            {
                f.Show();
                Set(f, "Name", "华东配件");
                // A non-numeric credit limit is refused with a message before anything is saved.
                Set(f, "Xyed", "abc");
                Click(f, "button3_Click");
                Assert.Equal("信用额度必须是数字!", d.Texts[0]);
                Set(f, "Xyed", "5000");
                Click(f, "button3_Click");
                // The search matches a fragment from the middle of the name.
                Set(f, "textBox1", "东配");
                Click(f, "button1_Click");
                Assert.Equal(1, Get<DataGridView>(f, "dataGridView1").Rows.Count);
                Assert.Equal("Supplier-1", isup.getSupBhByName("华东配件"));
            }
        }

        [Fact]
        public void CustomerShowsMemberCardNumber()
        {
            ICustomer icus = new CustomerAccDal();
            using (FormCustomer f = new FormCustomer())
            using (Dialogs d = new Dialogs(DialogResult.Yes))
            {
                f.Show();
                Set(f, "Name", "李四");
                // Saves a customer without pressing button2 first; the customer is then found by
                // part of its name.
                Click(f, "button3_Click");
                Assert.Equal(1, icus.getCustomerByName("李").Rows.Count);
                // Links a card to Customer-1 directly in the tables, relying on the customer just
                // saved having that id.
                new BaseDal().execute("insert into Ka(bh,kno) values('Ka-1','K001')");
                new BaseDal().execute("insert into Vip(bh,CusBh,KaBh) values('Vip-1','Customer-1','Ka-1')");
                // Searching again shows the linked card's number in the kno field.
                Click(f, "button1_Click");
                Assert.Equal("K001", f.Controls.Find("kno", true)[0].Text);
            }
        }
    }
}
