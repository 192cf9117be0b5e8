/*
 * Tests the password screen and the company information screen through their handlers. Password
 * changes are checked against the data layer's login. Company details are saved by one screen
 * instance and read back by a new instance through its load handler.
 */
using System.Windows.Forms;
using QuateVex.AccessDal;
using QuateVex.inter;
using Xunit;

namespace QuateVex.Tests
{
    public class PersonalTests : DbTest
    {
        /// <summary>
        /// Fills the old password, the new password and its repetition, then submits as the OK
        /// click would.
        /// </summary>
        private static void pwd(Form frm, string old, string new1, string new2)
        {
            Get<TextBox>(frm, "textBox1").Text = old;
            Get<TextBox>(frm, "textBox2").Text = new1;
            Get<TextBox>(frm, "textBox3").Text = new2;
            Click(frm, "button1_Click");
        }

        [Fact]
        public void PasswordIsChanged()
        {
            using (var d = new Dialogs())
            {
                pwd(new system.FormUpdatePwd(), "admin", "new1", "new1");
                Assert.Equal(new[] { "密码修改成功!" }, d.Texts);
            }
            IEmp emp = new EmpAccDal();
            Assert.True(emp.UserLogin("admin", "new1"));
            // After the change the old password no longer logs in.
            Assert.False(emp.UserLogin("admin", "admin"));
        }

        [Fact]
        public void WrongOldPasswordIsRefused()
        {
            using (var d = new Dialogs())
            {
                pwd(new system.FormUpdatePwd(), "bad", "new1", "new1");
                Assert.Equal(new[] { "原密码错误!" }, d.Texts);
            }
            // A refused change leaves the original password working.
            Assert.True(new EmpAccDal().UserLogin("admin", "admin"));
        }

        [Fact]
        public void CompanyInformationIsSavedAndShownAgain()
        {
            var frm = new setup.FormAddInfo();
            string[] names = { "corp", "tel", "fax", "addr", "postcode", "bank", "acc", "des2" };
            using (var d = new Dialogs())
            {
                // The first click, with every box empty, is refused because the company name is
                // empty.
                Click(frm, "button1_Click");
                foreach (string n in names)
                    Get<TextBox>(frm, n).Text = n + "-x";
                Click(frm, "button1_Click");
                Assert.Equal(new[] { "公司名称不能为空!", "保存成功!" }, d.Texts);
            }
            // A new instance shows that the values come back from the database and were not just
            // kept in the old form.
            frm = new setup.FormAddInfo();
            // The new screen is never shown, so its Load event does not fire; the load handler is
            // called directly to fill the boxes.
            Click(frm, "FormAddInfo_Load");
            foreach (string n in names)
                Assert.Equal(n + "-x", Get<TextBox>(frm, n).Text);
        }
    }
}
