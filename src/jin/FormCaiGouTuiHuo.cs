/*
 * Purchase return entry form. After a supplier and a warehouse are chosen, saving writes the
 * return header as '未审核' under a new bh and adds each line against that same bh.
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
    public class FormCaiGouTuiHuo : FormDocEntry
    {
        private ComboBox comboSup;
        private ComboBox comboCk;
        private TextBox textRkbh;
        private DateTimePicker dateZ;
        private TextBox textYwy;
        private TextBox textJs;
        private TextBox textFp;
        private TextBox textFphao;
        private TextBox textHy;
        private TextBox textDes;

        public FormCaiGouTuiHuo()
        {
            InitializeComponent();
        }

        protected override bool save()
        {
            if (!picked(comboSup, "供应商") || !picked(comboCk, "仓库"))
                return false;
            ITuiHuo th = new TuiHuoAccDal();
            string bh = th.getNewBh();
            // The purchase document number is typed by hand into textRkbh and passed on as
            // entered.
            bool ok = th.addTuiHuoRec(bh, textRkbh.Text, comboCk.SelectedValue.ToString(), textYwy.Text, Common.UserName, dateZ.Value, comboSup.SelectedValue.ToString(),
                textJs.Text, textFp.Text, textFphao.Text, textHy.Text, 0, "", DateTime.Now, DateTime.Now, "未审核", "", textDes.Text);
            // Each line carries the row's bm and ItemName with its price and num; the other
            // numbers go in as 0 and the text fields as "".
            foreach (DataRow r in lines.Rows)
                ok = ok && th.addTuiHuoDetail(bh, r["bm"].ToString(), "", r["ItemName"].ToString(), (decimal)r["price"], 0, (decimal)r["num"], 0, "", "");
            return ok || refuse("保存失败!");
        }

        private void InitializeComponent()
        {
            ISupplier sup = new SupplierAccDal();
            ICangKu ck = new CangKuAccDal();
            this.priceColumn = "Price2";
            this.comboSup = addCombo("供应商：", sup.getSupplierByName(""), "Name", "bh");
            this.comboSup.Name = "comboSup";
            this.comboCk = addCombo("仓库：", ck.getCkByName(""), "name", "bh");
            this.comboCk.Name = "comboCk";
            this.textRkbh = addText("采购单号：");
            this.textRkbh.Name = "textRkbh";
            this.dateZ = addDate("日期：");
            this.textYwy = addText("业务员：");
            this.textJs = addText("结算方式：");
            this.textFp = addText("发票类型：");
            this.textFphao = addText("发票号：");
            this.textHy = addText("货运方式：");
            this.textDes = addText("备注：");
            this.Name = "FormCaiGouTuiHuo";
            this.Text = "采购退货单";
        }
    }
}
