/*
 * Drives the sales entry and approval forms end to end against the test database. The constructor
 * seeds one customer, two items with ten units each and one card. Each test then fills a form
 * through Entry, saves it through Save, approves it through Approve, and checks the stored rows
 * and stock through Stock. Controls and handlers are reached by name through Get and Click, and
 * the texts of message boxes raised during a save are collected by Dialogs so they can be
 * compared.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using QuateVex.AccessDal;
using QuateVex.inter;
using QuateVex.Sale;
using QuateVex.ShenHe;
using Xunit;

namespace QuateVex.Tests
{
    public class SaleTests : DbTest
    {
        private readonly IItem item = new ItemAccDal();
        private readonly IKcChangeRec kc = new KcChangeAccDal();
        private readonly IKa ka = new KaAccDal();

        public SaleTests()
        {
            ICustomer c = new CustomerAccDal();
            c.createCustomer("Customer-1", "张三汽修", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", DateTime.Now, "");
            // The two numbers after the unit are the sale price and the second price (30/20 here,
            // 10/6 below). Totals in the tests are built from the first, and the cash sale test
            // reads the second back as price2.
            item.createItem("Item-1", "", "A01", "", "机油", "", "桶", 30, 20, 0, 0, 0, 0, "", 0, "是", "", "", "");
            item.createItem("Item-2", "", "B01", "", "滤芯", "", "个", 10, 6, 0, 0, 0, 0, "", 0, "是", "", "", "");
            // Each item starts with 10 in stock, so each test reads a rise or fall from this
            // baseline.
            kc.upKuCunNum(10, "Item-1");
            kc.upKuCunNum(10, "Item-2");
            // According to the later assertions, card K001 starts with a balance of 100, which the
            // card tests spend from.
            ka.addKa("Ka-1", "K001", "张三", "", "", DateTime.Now, "", "", "金卡", 0, 100, DateTime.Now.AddYears(1), "", "正常", "");
        }

        /// <summary>
        /// Takes item names and quantities as alternating pairs, so ("机油", 2, "滤芯", 1) adds two
        /// lines; an odd count reads past the end at itemNums[i + 1]. The customer is filled once,
        /// then each name is looked up with the find handler before its quantity is set and the
        /// line added.
        /// </summary>
        private T Entry<T>(params object[] itemNums) where T : FormSaleEntry, new()
        {
            T f = new T();
            f.Show();
            Get<TextBox>(f, "textCus").Text = "张三";
            for (int i = 0; i < itemNums.Length; i += 2)
            {
                Get<TextBox>(f, "textItem").Text = (string)itemNums[i];
                Click(f, "buttonFind_Click");
                Get<TextBox>(f, "textNum").Text = itemNums[i + 1].ToString();
                Click(f, "buttonAdd_Click");
            }
            return f;
        }

        private static string[] Save(Form f)
        {
            // Only messages raised while the save handler runs are returned, so each call gives
            // the outcome of one save.
            using (var d = new Dialogs())
            {
                Click(f, "buttonSave_Click");
                return d.Texts.ToArray();
            }
        }

        private static void Approve(FormDocShenHe f)
        {
            f.Show();
            // Loads the pending documents so that a row exists to click.
            Click(f, "button1_Click");
            // The handler is non-public, so it is invoked by reflection on row 0, column 1, with
            // the confirmation answered Yes; only the first pending document is approved.
            using (new Dialogs(DialogResult.Yes))
                f.GetType().GetMethod("dataGridView1_CellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(f, new object[] { null, new DataGridViewCellEventArgs(1, 0) });
        }

        private decimal Stock(string itemBh)
        {
            // Reads the quantity from the item's first stock row.
            return Convert.ToDecimal(kc.getKuCunByItemBh(itemBh).Rows[0]["Num"]);
        }

        [Fact]
        public void OrderIsSavedApprovedAndFound()
        {
            var f = Entry<FormXiaoShouDingHuo>("机油", 3);
            Assert.Equal(new[] { "保存成功!" }, Save(f));
            Approve(new FormSaleDingHuoShenHe());
            ISaleDingHuo dh = new SaleDingHuoAccDal();
            DataTable dt = dh.getSaleDingHuoByDateCus(DateTime.Today, DateTime.Today.AddDays(1), "张三");
            Assert.Equal(1, dt.Rows.Count);
            // 3 barrels at 30 give a line amount of 90.
            Assert.Equal(90m, Convert.ToDecimal(dh.getSaleDingHuoDetailBySaleDingHuoBh(dt.Rows[0]["bh"].ToString()).Rows[0]["je"]));
            // An order leaves stock at its starting 10 even after approval.
            Assert.Equal(10m, Stock("Item-1"));
        }

        [Fact]
        public void CashSaleIsApprovedAndStockFalls()
        {
            var f = Entry<FormSale>("机油", 2, "滤芯", 1);
            // The amount paid matches the total: 2 × 30 + 1 × 10 = 70.
            Get<TextBox>(f, "textSs").Text = "70";
            Assert.Equal(new[] { "保存成功!" }, Save(f));
            Approve(new FormSaleShenHe());
            // After approval, stock is 10 − 2 = 8 and 10 − 1 = 9.
            Assert.Equal(8m, Stock("Item-1"));
            Assert.Equal(9m, Stock("Item-2"));
            ISaleRec sr = new SaleRecAccDal();
            DataTable dt = sr.getSaleRecByDateCus(DateTime.Today, DateTime.Today.AddDays(1), "张三");
            Assert.Equal(70m, Convert.ToDecimal(dt.Rows[0]["ckje"]));
            DataTable lines = sr.getSaleRecDetailBySaleRecBh(dt.Rows[0]["bh"].ToString());
            Assert.Equal(2, lines.Rows.Count);
            Assert.Equal(20m, Convert.ToDecimal(lines.Rows[0]["price2"]));
        }

        [Fact]
        public void LatestFiveSalesOfACustomerLeaveOutTheOldest()
        {
            ISaleRec sr = new SaleRecAccDal();
            // Six approved sales for one customer, all stamped with the current time.
            for (int i = 1; i <= 6; i++)
                Assert.True(sr.addSaleRec("SaleRec-" + i, "admin", "", "Customer-1", "张三汽修", "现金", "", "", DateTime.Now, "", "", 100, 0, 100, 0, "", "", DateTime.Now, "", "", 0, 0, 0, "", "", DateTime.Now, "已审核", "", "", ""));
            // Both customer queries must return at most five rows and leave out SaleRec-1, the
            // first one added.
            foreach (DataTable dt in new[] { sr.getSaleRecByCusBh("Customer-1"), sr.getSaleRecByCusBh2("Customer-1") })
            {
                Assert.Equal(5, dt.Rows.Count);
                Assert.DoesNotContain(dt.Select(), r => r["bh"].ToString() == "SaleRec-1");
            }
        }

        [Fact]
        public void CardSaleLowersTheBalance()
        {
            var f = Entry<FormSale>("机油", 2);
            // Index 1 of the settlement combo is the card payment, which uses the card number set
            // below.
            Get<ComboBox>(f, "comboJs").SelectedIndex = 1;
            Get<TextBox>(f, "textKa").Text = "K001";
            Get<TextBox>(f, "textSs").Text = "60";
            Assert.Equal(new[] { "保存成功!" }, Save(f));
            // Saving a card sale takes the 60 from the card at once, without an approval step,
            // leaving 100 − 60 = 40. It also writes a card record of before, change and after.
            Assert.Equal(40m, Convert.ToDecimal(ka.getKaByKNo2("K001").Rows[0]["je"]));
            DataRow rec = ka.getKaRecByKNo("K001").Rows[0];
            Assert.Equal(new[] { 100m, -60m, 40m }, new[] { Convert.ToDecimal(rec["bje"]), Convert.ToDecimal(rec["zje"]), Convert.ToDecimal(rec["yje"]) });
        }

        [Fact]
        public void PartOfACardNumberOrAShortCardIsRefusedAndNothingWritten()
        {
            var f = Entry<FormSale>("机油", 4);
            Get<ComboBox>(f, "comboJs").SelectedIndex = 1;
            // A partial number with a % wildcard must not match K001.
            Get<TextBox>(f, "textKa").Text = "K00%";
            Get<TextBox>(f, "textSs").Text = "60";
            Assert.Equal(new[] { "会员卡不存在!" }, Save(f));
            Get<TextBox>(f, "textKa").Text = "K001";
            // 4 × 30 = 120 exceeds the balance of 100.
            Get<TextBox>(f, "textSs").Text = "120";
            Assert.Equal(new[] { "会员卡余额不足!" }, Save(f));
            ISaleRec sr = new SaleRecAccDal();
            // Neither refused save may leave a sale, a balance change or a card record.
            Assert.Equal(0, sr.getSaleRecByDateCus2(DateTime.Today, DateTime.Today.AddDays(1), "").Rows.Count);
            Assert.Equal(100m, Convert.ToDecimal(ka.getKaByKNo2("K001").Rows[0]["je"]));
            Assert.Equal(0, ka.getKaRecByKNo("K001").Rows.Count);
        }

        [Fact]
        public void ReturnIsApprovedAndStockRises()
        {
            var f = Entry<FormXiaoShouTuiHuo>("滤芯", 1);
            Assert.Equal(new[] { "保存成功!" }, Save(f));
            Approve(new FormSaleTuiHuoShenHe());
            // Returning one filter lifts its stock from 10 to 11.
            Assert.Equal(11m, Stock("Item-2"));
            ISaleTuiHuoRec th = new SaleTuiHuoAccDal();
            Assert.Equal(1, th.getSaleTuiHuoByDateCus(DateTime.Today, DateTime.Today.AddDays(1), "张三").Rows.Count);
        }
    }
}
