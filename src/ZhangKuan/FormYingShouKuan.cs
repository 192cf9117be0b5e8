/*
 * Form for customer receivables. save adds a record for the customer chosen in the picker. delete
 * removes a record. query lists one customer's records. There is no approval step and no state.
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
    public class FormYingShouKuan : FormZhangKuan
    {
        private IYingShouKuan dal = new YingShouKuanAccDal();
        private ComboBox comboCus;
        private ComboBox comboAcc;
        private TextBox textYs;
        private TextBox textBys;
        private DateTimePicker dateQx;
        private TextBox textDh;
        private TextBox textDes;

        public FormYingShouKuan()
        {
            InitializeComponent();
        }

        protected override DataTable query(DateTime start, DateTime end, string text)
        {
            // The name lookup stored in the picker's Tag maps the filter text, or the combo text
            // when the filter is empty, to a customer code; the date range plays no part.
            return dal.getYingShouKuanByCusBh(bhOf((Func<string, DataTable>)comboCus.Tag, text == "" ? comboCus.Text : text));
        }

        protected override bool? save()
        {
            decimal ys, bys;
            string cus = bhOf(comboCus);
            // An unresolved customer fails the first check. Only the current-period amount is
            // parsed with the extra true argument.
            if (!need(cus, "客户") || !number(textYs.Text, "应收金额", out ys) || !number(textBys.Text, "本期应收", out bys, true))
                return null;
            return dal.addYingShouKuan(dal.getNewBh(), dateZ.Value, Common.UserName, cus, "", account(comboAcc, "Bank"), account(comboAcc, "Acc"),
                ys, bys, dateQx.Value, textDh.Text, textDes.Text);
        }

        protected override bool delete(string bh)
        {
            return dal.deleteYingShouKuan(bh);
        }

        private void InitializeComponent()
        {
            ICustomer cus = new CustomerAccDal();
            this.comboCus = addPicker("客户：", null, cus.getCustomerByName);
            this.comboAcc = addAccount("账户：", null);
            this.textYs = addText("应收金额：", null);
            this.textBys = addText("本期应收：", null);
            this.dateQx = addDate("收款期限：", null);
            this.textDh = addText("原始单号：", null);
            this.textDes = addText("备注：", null);
            Tool.addColumns(dataGridView1, "CusBh", "客户编号", "ys", "应收金额", "bys", "本期应收", "qx", "收款期限", "bank", "银行", "acc", "账号",
                "ysdh", "原始单号", "zdate", "日期", "oper", "操作员", "des", "备注");
            filter(false, "客户：");
            this.button5.Enabled = true;
            this.Name = "FormYingShouKuan";
            this.Text = "应收款";
        }
    }
}
