/*
 * Checks stock documents from entry through approval. The constructor seeds two warehouses and one
 * item priced 100/60. Entry fills and saves a document form while collecting its messages, and
 * Approve clears the first pending row on the matching approval form. Stock is read through Num,
 * and query forms are opened afterwards to confirm what was recorded. The stock change form
 * differs: its adjustment is stored as approved when it is saved.
 */
using System.Data;
using System.Windows.Forms;
using QuateVex.AccessDal;
using QuateVex.inter;
using QuateVex.Class;
using Xunit;

namespace QuateVex.Tests
{
    public class StockTests : DbTest
    {
        private readonly IKcChangeRec kc = new KcChangeAccDal();

        public StockTests()
        {
            ICangKu ick = new CangKuAccDal();
            ick.addCk("CangKu-1", "一号库", "", "", "", "", "");
            ick.addCk("CangKu-2", "二号库", "", "", "", "", "");
            IItem ii = new ItemAccDal();
            ii.createItem("Item-1", "", "JY01", "", "机油", "", "桶", 100, 60, 0, 0, 0, 0, "", 0, "", "", "", "");
        }

        private decimal Num()
        {
            // This is a direct cast, so the column must come back as decimal; a missing stock row
            // throws at Rows[0].
            return (decimal)kc.getKuCunByItemBh("Item-1").Rows[0]["Num"];
        }

        /// <summary>
        /// The returned Dialogs is opened before add and save, so it holds the messages from both.
        /// The caller owns it, and disposing it ends the capture.
        /// </summary>
        private static Dialogs Entry(FormDocEntry f, string num)
        {
            f.Show();
            Get<TextBox>(f, "textItem").Text = "机油";
            Click(f, "buttonFind_Click");
            Get<TextBox>(f, "textNum").Text = num;
            Dialogs d = new Dialogs();
            Click(f, "buttonAdd_Click");
            Click(f, "buttonSave_Click");
            return d;
        }

