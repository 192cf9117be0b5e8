/*
 * Form for supplier payables. save adds a record for the supplier chosen in the picker. delete
 * removes a record. query lists the records of one supplier. No approve is overridden and no state
 * is stored.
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
    public class FormYingFuKuan : FormZhangKuan
    {
        private IYingFuKuan dal = new YingFuKuanAccDal();
        private ComboBox comboSup;
        private ComboBox comboAcc;
        private TextBox textYf;
        private TextBox textByf;
        private DateTimePicker dateQx;
        private TextBox textDh;
        private TextBox textDes;

        public FormYingFuKuan()
        {
            InitializeComponent();
        }

        protected override DataTable query(DateTime start, DateTime end, string text)
        {
            // The picker's Tag holds its name lookup function. Through it, the filter text (or the
            // combo text when that is empty) is turned into a supplier code. The dates are not
            // used.
            return dal.getYingFuKuanBySupBh(bhOf((Func<string, DataTable>)comboSup.Tag, text == "" ? comboSup.Text : text));
        }

        protected override bool? save()
        {
            decimal yf, byf;
            string sup = bhOf(comboSup);
            // The supplier must resolve to a code; the current-period amount is checked with an
            // extra true argument that the total amount does not get.
            if (!need(sup, "供应商") || !number(textYf.Text, "应付金额", out yf) || !number(textByf.Text, "本期应付", out byf, true))
                return null;
            return dal.addYingFuKuan(dal.getNewBh(), dateZ.Value, Common.UserName, sup, "", account(comboAcc, "Bank"), account(comboAcc, "Acc"),
                yf, byf, dateQx.Value, textDh.Text, textDes.Text);
        }

        protected override bool delete(string bh)
        {
            return dal.deleteYingFuKuan(bh);
        }

        private void InitializeComponent()
        {
            ISupplier sup = new SupplierAccDal();
            this.comboSup = addPicker("供应商：", null, sup.getSupplierByName);
            this.comboAcc = addAccount("账户：", null);
            this.textYf = addText("应付金额：", null);
            this.textByf = addText("本期应付：", null);
            this.dateQx = addDate("付款期限：", null);
            this.textDh = addText("原始单号：", null);
            this.textDes = addText("备注：", null);
            Tool.addColumns(dataGridView1, "SupBh", "供应商编号", "yf", "应付金额", "byf", "本期应付", "qx", "付款期限", "bank", "银行", "acc", "账号",
                "ysdh", "原始单号", "zdate", "日期", "oper", "操作员", "des", "备注");
            filter(false, "供应商：");
            this.button5.Enabled = true;
            this.Name = "FormYingFuKuan";
            this.Text = "应付款";
        }
    }
}
