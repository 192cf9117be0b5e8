/*
 * Drives the member screens through their private handlers: members, card types, package cards,
 * recharges and card passwords. Each test fills controls by field name and calls handlers while
 * Dialogs answers the message boxes. It then checks the stored rows through KaAccDal and
 * VipAccDal. Card writes a card with password 111 and balance 100 straight to the database.
 * TaoCanType builds a package card type with two lines through the setup screen.
 */
using System;
using System.Data;
using System.Windows.Forms;
using QuateVex.AccessDal;
using QuateVex.inter;
using Xunit;

namespace QuateVex.Tests
{
    public class MemberTests : DbTest
    {
        private readonly IKa ka = new KaAccDal();

        private static void Set(Form f, string field, string text)
        {
            // Sets Text on the base Control type, so the same helper serves text boxes and combo
            // boxes.
            Get<Control>(f, field).Text = text;
        }

        private string Card(string kno, string state)
        {
            string bh = ka.getNewBh();
            // The tests below start from these values: password 111 and a balance of 100.
            ka.addKa(bh, kno, "张三", "111", "京A1", DateTime.Now, "", "", "金卡", 100, 100, DateTime.Today, "", state, "");
            return bh;
        }

        private string TaoCanType()
        {
            IItem item = new ItemAccDal();
            item.createItem(item.getBhItem(), "", "X1", "", "洗车", "", "次", 30, 10, 0, 0, 0, 0, "", 0, "", "", "", "");
            ka.addKaType("KaType-1", "套餐卡", "洗车卡", 1, 12, 300, "");
            var setup = new vip.FormKaSetup();
            // Showing the screen runs its Load event before any handler is called.
            setup.Show();
            Set(setup, "txtItem", "洗车");
            Click(setup, "btnFind_Click");
            Set(setup, "txtNum", "10");
            using (var d = new Dialogs())
            {
                Click(setup, "btnAdd_Click");
                // Two clicks save two lines for the same item, and the package test expects
                // exactly two setup lines for this type.
                Click(setup, "btnAdd_Click");
                Assert.Equal(new[] { "保存成功!", "保存成功!" }, d.Texts);
            }
            setup.Close();
            return "KaType-1";
        }

