/*
 * Tests the item, account, insurer, car brand and car screens and the item and car data layers.
 * ArchiveTest's Set looks a control up by name inside the form's panel1, setting a bound combo by
 * SelectedValue and any other control by Text. Save clicks button3_Click and returns the messages
 * shown meanwhile. The forms here are created without Show.
 */
using System;
using System.Data;
using System.Windows.Forms;
using QuateVex.AccessDal;
using QuateVex.inter;
using Xunit;

namespace QuateVex.Tests
{
    public abstract class ArchiveTest : DbTest
    {
        protected static void Set(Form f, string field, string text)
        {
            Control c = Get<Panel>(f, "panel1").Controls[field];
            // A bound combo is set by key, so ItemTypeBh gets ItemType-1 rather than the type's
            // displayed name.
            if (c is ComboBox && ((ComboBox)c).DataSource != null)
                ((ComboBox)c).SelectedValue = text;
            else
                c.Text = text;
        }

        protected static string[] Save(Form f)
        {
            using (var d = new Dialogs())
            {
                Click(f, "button3_Click");
                // Texts is copied into an array before the Dialogs is disposed.
                return d.Texts.ToArray();
            }
        }
    }

    public class ItemTests : ArchiveTest
    {
        [Fact]
        public void AnAddedItemHasOneStockRow()
        {
            IItem item = new ItemAccDal();
            IKcChangeRec kc = new KcChangeAccDal();
            // A new item gets one stock row with Num 0 and Price 120 from the price argument.
            Assert.True(item.createItem("Item-1", "", "A01", "", "机油", "", "桶", 120, 80, 0, 0, 0, 0, "", 0, "是", "", "", ""));
            DataTable dt = kc.getKuCunByItemBh("Item-1");
            Assert.Single(dt.Rows);
            Assert.Equal(0m, (decimal)dt.Rows[0]["Num"]);
            Assert.Equal(120m, (decimal)dt.Rows[0]["Price"]);
            // Stock for Item-2 exists before the item does; creating the item must then leave one
            // stock row, not two.
            Assert.True(kc.addKuCun("KuCun-9", "Item-2", "B01", 5, 0, 0, 0, 0, 0, "", "", "", "", ""));
            Assert.True(item.createItem("Item-2", "", "B01", "", "滤芯", "", "个", 30, 20, 0, 0, 0, 0, "", 0, "是", "", "", ""));
            Assert.Single(kc.getKuCunByItemBh("Item-2").Rows);
        }

        [Fact]
        public void ItemTypeScreenAddsAndRefusesAnEmptyName()
        {
            var f = new QuateVex.q.FormItemTypeQuery();
            // Saving with no name gives only the empty-name message.
            Assert.Equal(new[] { "名称不能为空!" }, Save(f));
            Set(f, "Name", "机油类");
            Set(f, "Bm", "JY");
            Assert.Equal(new[] { "保存成功!" }, Save(f));
            // The type saved as 机油类 is found by the fragment 机油.
            Assert.Equal("JY", new ItemAccDal().getItemTypeByName("机油").Rows[0]["Bm"].ToString());
        }

        [Fact]
        public void ItemScreenRefusesABadPriceThenAddsAndFindsByTypeAndCode()
        {
            IItem ii = new ItemAccDal();
            ii.addItemType("ItemType-1", "轮胎", "", "", "", "");
            var f = new con.FormItem();
            Set(f, "Name", "米其林轮胎");
            Set(f, "ItemTypeBh", "ItemType-1");
            Set(f, "Bm", "LT01");
            Set(f, "Price", "abc");
            Assert.Equal(new[] { "售价必须是数字!" }, Save(f));
            // The refused save must leave no item that the empty-name search finds.
            Assert.Equal(0, ii.getItemByName("").Rows.Count);
            Set(f, "Price", "650");
            Assert.Equal(new[] { "保存成功!" }, Save(f));
            // Searches by type with the fragment 轮 of 轮胎, which must return the item added with
            // code LT01.
            Get<ComboBox>(f, "comboBox1").Text = "类型";
            Get<TextBox>(f, "textBox1").Text = "轮";
            Click(f, "button1_Click");
            DataTable dt = (DataTable)Get<DataGridView>(f, "dataGridView1").DataSource;
            Assert.Equal("LT01", dt.Rows[0]["Bm"].ToString());
            Assert.Equal(650m, (decimal)ii.getItemByBm("LT01").Rows[0]["Price"]);
            // An item added through the screen also has stock.
            Assert.True(new ItemAccDal().haveKuCun(dt.Rows[0]["bh"].ToString()));
        }
    }

    public class SimpleArchiveTests : ArchiveTest
    {
        [Fact]
        public void AccountScreenAdds()
        {
            var f = new con.FormAccount();
            Set(f, "Name", "工行");
            Set(f, "je", "100");
            Assert.Equal(new[] { "保存成功!" }, Save(f));
            // Row 0 is the only account, so 100 must be the saved balance.
            Assert.Equal(100m, (decimal)new AccountAccDal().getAccount().Rows[0]["je"]);
        }