        private static void Approve(ShenHe.FormDocShenHe f)
        {
            f.Show();
            // Sets the filter combo before querying the pending documents.
            f.Controls.Find("comboBox1", true)[0].Text = "操作员";
            Click(f, "button1_Click");
            using (new Dialogs())
                f.GetType().GetMethod("dataGridView1_CellContentClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(f, new object[] { null, new DataGridViewCellEventArgs(1, 0) });
            // After approval the pending grid must be empty, so only one document may be waiting.
            Assert.Empty(Get<DataGridView>(f, "dataGridView1").Rows);
        }

        [Fact]
        public void RuKuApprovedRaisesStock()
        {
            using (var f = new cun.FRuKu())
            using (var d = Entry(f, "10"))
                Assert.Equal(new[] { "保存成功!" }, d.Texts);
            // Saving alone leaves stock at 0; the rise comes with approval.
            Assert.Equal(0m, Num());
            Approve(new ShenHe.FormRuKuShenHe());
            Assert.Equal(10m, Num());
            Assert.Equal("已审核", new RuKuAccDal().getRuKuByDateOper(System.DateTime.Today, System.DateTime.Now, "admin").Rows[0]["state"]);
        }

        [Fact]
        public void ChuKuApprovedLowersStock()
        {
            // Starts from 10, so issuing 4 leaves 6.
            kc.upKuCunNum(10, "Item-1");
            using (var f = new cun.FChuKu())
            using (var d = Entry(f, "4"))
                Assert.Equal(new[] { "保存成功!" }, d.Texts);
            Approve(new ShenHe.FormChuKuShenHe());
            Assert.Equal(6m, Num());
        }

        [Fact]
        public void DiaoBoApprovedLeavesStockAndIsFound()
        {
            using (var f = new cun.FDiaoBo())
            {
                // Index 1 picks the second warehouse as the destination, so source and destination
                // differ.
                Get<ComboBox>(f, "comboIn").SelectedIndex = 1;
                using (var d = Entry(f, "3"))
                    Assert.Equal(new[] { "保存成功!" }, d.Texts);
            }
            Approve(new ShenHe.FormDiaoBoShenHe());
            // The item's stock row still reads 0 after the transfer is approved.
            Assert.Equal(0m, Num());
            var q = new q.FormDiaoBoQuery();
            q.Show();
            Click(q, "button1_Click");
            // The query shows the destination warehouse in the rck column.
            Assert.Equal("二号库", Get<DataGridView>(q, "dataGridView1").Rows[0].Cells["rck"].Value);
        }

        [Fact]
        public void DiaoBoToSameWarehouseIsRefused()
        {
            // Without a destination chosen, the save is refused with the same-warehouse message
            // and no transfer record is stored.
            using (var f = new cun.FDiaoBo())
            using (var d = Entry(f, "3"))
                Assert.Equal(new[] { "调出仓库和调入仓库不能相同!" }, d.Texts);
            Assert.Empty(new DiaoBoAccDal().getDiaoBoRecByDate(System.DateTime.Today, System.DateTime.Now).Rows);
        }

        [Fact]
        public void KuCunChangeRecordsBeforeAndAfter()
        {
            // The starting quantity 6 becomes NumBefore.
            kc.upKuCunNum(6, "Item-1");
            using (var f = new cun.FormKuCunChange())
            using (var d = new Dialogs())
            {
                f.Show();
                Get<TextBox>(f, "textBox1").Text = "机油";
                Click(f, "button1_Click");
                // textBox2 to textBox6 take the new quantity, price, second price, upper limit and
                // lower limit, in the order the assertions read them back.
                string[] v = { "20", "110", "65", "15", "5" };
                for (int i = 0; i < v.Length; i++)
                    f.Controls.Find("textBox" + (i + 2), true)[0].Text = v[i];
                // The first save has no reason in textBox7 and is refused; the second, with a
                // reason, succeeds.
                Click(f, "button2_Click");
                Get<TextBox>(f, "textBox7").Text = "盘点";
                Click(f, "button2_Click");
                Assert.Equal(new[] { "请输入调整原因!", "保存成功!" }, d.Texts);
            }
            var q = new q.FormKuCunChangeQuery();
            q.Show();
            q.Controls.Find("textBox1", true)[0].Text = "机油";
            Click(q, "button1_Click");
            DataRow r = ((DataTable)Get<DataGridView>(q, "dataGridView1").DataSource).Rows[0];
            Assert.Equal(1, Get<DataGridView>(q, "dataGridView1").Rows.Count);
            // Before values come from the stored item and stock (6, 100, 60, 0, 0) and after
            // values from the boxes. The record is stored as approved, with admin as both approver
            // and operator.
            Assert.Equal(new object[] { 6m, 20m, 100m, 110m, 60m, 65m, 0m, 15m, 0m, 5m, "已审核", "admin", "admin" },
                new[] { r["NumBefore"], r["NumAfter"], r["PriceBefore"], r["PriceAfter"], r["Price2Before"], r["Price2After"], r["TopBefore"], r["TopAfter"], r["BottomBefore"], r["BottomAfter"], r["state"], r["shr"], r["EmpBh"] });
            DataRow k = kc.getKuCunByItemBh("Item-1").Rows[0];
            // The adjustment is applied to the stock row and to the item prices at save time.
            Assert.Equal(new object[] { 20m, 15m, 5m }, new[] { k["Num"], k["KcTop"], k["KcBottom"] });
            DataRow it = new ItemAccDal().getItemByBh("Item-1").Rows[0];
            Assert.Equal(new object[] { 110m, 65m }, new[] { it["Price"], it["Price2"] });
        }

        [Fact]
        public void ZengSongRuKuSavedOnScreenIsApprovedAndRaisesStockByCode()
        {
            new ItemAccDal().createItem("Item-2", "", "LX01", "", "滤芯", "", "个", 30, 20, 0, 0, 0, 0, "", 0, "", "", "", "");
            using (var f = new cun.FZengSongRuKu())
            {
                f.Show();
                Get<TextBox>(f, "textItem").Text = "滤芯";
                Click(f, "buttonFind_Click");
                Get<TextBox>(f, "textNum").Text = "2";
                Click(f, "buttonAdd_Click");
                // Entry adds 5 of the first item to the same document, so one gift inbound holds
                // both lines.
                using (var d = Entry(f, "5"))
                    Assert.Equal(new[] { "保存成功!" }, d.Texts);
            }
            Approve(new ShenHe.FormZengSongRuKuShenHe());
            // Approval raises the first item to 5 and the second to 2, and only one record is
            // written.
            Assert.Equal(5m, Num());
            Assert.Equal(2m, kc.getKuCunByItemBh("Item-2").Rows[0]["Num"]);
            Assert.Equal(1, new ZengSongRuKuAccDal().getZengSongRuKuRecByDateOper(System.DateTime.Today, System.DateTime.Now, "admin").Rows.Count);
        }
    }
}
