/*
 * Tests the report screens on fixed data. The constructor inserts one item type and four items,
 * each with stock, an upper limit and a lower limit. sale writes an approved sale with one line.
 * run sets a criterion, the search text and the report day on a screen, clicks search, and returns
 * the table bound to the grid.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using QuateVex.AccessDal;
using QuateVex.inter;
using QuateVex.report;
using Xunit;

namespace QuateVex.Tests
{
    public class ReportTests : DbTest
    {
        /// <summary>
        /// Every report runs for this day, and the sales are placed relative to it.
        /// </summary>
        private static readonly DateTime day = new DateTime(2024, 5, 10);

        public ReportTests()
        {
            new BaseDal().execute("insert into ItemType(bh,Name) values('ItemType-1','机油')");
            // Item-1 holds 20 against an upper limit of 15, which is 5 above. Item-3 holds 2
            // against a lower limit of 5, which is 3 below. Item-2 lies within its limits.
            item("Item-1", "全合成机油", "JY01", 20, 15, 0);
            item("Item-2", "半合成机油", "JY02", 10, 15, 5);
            item("Item-3", "刹车片", "SC01", 2, 0, 5);
            item("Item-4", "雨刮器", "YG01", 30, 0, 0);
        }

        private static void item(string bh, string name, string bm, decimal num, decimal top, decimal bottom)
        {
            // Every item costs 100 with a Price2 of 60 and belongs to ItemType-1, so a search by
            // type can match it.
            new BaseDal().execute("insert into Item(bh,ItemTypeBh,Bm,Name,Price,Price2) values(@bh,'ItemType-1',@bm,@name,100,60)", bh, bm, name);
            IKcChangeRec kc = new KcChangeAccDal();
            kc.addKuCun("KuCun-" + bh, bh, bm, num, 100, 60, top, bottom, 0, "", "", "", "", "");
        }

        private static void sale(string bh, DateTime zdate, string itemBh, decimal num, decimal price, decimal price2)
        {
            ISaleRec s = new SaleRecAccDal();
            // The sale amount is num × price, dated zdate, with operator admin.
            s.addSaleRec(bh, "admin", "", "", "客户" + bh, "", "", "", zdate, "", "", num * price, 0, num * price, 0, "", "", zdate, "", "", 0, 0, 0, "", "", zdate, "已审核", "", "admin", "");
            // The line also stores price2, which the profit report treats as cost: 2 × 60 = 120
            // and 200 − 120 = 80.
            s.addSaleRecDetail(bh + "-d", bh, itemBh, "", "商品" + itemBh, "", "", num, price, price2, num * price, "admin", "");
        }

        private static DataTable run(FormReport frm, string criterion, string text)
        {
            if (criterion != null)
                Get<ComboBox>(frm, "comboBox1").Text = criterion;
            Get<TextBox>(frm, "textBox1").Text = text;
            // Only the first picker is set, to 09:00 of the day. The reports still cover the whole
            // day: sales at 10:00 and 23:54 count, and the next day's sale does not.
            Get<DateTimePicker>(frm, "dateTimePicker1").Value = day.AddHours(9);
            Click(frm, "button1_Click");
            return (DataTable)Get<DataGridView>(frm, "dataGridView1").DataSource;
        }

        [Fact]
        public void JiYaListsStockAboveItsUpperLimitByNameCodeAndType()
        {
            var frm = new FormKuCunJiYa();
            foreach (var c in new[] { new[] { "商品名称", "机油" }, new[] { "商品编码", "JY" }, new[] { "商品类型", "机油" } })
            {
                // A name containing the text, a code starting JY and the shared type all match
                // more than one item, but only Item-1 is over its limit.
                DataTable dt = run(frm, c[0], c[1]);
                Assert.Equal("全合成机油", dt.Rows.Cast<DataRow>().Single()["ItemName"]);
                // The excess is stock minus the upper limit: 20 − 15 = 5.
                Assert.Equal(5m, Convert.ToDecimal(dt.Rows[0]["cha"]));
            }
        }

        [Fact]
        public void BuZuListsStockBelowItsLowerLimit()
        {
            DataTable dt = run(new FormKuCunBuZu(), "商品名称", "");
            Assert.Equal("刹车片", dt.Rows.Cast<DataRow>().Single()["ItemName"]);
            // The shortfall is the lower limit minus stock: 5 − 2 = 3.
            Assert.Equal(3m, Convert.ToDecimal(dt.Rows[0]["cha"]));
        }

        [Fact]
        public void MeiDanLiRunGivesCostAndProfitOfEachSaleOfTheDay()
        {
            sale("SaleRec-1", day.AddHours(10), "Item-1", 2, 100, 60);
            // 23.9 hours after midnight is 23:54, still on the report day.
            sale("SaleRec-2", day.AddHours(23.9), "Item-3", 1, 50, 30);
            sale("SaleRec-3", day.AddDays(1), "Item-1", 5, 100, 60);
            DataTable dt = run(new FormMeiDanLiRun(), null, "");
            Assert.Equal(new[] { "SaleRec-1", "SaleRec-2" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["bh"]));
            Assert.Equal(120m, Convert.ToDecimal(dt.Rows[0]["cb"]));
            Assert.Equal(80m, Convert.ToDecimal(dt.Rows[0]["lr"]));
            // SaleRec-2 earns 50 − 30 = 20.
            Assert.Equal(20m, Convert.ToDecimal(dt.Rows[1]["lr"]));
        }

        [Fact]
        public void KuCunFindsItemsByPartOfTheirName()
        {
            DataTable dt = run(new FormKuCun(), null, "合成");
            // The other two items do not contain the search text.
            Assert.Equal(new[] { "全合成机油", "半合成机油" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["ItemName"]));
        }

        [Fact]
        public void PaiHangOrdersTheDaysItemsByAmount()
        {
            sale("SaleRec-1", day.AddHours(10), "Item-3", 1, 50, 30);
            sale("SaleRec-2", day.AddHours(11), "Item-1", 2, 100, 60);
            sale("SaleRec-3", day.AddHours(12), "Item-3", 1, 50, 30);
            sale("SaleRec-4", day.AddDays(-1), "Item-4", 9, 100, 60);
            DataTable dt = run(new FormMeiRiSalePaiHang(), null, "");
            // Item-1 sold 200 in one sale and Item-3 sold 100 over two sales, so Item-1 comes
            // first; the previous day's Item-4 sale is left out.
            Assert.Equal(new[] { "商品Item-1", "商品Item-3" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["ItemName"]));
            Assert.Equal(2m, Convert.ToDecimal(dt.Rows[1]["num"]));
            // Item-3's two lines add up to 1 + 1 = 2 pieces and 50 + 50 = 100.
            Assert.Equal(100m, Convert.ToDecimal(dt.Rows[1]["je"]));
        }
    }
}
