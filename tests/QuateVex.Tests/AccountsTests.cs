/*
 * Drives the account screens through their event handlers and checks both the messages shown and
 * the rows left in the database. The constructor seeds one supplier, two customers and two
 * accounts, whose account numbers 6222 and 9555 the assertions compare against. Controls and
 * handlers are addressed by string names: Set and Save write control texts, Save ends with
 * button3_Click, and Pick calls dataGridView1_CellClick by reflection. Messages are collected by a
 * Dialogs for the span of its using block.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using QuateVex.AccessDal;
using QuateVex.inter;
using QuateVex.q;
using QuateVex.ZhangKuan;
using Xunit;

namespace QuateVex.Tests
{
    public class AccountsTests : DbTest
    {
        private readonly BaseDal db = new BaseDal();

        /// <summary>
        /// xUnit makes a new instance per test, so every test starts from this seed. Account-1
        /// carries 6222 and Account-2 carries 9555.
        /// </summary>
        public AccountsTests()
        {
            db.execute("insert into Supplier(bh,Name) values('Supplier-1','甲供应商')");
            db.execute("insert into Customer(bh,Name) values('Customer-1','乙客户')");
            db.execute("insert into Customer(bh,Name) values('Customer-2','丙客户')");
            IAccount acc = new AccountAccDal();
            acc.addAccount("Account-1", "现金", "工行", "6222", 0, "");
            acc.addAccount("Account-2", "银行", "农行", "9555", 0, "");
        }

        private static T Open<T>() where T : Form, new()
        {
            T f = new T();
            // Show raises the form's Load event before the test reads its combos and grids.
            f.Show();
            return f;
        }

        private static void Set(Form f, string field, string text)
        {
            Get<Control>(f, field).Text = text;
        }

        private static DataTable List(Form f, string grid = "dataGridView1")
        {
            return (DataTable)Get<DataGridView>(f, grid).DataSource;
        }

        // Clicks a cell of the list's row, as a user selecting it.
        private static void Pick(Form f, int row)
        {
            DataGridView g = Get<DataGridView>(f, "dataGridView1");
            // CurrentCell moves the current row first, then the handler gets event arguments for
            // column 0 of the same row.
            g.CurrentCell = g.Rows[row].Cells[0];
            f.GetType().GetMethod("dataGridView1_CellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(f, new object[] { g, new DataGridViewCellEventArgs(0, row) });
        }

        private static void Save(Form f, params string[] fieldsAndTexts)
        {
            // Pairs of field name and text; an odd count throws at i + 1.
            for (int i = 0; i < fieldsAndTexts.Length; i += 2)
                Set(f, fieldsAndTexts[i], fieldsAndTexts[i + 1]);
            Click(f, "button3_Click");
        }

        [Fact]
        public void PrepaymentIsSavedChangedAndApproved()
        {
            var f = Open<FormYuFuKuan>();
            using (var d = new Dialogs())
            {
                Get<ComboBox>(f, "comboAcc").SelectedIndex = 1;
                Save(f, "comboDw", "甲供应商", "textJe", "100");
                Save(f, "comboDw", "甲供应商", "textJe", "50");
                Assert.Equal(2, List(f).Rows.Count);
                Pick(f, 0);
                Save(f, "textJe", "120");
                Pick(f, 0);
                Click(f, "button4_Click");
                // Two adds and one edit give three save messages, then one approval. These screens
                // end messages with a full-width exclamation mark, unlike the vip screens.
                Assert.Equal(new[] { "保存成功！", "保存成功！", "保存成功！", "审核成功！" }, d.Texts);
            }
            IYuFuKuan dal = new YuFuKuanAccDal();
            // Searched by the fragment 甲, row 0 should be the edited record: amount 120, account
            // 9555 from combo index 1, approved by admin.
            DataRow r = dal.getYuFuKuanByDanWei("甲").Rows[0];
            Assert.Equal(120m, Convert.ToDecimal(r["byf"]));
            Assert.Equal("9555", r["acc"]);
            Assert.Equal("已审核", r["state"]);
            Assert.Equal("admin", r["shr"]);
        }

        [Fact]
        public void AdvanceReceiptIsSaved()
        {
            var f = Open<FormYuShouKuan>();
            using (var d = new Dialogs())
                Save(f, "comboDw", "乙客户", "textJe", "80");
            IYuShouKuan dal = new YuShouKuanAccDal();
            // A new advance receipt starts unapproved.
            Assert.Equal("未审核", dal.getYuShouKuanByDanWei("乙客户").Rows[0]["state"]);
        }

        [Fact]
        public void OtherExpenseRefusesAnEmptyUnitAndAnAmountThatIsNoNumber()
        {
            var f = Open<FormQiTaZhiChu>();
            using (var d = new Dialogs())
            {
                // An empty unit is refused before the amount is checked; the next call then trips
                // on the amount abc.
                Save(f, "textDw", "", "textJe", "10");
                Save(f, "textDw", "房东", "textJe", "abc");
                Assert.Equal(new[] { "请填写单位！", "金额必须是数字！" }, d.Texts);
                // Only textXm and textJe are set here, so the save relies on textDw still holding
                // 房东 from the call before.
                Save(f, "textXm", "房租", "textJe", "3000");
            }
            IQiTaKaiZhi dal = new QiTaKaiZhiAccDal();
            // Today to tomorrow covers the record saved now, and Single proves the two refused
            // saves wrote nothing.
            DataTable t = dal.getQiTaKaiZhiByDate(DateTime.Today, DateTime.Today.AddDays(1));
            Assert.Single(t.Rows);
            Assert.Equal("房租", t.Rows[0]["xm"]);
        }

        [Fact]
        public void OtherIncomeIsSaved()
        {
            var f = Open<FormQiTaShouRu>();
            using (var d = new Dialogs())
                Save(f, "textDw", "废品站", "textXm", "废品", "textJe", "25");
            // The list is refreshed after the save and holds the one new row.
            Assert.Single(List(f).Rows);
        }

        [Fact]
        public void PaymentWithTwoLinesShowsInTheReportAndIsDeleted()
        {
            var f = Open<FormFuKuan>();
            DataTable lines = List(f, "dataGridView2");
            // Line values go in by column position. The blank row added after them must not stop
            // the first save.
            lines.Rows.Add("采购单", "CaiGouRec-1", "2024-05-01", "100", "100", "90", "10", "");
            lines.Rows.Add("采购单", "CaiGouRec-2", "2024-05-02", "60", "60", "60", "", "");
            lines.Rows.Add();
            using (var d = new Dialogs())
            {
                Save(f, "comboDw", "甲供应商");
                Save(f, "comboDw", "甲供应商");
                // The first save succeeds; the repeated save is expected to be refused with the
                // missing document number message.
                Assert.Equal(new[] { "保存成功！", "请填写付款明细的单据号！" }, d.Texts);
            }
            var q = Open<FormFuKuanQuery>();
            Set(q, "textBox1", "甲");
            Click(q, "button1_Click");
            Pick(q, 0);
            DataTable shown = List(q, "dataGridView2");
            Assert.Equal(new[] { "CaiGouRec-1", "CaiGouRec-2" }, new[] { shown.Rows[0]["dbh"], shown.Rows[1]["dbh"] });
            Assert.Equal(2, shown.Rows.Count);
            // 150 is 90 + 60, the sixth values of the two lines.
            Assert.Equal(150m, Convert.ToDecimal(List(q).Rows[0]["yc"]));
            Pick(f, 0);
            // The delete asks for confirmation, which this Dialogs answers with Yes.
            using (var d = new Dialogs(DialogResult.Yes))
                Click(f, "button5_Click");
            Assert.Empty(List(f).Rows);
            // FuKuanRec-1 is the number the payment is expected to have received; its detail lines
            // must be gone as well.
            Assert.Empty(new FuKuanAccDal().getFuKuanDetailByFuKuanBh("FuKuanRec-1").Rows);
        }

        [Fact]
        public void PayableIsListedBySupplier()
        {
            var f = Open<FormYingFuKuan>();
            using (var d = new Dialogs())
            {
                Save(f, "comboSup", "甲供应商", "textYf", "200");
                // The second save also fills textByf; both records should be listed before and
                // after filtering by the supplier's name.
                Save(f, "comboSup", "甲供应商", "textYf", "300", "textByf", "100");
            }
            Assert.Equal(2, List(f).Rows.Count);
            Set(f, "textBox1", "甲供应商");
            Click(f, "button1_Click");
            Assert.Equal(2, List(f).Rows.Count);
        }

        [Fact]
        public void ReceivableIsFoundByItsCustomerAndDeleted()
        {
            // Customer-10 starts with Customer-1, so the final checks require lookups and the
            // delete to match the whole customer number.
            db.execute("insert into Customer(bh,Name) values('Customer-10','丁客户')");
            var f = Open<FormYingShouKuan>();
            using (var d = new Dialogs())
            {
                Save(f, "comboCus", "乙客户", "textYs", "200");
                Save(f, "comboCus", "丙客户", "textYs", "70");
                Save(f, "comboCus", "丁客户", "textYs", "90");
            }
            IYingShouKuan dal = new YingShouKuanAccDal();
            Assert.Equal(200m, Convert.ToDecimal(dal.getYingShouKuanByCusBh("Customer-1").Rows[0]["ys"]));
            Set(f, "textBox1", "乙客户");
            Click(f, "button1_Click");
            Assert.Single(List(f).Rows);
            Pick(f, 0);
            using (var d = new Dialogs(DialogResult.Yes))
                Click(f, "button5_Click");
            Assert.Empty(dal.getYingShouKuanByCusBh("Customer-1").Rows);
            Assert.Single(dal.getYingShouKuanByCusBh("Customer-2").Rows);
            Assert.Single(dal.getYingShouKuanByCusBh("Customer-10").Rows);
        }

        [Fact]
        public void ReceiptLinesAreExactlyTheCustomersUnpaidSales()
        {
            // Unpaid means ysje above ssje: SaleRec-1 owes 100, SaleRec-2 is paid in full,
            // SaleRec-3 owes 50, and SaleRec-4 belongs to another customer.
            string sql = "insert into SaleRec(bh,CusBh,sdate,ckje,ysje,ssje) values(@bh,@CusBh,@sdate,@ckje,@ysje,@ssje)";
            db.execute(sql, "SaleRec-1", "Customer-1", DateTime.Now, 100m, 100m, 0m);
            db.execute(sql, "SaleRec-2", "Customer-1", DateTime.Now, 50m, 50m, 50m);
            db.execute(sql, "SaleRec-3", "Customer-1", DateTime.Now, 80m, 80m, 30m);
            db.execute(sql, "SaleRec-4", "Customer-2", DateTime.Now, 40m, 40m, 0m);
            var f = Open<FormShouKuan>();
            Set(f, "comboCus", "乙客户");
            Click(f, "buttonGet_Click");
            DataTable lines = List(f, "dataGridView2");
            Assert.Equal(new[] { "SaleRec-1", "SaleRec-3" }, new[] { lines.Rows[0]["DjBh"], lines.Rows[1]["DjBh"] });
            Assert.Equal(2, lines.Rows.Count);
            // ys of the second line is 80 - 30 = 50, the outstanding part rather than ysje.
            Assert.Equal(50m, Convert.ToDecimal(lines.Rows[1]["ys"]));
            using (var d = new Dialogs())
                Click(f, "button3_Click");
            IShouKuanRec dal = new ShouKuanAccDal();
            // The receipt total is 100 + 50 = 150, kept as ShouKuanRec-1 with one detail per
            // fetched line.
            Assert.Equal(150m, Convert.ToDecimal(List(f).Rows[0]["je"]));
            Assert.Equal(2, dal.getShouKuanDetailByShouKuanBh("ShouKuanRec-1").Rows.Count);
            // After saving, the fetch button must show its original caption.
            Assert.Equal("提取未收销售单", Get<Button>(f, "buttonGet").Text);
        }

        [Fact]
        public void TransferToTheSameAccountIsRefused()
        {
            var f = Open<FZhuanZhang>();
            // Index 0 in both combos puts the same account on both sides.
            Get<ComboBox>(f, "comboFrom").SelectedIndex = 0;
            Get<ComboBox>(f, "comboTo").SelectedIndex = 0;
            using (var d = new Dialogs())
            {
                Save(f, "textJe", "500");
                Assert.Equal(new[] { "转出账户和转入账户不能相同！" }, d.Texts);
                // Index 1 on comboTo makes the sides differ; the saved transfer is then picked and
                // approved.
                Get<ComboBox>(f, "comboTo").SelectedIndex = 1;
                Click(f, "button3_Click");
                Pick(f, 0);
                Click(f, "button4_Click");
            }
            IZhuanZhang dal = new ZhuanZhangAccDal();
            // comboFrom index 0 should give 6222 and comboTo index 1 should give 9555, as the
            // lookup by sacc and the stored facc check.
            DataRow r = dal.getZhuanZhangBySacc("9555").Rows[0];
            Assert.Equal("6222", r["facc"]);
            Assert.Equal("已审核", r["state"]);
        }
    }
}
