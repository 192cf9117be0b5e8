/*
 * Advance payment form. New records are added unapproved, a loaded record is updated in place
 * keeping its state and approver, and approve marks a record approved. Unlike the other account
 * forms here, it does not call filter.
 */
using System;
using System.Data;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.common;
using QuateVex.Class;

namespace QuateVex.ZhangKuan
{
    public class FormYuFuKuan : FormZhangKuan
    {
        private IYuFuKuan dal = new YuFuKuanAccDal();
        private ComboBox comboDw;
        private ComboBox comboAcc;
        private TextBox textJe;
        private TextBox textDes;

        public FormYuFuKuan()
        {
            InitializeComponent();
        }

        protected override DataTable query(DateTime start, DateTime end, string text)
        {
            // Empty filter text searches by date; otherwise the text is matched as the unit and
            // the dates are ignored.
            return text == "" ? dal.getYuFuKuanByDate(start, end) : dal.getYuFuKuanByDanWei(text);
        }

        protected override bool? save()
        {
            decimal je;
            if (!need(comboDw.Text, "单位") || !number(textJe.Text, "预付金额", out je))
                return null;
            // bh is empty when no record is loaded, so a new number is taken. The two zeros before
            // je are written the same way on add and update.
            if (bh == "")
                return dal.addYuFuKuan(dal.getNewBh(), dateZ.Value, Common.UserName, comboDw.Text, "", account(comboAcc, "Bank"), account(comboAcc, "Acc"),
                    0, 0, je, fpType.Text, fpHao.Text, jsType.Text, jsAcc.Text, zpHao.Text, pzHao.Text, "未审核", "", textDes.Text);
            // State and approver come from the loaded row, so saving an edit keeps them.
            return dal.updateYuFuKuanByBh(dateZ.Value, Common.UserName, comboDw.Text, "", account(comboAcc, "Bank"), account(comboAcc, "Acc"),
                0, 0, je, fpType.Text, fpHao.Text, jsType.Text, jsAcc.Text, zpHao.Text, pzHao.Text, current["state"].ToString(), current["shr"].ToString(), textDes.Text, bh);
        }

        protected override bool approve(string bh)
        {
            return dal.updateYuFuKuanState(bh, "已审核", Common.UserName);
        }

        /// <summary>
        /// Fields are tied to grid columns, with the amount bound to byf, the column the grid shows
        /// as the advance amount.
        /// </summary>
        private void InitializeComponent()
        {
            ISupplier sup = new SupplierAccDal();
            this.comboDw = addPicker("供应商：", "danwei", sup.getSupplierByName);
            this.comboAcc = addAccount("账户：", "acc");
            this.textJe = addText("预付金额：", "byf");
            addBill();
            this.textDes = addText("备注：", "des");
            Tool.addColumns(dataGridView1, "danwei", "单位", "bank", "银行", "acc", "账号", "byf", "预付金额", "FpType", "发票类型", "FpHao", "发票号",
                "JsType", "结算方式", "zdate", "日期", "oper", "操作员", "state", "状态", "shr", "审核人", "des", "备注");
            this.canChange = true;
            this.button4.Enabled = true;
            this.Name = "FormYuFuKuan";
            this.Text = "预付款";
        }
    }
}
