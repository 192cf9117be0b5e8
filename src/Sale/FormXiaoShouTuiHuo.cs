/*
 * Sales return form: choosing a customer lists that customer's sales records in comboSale. Save
 * writes a return header with the chosen sale and warehouse, then one detail per line keyed by
 * item code.
 */
using System;
using System.Data;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.common;

namespace QuateVex.Sale
{
    public class FormXiaoShouTuiHuo : FormSaleEntry
    {
        private ComboBox comboSale, comboCk;
        private TextBox textYwy, textJs, textHy, textFp, textFph, textAddr, textDes;
        private DateTimePicker dateZ;

        public FormXiaoShouTuiHuo()
        {
            InitializeComponent();
        }

        private void comboCus_SelectedValueChanged(object sender, EventArgs e)
        {
            ISaleRec sr = new SaleRecAccDal();
            // All dates are covered, from 1900-01-01 through DateTime.MaxValue.Date; with no
            // customer the list is cleared.
            comboSale.DataSource = comboCus.SelectedValue == null ? null : sr.getSaleRecByCusBhAndDate(comboCus.SelectedValue.ToString(), new DateTime(1900, 1, 1), DateTime.MaxValue.Date);
            comboSale.DisplayMember = comboSale.ValueMember = "bh";
        }

        protected override bool save()
        {
            if (!picked(comboCus, "客户"))
                return false;
            ISaleTuiHuoRec th = new SaleTuiHuoAccDal();
            string bh = th.getNewBh();
            // Convert.ToString turns an unselected sale or warehouse into an empty string.
            bool ok = bh != "return_error" && th.addSaleTuiHuoRec(bh, Convert.ToString(comboSale.SelectedValue), Convert.ToString(comboCk.SelectedValue), comboCus.SelectedValue.ToString(),
                dateZ.Value, Common.UserName, textYwy.Text, textJs.Text, textHy.Text, textFp.Text, textFph.Text, 0, textAddr.Text, DateTime.Now, DateTime.Now, "未审核", "", textDes.Text);
            foreach (DataRow r in lines.Rows)
                ok = ok && th.addSaleTuiHuoDetail(th.getNewBhSaleTuiHuoDetail(), bh, r["bm"].ToString(), r["ItemName"].ToString(), "", r["unit"].ToString(), (decimal)r["num"], (decimal)r["price"], 0, 0, "");
            return ok || refuse("保存失败!");
        }

        /// <summary>
        /// The handler is also attached to textCus after addCustomer, so when the user types, the
        /// customer list is rebound first and the sales list second.
        /// </summary>
        private void InitializeComponent()
        {
            addCustomer();
            this.comboSale = addCombo("销售单：", null, "bh", "bh");
            ICangKu ck = new CangKuAccDal();
            this.comboCk = addCombo("仓库：", ck.getCkByName(""), "name", "bh");
            this.textYwy = addText("业务员：");
            this.dateZ = addDate("日期：");
            this.textJs = addText("结算方式：");
            this.textHy = addText("货运方式：");
            this.textFp = addText("发票类型：");
            this.textFph = addText("发票号：");
            this.textAddr = addText("地址：");
            this.textDes = addText("备注：");
            this.comboCus.SelectedValueChanged += new EventHandler(this.comboCus_SelectedValueChanged);
            this.textCus.TextChanged += new EventHandler(this.comboCus_SelectedValueChanged);
            comboCus_SelectedValueChanged(null, null);
            this.Name = "FormXiaoShouTuiHuo";
            this.Text = "销售退货单";
        }
    }
}
