using System.Data;
using System.Windows.Forms;
using QuateVex.AccessDal;
using QuateVex.inter;
using con;
using Xunit;

namespace QuateVex.Tests
{
    public class BasicOneTests : DbTest
    {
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
                Click(f, "button2_Click");
                Set(f, "name", "一号库");
                Set(f, "addr", "东街");
                Click(f, "button3_Click");
                Click(f, "button2_Click");
                Set(f, "name", "二号库");
                Click(f, "button3_Click");
                Assert.Equal(2, ick.getCkByName("").Rows.Count);
                Set(f, "textBox1", "二号");
                Click(f, "button1_Click");
                Assert.Equal(1, Get<DataGridView>(f, "dataGridView1").Rows.Count);
                Set(f, "name", "三号库");
                Click(f, "button3_Click");
                Assert.Equal("CangKu-2", ick.getBhByName("三号库"));
                Set(f, "textBox1", "三号");
                Click(f, "button1_Click");
                Click(f, "button4_Click");
                Assert.Equal(1, ick.getCkByName("").Rows.Count);
                Click(f, "button2_Click");
                Click(f, "button3_Click");
                Assert.Equal(1, ick.getCkByName("").Rows.Count);
                Assert.Contains("名称不能为空!", d.Texts);
            }
        }
    }
}
