/*
 * Purchase document entry form on the shared base form. Saving writes the header as '未审核' with an
 * empty shr under a new bh, then one detail row per line.
 */
using System;
using System.Data;
using System.Windows.Forms;
using QuateVex.Class;
using QuateVex.common;
using QuateVex.inter;
using QuateVex.AccessDal;

namespace QuateVex.jin
{
    public class FormCaiGou : FormDocEntry
    {
        private ComboBox comboSup;
        private ComboBox comboCk;
        private DateTimePicker dateZ;
        private TextBox textYwy;
        private TextBox textDhbh;
        private TextBox textYhje;
        private TextBox textSfje;
        private TextBox textYf;
        private DateTimePicker dateF;
        private DateTimePicker dateX;
        private TextBox textJs;
        private TextBox textFp;
        private TextBox textHy;
        private TextBox textJsr;
        private TextBox textDes;

        public FormCaiGou()
        {
            InitializeComponent();
        }

        protected override bool save()
        {
            decimal yhje, sfje, yf;
            // Any failed check ends the save with false before anything is written.
            if (!picked(comboSup, "供应商") || !picked(comboCk, "仓库") || !number(textYhje, "优惠金额", out yhje)
                || !number(textSfje, "实付金额", out sfje) || !number(textYf, "运费", out yf))
                return false;
            ICaiGouRec cg = new CaiGouRecAccDal();
            string bh = cg.getNewBhCaiGouRec();
            decimal ckje = total();
            // The payable amount yfje is total() less the discount: a total of 1000 with 50 off
            // stores 950.
            bool ok = cg.addCaiGouRec(bh, dateZ.Value, Common.UserName, comboSup.SelectedValue.ToString(), comboCk.SelectedValue.ToString(), textYwy.Text, textJs.Text, textFp.Text, textHy.Text,
                ckje, yhje, ckje - yhje, sfje, yf, dateF.Value, dateX.Value, textJsr.Text, textDhbh.Text, "未审核", "", textDes.Text);
            // Once an insert fails, && skips the remaining inserts and their bh requests; num,
            // price and je must hold decimals or the casts throw.
            foreach (DataRow r in lines.Rows)
                ok = ok && cg.addCaiGouDetail(cg.getNewBhCaiGouDetail(), bh, r["ItemBh"].ToString(), r["ItemName"].ToString(), "", r["unit"].ToString(),
                    (decimal)r["num"], (decimal)r["price"], (decimal)r["je"], 0, 0, "");
            return ok || refuse("保存失败!");
        }

        /// <summary>
        /// Warehouses come from getCkByName(""), which ICangKu documents as the first ten. Both
        /// combos yield the record's bh as SelectedValue.
        /// </summary>
        private void InitializeComponent()
        {
            ISupplier sup = new SupplierAccDal();
            ICangKu ck = new CangKuAccDal();
            this.priceColumn = "Price2";
            this.comboSup = addCombo("供应商：", sup.getSupplierByName(""), "Name", "bh");
            this.comboSup.Name = "comboSup";
            this.comboCk = addCombo("仓库：", ck.getCkByName(""), "name", "bh");
            this.comboCk.Name = "comboCk";
            this.dateZ = addDate("日期：");
            this.textYwy = addText("业务员：");
            this.textDhbh = addText("订货单号：");
            this.textDhbh.Name = "textDhbh";
            this.textYhje = addText("优惠金额：", "0");
            this.textYhje.Name = "textYhje";
            this.textSfje = addText("实付金额：", "0");
            this.textSfje.Name = "textSfje";
            this.textYf = addText("运费：", "0");
            this.textYf.Name = "textYf";
            this.dateF = addDate("付款日期：");
            this.dateX = addDate("截至日期：");
            this.textJs = addText("结算方式：");
            this.textFp = addText("发票类型：");
            this.textHy = addText("货运方式：");
            this.textJsr = addText("经手人：");
            this.textDes = addText("备注：");
            this.Name = "FormCaiGou";
            this.Text = "采购单";
        }
    }
}