        [Fact]
        public void MemberIsAddedFoundByPlateChangedAndDeleted()
        {
            new CustomerAccDal().createCustomer("Customer-1", "张三汽修", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", DateTime.Now, "");
            var frm = new q.FormVipQuery();
            frm.Show();
            Set(frm, "txtCus", "张三");
            // The customer search links the new member to Customer-1, which is checked on the
            // stored row.
            Click(frm, "btnCus_Click");
            Set(frm, "txtName", "张三");
            Set(frm, "txtPz", "京A12345");
            using (var d = new Dialogs())
            {
                Click(frm, "btnAdd_Click");
                // The stored member is later found by plate A123, not by the plate typed above, so
                // this step replaces that plate before the update.
                Get<ComboBox>(frm, "comboBox1").SelectedIndex = 1;
                Set(frm, "textBox1", "A123");
                Click(frm, "button1_Click");
                Set(frm, "txtPp", "大众");
                Click(frm, "btnUpdate_Click");
                // Three handlers run, but only two messages appear.
                Assert.Equal(new[] { "保存成功!", "保存成功!" }, d.Texts);
            }
            DataRow r = new VipAccDal().getVipByPz("A123").Rows[0];
            Assert.Equal("Customer-1", r["CusBh"]);
            Assert.Equal("大众", r["pp"]);
            // Any box shown by the delete is answered Yes, so the row is removed.
            using (new Dialogs(DialogResult.Yes))
                Click(frm, "btnDelete_Click");
            Assert.Equal(0, new VipAccDal().getVipByPz("A123").Rows.Count);
            frm.Close();
        }

        [Fact]
        public void KaTypeIsAddedOnceAndChanged()
        {
            var frm = new vip.FormKaType();
            frm.Show();
            Set(frm, "cbTypeName", "储值卡");
            Set(frm, "txtKaName", "金卡");
            Set(frm, "txtDc", "0.9");
            Set(frm, "txtYxq", "12");
            // A non-numeric price makes the first click fail with a number error and save nothing.
            Set(frm, "txtPrice", "abc");
            using (var d = new Dialogs())
            {
                Click(frm, "btnAdd_Click");
                Set(frm, "txtPrice", "500");
                Click(frm, "btnAdd_Click");
                // The third click repeats the same type and is refused as a duplicate, so the
                // table keeps one row, whose price the update then sets to 400.
                Click(frm, "btnAdd_Click");
                Set(frm, "txtPrice", "400");
                Click(frm, "btnUpdate_Click");
                Assert.Equal(new[] { "请输入正确的数字!", "保存成功!", "该卡类型已经存在!", "保存成功!" }, d.Texts);
            }
            DataTable dt = ka.getKaType();
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal(400m, Convert.ToDecimal(dt.Rows[0]["price"]));
            frm.Close();
        }

        [Fact]
        public void PackageCardIsIssuedToAMemberWithItsLines()
        {
            string type = TaoCanType();
            Assert.Equal(2, ka.getKaTypeSetupByKaTypeBh(type).Rows.Count);
            new VipAccDal().addVip("Vip-1", "", "李四", "沪B1", "", "", "", "", "", "", "", DateTime.Now, DateTime.Now, "", 0, "", "", DateTime.Now, DateTime.Now, "", "");
            var frm = new q.FormKaQuery();
            frm.Show();
            Set(frm, "txtVip", "李四");
            Click(frm, "btnVip_Click");
            Set(frm, "txtKNo", "8001");
            using (var d = new Dialogs())
            {
                Click(frm, "btnIssue_Click");
                Click(frm, "btnIssue_Click");
                // The second issue of card number 8001 is refused, so only one card holds that
                // number.
                Assert.Equal(new[] { "保存成功!", "该卡号已经被使用!" }, d.Texts);
            }
            DataRow card = ka.getKaByKNo2("8001").Rows[0];
            Assert.Equal("李四", card["name"]);
            // The end date is twelve months from today.
            Assert.Equal(DateTime.Today.AddMonths(12), Convert.ToDateTime(card["qx"]));
            Assert.Equal(2, Get<DataGridView>(frm, "dgvTaoCan").Rows.Count);
            Assert.Equal(card["bh"], new VipAccDal().getVipByName("李四").Rows[0]["KaBh"]);
            string itemBh = ka.getKaTaoCanYeByKaBh(card["bh"].ToString()).Rows[0]["ItemBh"].ToString();
            // A second card, Ka-9, gets the same item with 10 uses, so the decrease below must
            // touch only the issued card's line.
            ka.addKaTaoCanYe(ka.getNewBhKaTaoCanYe(), "Ka-9", itemBh, 10, 30, "");
            Assert.True(ka.downKaTaoCanYeByItemBh(3, itemBh, card["bh"].ToString()));
            // The issued card's line starts at 10, the quantity typed on the setup screen, and 10
            // − 3 = 7.
            Assert.Equal(7m, Convert.ToDecimal(ka.getKaTaoCanYeByKaBh(card["bh"].ToString()).Rows[0]["num"]));
            Assert.Equal(10m, Convert.ToDecimal(ka.getKaTaoCanYeByKaBh("Ka-9").Rows[0]["num"]));
            // Index 1 of the state list stores the lost state on the card.
            Get<ComboBox>(frm, "cbState").SelectedIndex = 1;
            Click(frm, "btnState_Click");
            Assert.Equal("挂失", ka.getKaByKNo2("8001").Rows[0]["kstate"]);
            frm.Close();
        }

        [Fact]
        public void RechargeRaisesBalanceAndWritesRecord()
        {
            Card("9001", "正常");
            var frm = new vip.FormChongZhi();
            Set(frm, "txtKNo", "9001");
            Set(frm, "txtJe", "50");
            using (var d = new Dialogs())
            {
                Click(frm, "btnOk_Click");
                Assert.Equal(new[] { "充值成功!" }, d.Texts);
            }
            // Balance 100 + 50 = 150.
            Assert.Equal(150m, Convert.ToDecimal(ka.getKaByKNo2("9001").Rows[0]["je"]));
            DataRow rec = ka.getKaRecByKNo("9001").Rows[0];
            // The record keeps the amounts before, added and after, which are 100, 50 and 150, and
            // takes its operator from Common.UserName.
            Assert.Equal(new[] { 100m, 50m, 150m }, new[] { Convert.ToDecimal(rec["bje"]), Convert.ToDecimal(rec["zje"]), Convert.ToDecimal(rec["yje"]) });
            Assert.Equal("admin", rec["oper"]);
        }

        [Fact]
        public void RechargeOfALostCardIsRefused()
        {
            // The card is in the lost state, so the recharge must leave the balance at 100 and
            // write no record; the message text is not checked.
            Card("9002", "挂失");
            var frm = new vip.FormChongZhi();
            Set(frm, "txtKNo", "9002");
            Set(frm, "txtJe", "50");
            using (var d = new Dialogs())
                Click(frm, "btnOk_Click");
            Assert.Equal(100m, Convert.ToDecimal(ka.getKaByKNo2("9002").Rows[0]["je"]));
            Assert.Equal(0, ka.getKaRecByKNo("9002").Rows.Count);
        }

        [Fact]
        public void PasswordChangesOnlyWithTheRightOldOne()
        {
            Card("9003", "正常");
            var frm = new vip.FormChangeKaPwd();
            Set(frm, "txtKNo", "9003");
            Set(frm, "txtOld", "999");
            Set(frm, "txtNew", "222");
            Set(frm, "txtNew2", "222");
            using (var d = new Dialogs())
            {
                // The old password 999 does not match 111, so the stored password stays unchanged.
                Click(frm, "btnOk_Click");
                Assert.Equal("111", ka.getKaByKNo2("9003").Rows[0]["pwd"]);
                Set(frm, "txtOld", "111");
                Click(frm, "btnOk_Click");
                Assert.Equal(new[] { "原密码不正确!", "密码修改成功!" }, d.Texts);
            }
            Assert.Equal("222", ka.getKaByKNo2("9003").Rows[0]["pwd"]);
        }
    }
}