        [Fact]
        public void BaoXianUpdateKeepsPostCodeAndDes()
        {
            var f = new con.FormBaoXian();
            // With an empty company only that message shows; the later save creates BaoXianRec-1,
            // the number the update below targets.
            Assert.Equal(new[] { "公司名称不能为空!" }, Save(f));
            Set(f, "Corp", "平安保险");
            Assert.Equal(new[] { "保存成功!" }, Save(f));
            IBaoXian ib = new BaoXianAccDal();
            // The last argument is the record number; the ninth, 100000, must land in PostCode and
            // the eighth in Des.
            Assert.True(ib.updateBaoXianRec("人保", "1", "2", "3", "4", "5", "6", "备注", "100000", "BaoXianRec-1"));
            DataRow r = ib.getBaoXianRecByCorp("人保").Rows[0];
            Assert.Equal("100000", r["PostCode"].ToString());
            Assert.Equal("备注", r["Des"].ToString());
        }

        [Fact]
        public void CarPinPaiScreenAdds()
        {
            var f = new con.FormCarPinPai();
            Set(f, "Name", "丰田");
            Assert.Equal(new[] { "保存成功!" }, Save(f));
            Assert.Equal("丰田", new CarPinPaiAccDal().getCarPinPai().Rows[0]["Name"].ToString());
        }
    }

    public class CarTests : ArchiveTest
    {
        [Fact]
        public void CarScreenAddsForACustomerAndRefusesAnEmptyPlate()
        {
            // Both names contain 张: the fragment 张 is refused, and only the exact 张三 must select
            // Customer-2 rather than 张三丰.
            new CustomerAccDal().createCustomer("Customer-1", "张三丰", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", DateTime.Now, "");
            new CustomerAccDal().createCustomer("Customer-2", "张三", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", DateTime.Now, "");
            new CarPinPaiAccDal().addCarPinPai("CarPinPai-1", "丰田", "");
            var f = new con.FormCar();
            Set(f, "CusName", "张");
            Assert.Equal(new[] { "车牌号不能为空!" }, Save(f));
            Set(f, "Pz", "京A12345");
            Assert.Equal(new[] { "请输入客户档案中的车主名称!" }, Save(f));
            Set(f, "CusName", "张三");
            Set(f, "Pp", "丰田");
            Assert.Equal(new[] { "保存成功!" }, Save(f));
            DataRow r = new CheLiangAccDal().getCheLiangByCusName("张三").Rows[0];
            Assert.Equal("Customer-2", r["CusBh"].ToString());
            Assert.Equal("丰田", r["Pp"].ToString());
            Assert.Equal("京A12345", r["Pz"].ToString());
        }

        [Fact]
        public void CarUpdateKeepsEveryFieldInItsColumn()
        {
            ICheLiang icl = new CheLiangAccDal();
            // Each value is its own column name, so a value written to the wrong column shows up
            // as a mismatch.
            string[] s = { "CusBh", "CusName", "Lxr", "Tel", "Xh", "Pz", "Pp", "Jg", "Ys", "Vin", "FdjBm", "DpBm", "CjBm", "Ltppq", "Ltpph", "Ltggq", "Ltggh", "Yxpp", "Dppp", "Lwppq", "Lwpph", "Lwggq", "Lwggh", "Dpgg", "Sfyzyx", "Sfyzlw", "Cyltpp", "Cyltgg", "Des" };
            DateTime d = new DateTime(2020, 1, 1);
            // The car starts with every field empty, zero or the same date, so each value checked
            // below comes from the update.
            Assert.True(icl.addCheLiang("CheLiang-1", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", 0, "", "", "", "", 0, 0, d, d, d, ""));
            Assert.True(icl.updateCheLiang(s[0], s[1], s[2], s[3], s[4], s[5], s[6], s[7], s[8], s[9], s[10], s[11], s[12], s[13], s[14], s[15], s[16], s[17], s[18], s[19], s[20], s[21], s[22], s[23],
                1, s[24], s[25], s[26], s[27], 2, 3, d.AddDays(1), d.AddDays(2), d.AddDays(3), s[28], "CheLiang-1"));
            DataRow r = icl.getCheLiangByBh("CheLiang-1").Rows[0];
            foreach (string c in s)
                Assert.Equal(c, r[c].ToString());
            // The numbers 1, 2 and 3 and the three dates must land in Pql, Cslc, Ypjlc, HtDate,
            // CjDate and HyDate in argument order.
            Assert.Equal(new object[] { 1m, 2m, 3m, d.AddDays(1), d.AddDays(2), d.AddDays(3) }, new[] { r["Pql"], r["Cslc"], r["Ypjlc"], r["HtDate"], r["CjDate"], r["HyDate"] });
        }
    }
}
