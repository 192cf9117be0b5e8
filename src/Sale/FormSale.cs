/*
 * Sales document form: on save it validates the customer and amounts, checks a member card when
 * that payment is chosen, writes the sale record and its lines, then debits the card and logs the
 * card change. The steps chain through ok, so the first failed write skips the rest.
 */
using System;
using System.Data;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.common;
using QuateVex.Class;

namespace QuateVex.Sale
{
    public class FormSale : FormSaleEntry
    {
        private TextBox textYwy, textKa, textYh, textSs, textFph, textDes;
        private ComboBox comboJs;
        private DateTimePicker dateZ;

        public FormSale()
        {
            InitializeComponent();
        }

        protected override bool save()
        {
            decimal yhje, ssje;
            if (!picked(comboCus, "客户") || !number(textYh, "优惠金额", out yhje) || !number(textSs, "实收金额", out ssje))
                return false;
            IKa ka = new KaAccDal();
            // The card number is kept only for 会员卡 payment; cash sales store an empty one.
            string kno = comboJs.Text == "会员卡" ? textKa.Text : "";
            decimal before = 0;
            DataRow card = null;
            if (comboJs.Text == "会员卡")
            {
                DataTable dt = ka.getKaByKNo2(kno);
                // Looks for an exact kno match; if several rows match, the last one is used.
                if (dt != null)
                    foreach (DataRow r in dt.Rows)
                        if (r["kno"].ToString() == kno)
                            card = r;
                if (card == null)
                    return refuse("会员卡不存在!");
                before = Tool.MyConvertDecimal(card["je"].ToString());
                if (card["kstate"].ToString() != "正常")
                    return refuse("会员卡状态不正常!");
                // The card must cover the received amount: a balance of 100 with ssje 30 passes
                // and is left at 70.
                if (before < ssje)
                    return refuse("会员卡余额不足!");
            }
            ISaleRec sr = new SaleRecAccDal();
            IItem item = new ItemAccDal();
            string bh = sr.getBh();
            decimal ckje = total();
            // getBh answers "return_error" on failure, which stops the save; the payable amount is
            // ckje - yhje, e.g. 200 - 20 = 180.
            bool ok = bh != "return_error" && sr.addSaleRec(bh, Common.UserName, textYwy.Text, comboCus.SelectedValue.ToString(), comboCus.Text, comboJs.Text, kno, "", dateZ.Value, "", "",
                ckje, yhje, ckje - yhje, ssje, textFph.Text, "", DateTime.Now, "", "", 0, 0, 0, "", "", dateZ.Value, "未审核", "", "", textDes.Text);
            foreach (DataRow r in lines.Rows)
            {
                DataTable it = item.getItemByBh(r["ItemBh"].ToString());
                // price2 comes from the item's Price2, or 0 when the item is not found.
                decimal price2 = it != null && it.Rows.Count > 0 ? Tool.MyConvertDecimal(it.Rows[0]["Price2"].ToString()) : 0;
                ok = ok && sr.addSaleRecDetail(sr.getBhSaleRecDetail(), bh, r["ItemBh"].ToString(), r["bm"].ToString(), r["ItemName"].ToString(), "", r["unit"].ToString(),
                    (decimal)r["num"], (decimal)r["price"], price2, (decimal)r["je"], Common.UserName, "");
            }
            // The card is debited only after the record and every line are written.
            if (ok && card != null)
                ok = ka.updateKaJeByKNo(kno, before - ssje) && ka.addKaRec(ka.getNewBhKaRec(), dateZ.Value, Common.UserName, kno, card["KType"].ToString(), card["name"].ToString(),
                    before, -ssje, before - ssje, 0, 0, "", "未审核", "", "");
            return ok || refuse("保存失败!");
        }

        private void InitializeComponent()
        {
            addCustomer();
            this.textYwy = addText("业务员：");
            this.dateZ = addDate("日期：");
            this.comboJs = addCombo("结算方式：", null, "", "");
            this.comboJs.Items.AddRange(new object[] { "现金", "会员卡" });
            this.comboJs.SelectedIndex = 0;
            this.textKa = addText("会员卡号：");
            this.textYh = addText("优惠金额：", "0");
            this.textSs = addText("实收金额：");
            this.textFph = addText("发票号：");
            this.textDes = addText("备注：");
            this.Name = "FormSale";
            this.Text = "销售单";
        }
    }
}
