/*
 * Tests purchase orders, purchases and purchase returns from entry through approval to stock.
 * masters creates one supplier, one warehouse and two items. line searches an item on an entry
 * screen and adds a row. save clicks save and returns the messages. approveFirst lists the
 * approval screen's records and approves the single one. Stock is read from KuCun: approving a
 * purchase raises it, approving a return lowers it, and an approved order leaves it unchanged.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using QuateVex.AccessDal;
using QuateVex.inter;
using Xunit;

namespace QuateVex.Tests
{
    public class PurchaseTests : DbTest
    {
        private readonly IItem items = new ItemAccDal();
        private readonly IKcChangeRec kc = new KcChangeAccDal();

        private void item(string bh, string bm, string name)
        {
            // The 30 is the unit price the purchase screens total with: an order of 2 + 3 pieces
            // gives 150, and a purchase of 5 + 3 pieces gives 240.
            Assert.True(items.createItem(bh, "", bm, "", name, "", "个", 50, 30, 0, 0, 0, 0, "", 0, "是", "", "", ""));
        }

        private void masters()
        {
            Assert.True(new SupplierAccDal().createSupplier("Supplier-1", "华东配件", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", 0, "", 0, 0, 0, 0, "", ""));
            Assert.True(new CangKuAccDal().addCk("CangKu-1", "一号库", "", "", "", "", ""));
            item("Item-1", "JY01", "机油");
            item("Item-2", "LQ01", "滤清器");
        }

        private decimal stock(string itemBh)
        {
            return Convert.ToDecimal(kc.getKuCunByItemBh(itemBh).Rows[0]["Num"]);
        }

        private static void line(Form f, string name, string num)
        {
            Get<TextBox>(f, "textItem").Text = name;
            Click(f, "buttonFind_Click");
            Get<TextBox>(f, "textNum").Text = num;
            Click(f, "buttonAdd_Click");
        }

        private static string[] save(Form f)
        {
            using (var d = new Dialogs())
            {
                Click(f, "buttonSave_Click");
                return d.Texts.ToArray();
            }
        }

        private static int rows(Form f)
        {
            // Counts data rows only, leaving out the grid's empty new-entry row.
            return Get<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
        }

        // Lists the screen's records for today and clicks 审核 (column 1) on its first row; answers the messages.
        private static string[] approveFirst(Form f)
        {
            // The window runs from yesterday to tomorrow, so a record dated now is included at any
            // time of day.
            Get<DateTimePicker>(f, "dateTimePicker1").Value = DateTime.Now.AddDays(-1);
            Get<DateTimePicker>(f, "dateTimePicker2").Value = DateTime.Now.AddDays(1);
            Click(f, "button1_Click");
            // Exactly one record must be listed, so row 0 is the one just saved; records already
            // approved are not listed again.
            Assert.Equal(1, rows(f));
            using (var d = new Dialogs(DialogResult.Yes))
            {
                // Invokes the grid's click handler with a null sender and a cell event for column
                // 1, row 0.
                f.GetType().GetMethod("dataGridView1_CellContentClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(f, new object[] { null, new DataGridViewCellEventArgs(1, 0) });
                return d.Texts.ToArray();
            }
        }

        [Fact]
        public void OrderSavedApprovedAndQueriedWithItsLines()
        {
            masters();
            var f = new jin.FormCaiGouDingHuo();
            line(f, "机油", "2");
            line(f, "滤清器", "3");
            Assert.Equal(new[] { "保存成功!" }, save(f));
            // A successful save empties the entry grid.
            Assert.Equal(0, rows(f));
            approveFirst(new ShenHe.FormCaiGouDingHuoShenHe());
            var q = new q.FormCaiGouDingHuoQuery();
            Click(q, "button1_Click");
            DataGridView g = Get<DataGridView>(q, "dataGridView1");
            Assert.Equal("华东配件", g.Rows[0].Cells["sup"].Value);
            Assert.Equal(150m, Convert.ToDecimal(g.Rows[0].Cells["dje"].Value));
            q.GetType().GetMethod("dataGridView1_CellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(q, new object[] { null, new DataGridViewCellEventArgs(1, 0) });
            Assert.Equal(2, Get<DataGridView>(q, "dataGridView2").Rows.Count);
            // An approved order does not touch stock.
            Assert.Equal(0m, stock("Item-1"));
        }

        [Fact]
        public void PurchaseSavedAndApprovedRaisesStockBy5And3()
        {
            masters();
            var f = new jin.FormCaiGou();
            // The amount typed here is taken off the total: 8 pieces at 30 give 240, and 240 − 10
            // = 230 is stored as the amount due.
            Get<TextBox>(f, "textYhje").Text = "10";
            line(f, "机油", "5");
            line(f, "滤清器", "3");
            Assert.Equal(new[] { "保存成功!" }, save(f));
            DataRow r = new CaiGouRecAccDal().getCaiGouByDateSup2(DateTime.Today, DateTime.Today.AddDays(1), "").Rows[0];
            Assert.Equal(240m, Convert.ToDecimal(r["ckje"]));
            Assert.Equal(230m, Convert.ToDecimal(r["yfje"]));
            Assert.Equal("一号库", r["ck"]);
            var s = new ShenHe.FormCaiGouShenHe();
            approveFirst(s);
            Assert.Equal(5m, stock("Item-1"));
            Assert.Equal(3m, stock("Item-2"));
        }

        [Fact]
        public void ReturnSavedAndApprovedLowersStock()
        {
            masters();
            // Stock for Item-1 starts at 5, so approving the return of 2 leaves 3.
            kc.upKuCunNum(5, "Item-1");
            var f = new jin.FormCaiGouTuiHuo();
            line(f, "机油", "2");
            Assert.Equal(new[] { "保存成功!" }, save(f));
            var s = new ShenHe.FormCaiGouTuiHuoShenHe();
            approveFirst(s);
            Assert.Equal(3m, stock("Item-1"));
            var q = new q.FormCaiGouTuiHuoQuery();
            Click(q, "button1_Click");
            Assert.Equal("admin", Get<DataGridView>(q, "dataGridView1").Rows[0].Cells["oper"].Value);
        }

        [Fact]
        public void ApprovalWhoseStockFailsIsTakenBackAndCanBeRepeated()
        {
            masters();
            var f = new jin.FormCaiGou();
            line(f, "机油", "5");
            line(f, "滤清器", "3");
            save(f);
            var t = new jin.FormCaiGouTuiHuo();
            line(t, "机油", "2");
            line(t, "滤清器", "1");
            save(t);
            var dal = new BaseDal();
            // This trigger aborts every update of Item-2's stock row, so each approval fails
            // partway, after Item-1 may already have been changed.
            Assert.True(dal.execute("create trigger kcFail before update on KuCun when new.ItemBh='Item-2' begin select raise(abort,'locked'); end"));
            var s = new ShenHe.FormCaiGouShenHe();
            var ts = new ShenHe.FormCaiGouTuiHuoShenHe();
            Assert.Contains("审核失败!", approveFirst(s));
            Assert.Contains("审核失败!", approveFirst(ts));
            // Item-1 is still 0, so the failed approvals left no partial stock change, and both
            // records stay listed for approval.
            Assert.Equal(0m, stock("Item-1"));
            Assert.True(dal.execute("drop trigger kcFail"));
            approveFirst(s);
            approveFirst(ts);
            // With the trigger dropped, both approvals run: Item-1 ends at 5 − 2 = 3 and Item-2 at
            // 3 − 1 = 2.
            Assert.Equal(3m, stock("Item-1"));
            Assert.Equal(2m, stock("Item-2"));
            line(t, "机油", "1");
            save(t);
            // The item's code changes from JY01 to JY09 after the new return of 1 was saved. The
            // approval of that return then reports failure, and stock stays at 3.
            Assert.True(items.updateItemByBh("", "JY09", "", "机油", "", "个", 50, 30, 0, 0, 0, 0, "", 0, "是", "", "", "", "Item-1"));
            Assert.Contains("审核失败!", approveFirst(ts));
            Assert.Equal(3m, stock("Item-1"));
        }

        [Fact]
        public void SaveWithoutLineOrWithBadQuantityIsRefused()
        {
            masters();
            var f = new jin.FormCaiGou();
            // A save with no lines is refused.
            Assert.Equal(new[] { "请添加商品!" }, save(f));
            using (var d = new Dialogs())
            {
                // A non-numeric quantity is refused when the line is added, so the grid stays
                // empty and the next save is refused as well.
                line(f, "机油", "x");
                Assert.Equal(new[] { "数量必须是数字!" }, d.Texts);
            }
            Assert.Equal(new[] { "请添加商品!" }, save(f));
            // None of the refused saves wrote a purchase record.
            Assert.Equal(0, new CaiGouRecAccDal().getCaiGouByDateOper2(DateTime.Today, DateTime.Today.AddDays(1), "").Rows.Count);
        }
    }
}
