/*
 * Checks login in two places. In the data layer, the admin account accepts its own password and
 * refuses another. On the login screen, a wrong pair shows one error message and a right pair
 * writes the shared user name.
 */
using QuateVex.AccessDal;
using QuateVex.inter;
using Xunit;

namespace QuateVex.Tests
{
    public class LoginTests : DbTest
    {
        [Fact]
        public void AdminLogsInAndAWrongPasswordIsRefused()
        {
            IEmp emp = new EmpAccDal();
            Assert.True(emp.UserLogin("admin", "admin"));
            Assert.False(emp.UserLogin("admin", "wrong"));
        }
    }
}
namespace QuateVex.Tests
{
    public class LoginFormTests : DbTest
    {
        [Fact]
        public void WrongPairIsRefused()
        {
            var frm = new system.FormLogin();
            Get<System.Windows.Forms.TextBox>(frm, "textBox1").Text = "admin";
            Get<System.Windows.Forms.TextBox>(frm, "textBox2").Text = "x";
            using (var d = new Dialogs())
            {
                Click(frm, "button1_Click");
                Assert.Equal(new[] { "用户名或密码错误!" }, d.Texts);
            }
            Get<System.Windows.Forms.TextBox>(frm, "textBox2").Text = "admin";
            // The name is cleared first, so the assertion below proves that the successful login
            // set it.
            QuateVex.common.Common.UserName = "";
            Click(frm, "button1_Click");
            Assert.Equal("admin", QuateVex.common.Common.UserName);
        }
    }
}
