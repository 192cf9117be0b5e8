/*
 * Sales order form: save validates the customer, deposit, discount and tax rate, writes the order
 * header, then one detail per line, stopping at the first failed write.
 */
using System;
using System.Data;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.common;

namespace QuateVex.Sale
{
    public class FormXiaoShouDingHuo : FormSaleEntry
    {
        private TextBox textYwy, textJs, textFp, textHy, textHt, textDje, textDc, textShv, textAddr, textDes;
        private DateTimePicker dateZ, dateXq, dateYj, dateYxq;

        public FormXiaoShouDingHuo()
        {
            InitializeComponent();
        }

        protected override bool save()
        {
            decimal dje, dc, shv;
            if (!picked(comboCus, "客户") || !number(textDje, "定金", out dje) || !number(textDc, "折扣", out dc) || !number(textShv, "税率", out shv))
                return false;
            ISaleDingHuo dh = new SaleDingHuoAccDal();
            string bh = dh.getNewBh();
            // "return_error" from getNewBh stops the save before any write.
            bool ok = bh != "return_error" && dh.addSaleDingHuo(bh, dateZ.Value, Common.UserName, textYwy.Text, comboCus.SelectedValue.ToString(), textJs.Text, textHy.Text, textFp.Text,
                textHt.Text, "", dateXq.Value, dateYj.Value, dateYxq.Value, textAddr.Text, dje, "", "未审核", "", textDes.Text);
            foreach (DataRow r in lines.Rows)
            {
                decimal je = (decimal)r["je"];
                // Every line gets the same discount and rate; the tax is je * shv / 100, e.g. 200
                // at a rate of 13 gives 26.
                ok = ok && dh.addSaleDingHuoDetail(dh.getNewBhSaleDingHuoDetail(), bh, r["ItemBh"].ToString(), r["ItemName"].ToString(), "", r["unit"].ToString(),
                    (decimal)r["num"], (decimal)r["price"], je, dc, shv, je * shv / 100, "");
            }
            return ok || refuse("保存失败!");
        }

        /// <summary>
        /// Sixteen header fields fill four rows; 定金, 折扣 and 税率 start at 0, 100 and 0, which clear()
        /// restores.
        /// </summary>
        private void InitializeComponent()
        {
            addCustomer();
            this.textYwy = addText("业务员：");
            this.dateZ = addDate("日期：");
            this.textJs = addText("结算方式：");
            this.textFp = addText("发票类型：");
            this.textHy = addText("货运方式：");
            this.textHt = addText("合同号：");
            this.dateXq = addDate("需求日期：");
            this.dateYj = addDate("预交日期：");
            this.dateYxq = addDate("有效期：");
            this.textDje = addText("定金：", "0");
            this.textDc = addText("折扣(%)：", "100");
            this.textShv = addText("税率(%)：", "0");
            this.textAddr = addText("地址：");
            this.textDes = addText("备注：");
            this.Name = "FormXiaoShouDingHuo";
            this.Text = "销售订货单";
        }
    }
}
