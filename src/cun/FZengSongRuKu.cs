/*
 * Free-goods stock-in document on FormCunEntry: only the warehouse must be picked, and the
 * supplier, receipt number, handler and note are taken as entered. save writes a header with
 * status 未审核, then one detail per grid line, including its 仓位 value.
 */
using System;
using System.Data;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.common;

namespace QuateVex.cun
{
    public class FZengSongRuKu : FormCunEntry
    {
        private ComboBox comboSup;
        private ComboBox comboCk;
        private TextBox textYsdh;
        private TextBox textJsr;
        private DateTimePicker dateZ;
        private TextBox textDes;

        public FZengSongRuKu()
        {
            InitializeComponent();
        }

        protected override bool save()
        {
            if (!picked(comboCk, "仓库"))
                return false;
            IZengSongRuKuRec zs = new ZengSongRuKuAccDal();
            string bh = zs.getNewBh();
            // Convert.ToString turns an empty supplier selection into an empty string, whereas the
            // warehouse value is read with ToString after the picked check.
            if (bh == "return_error" || !zs.addZengSongRuKuRec(bh, Convert.ToString(comboSup.SelectedValue), comboCk.SelectedValue.ToString(), textYsdh.Text, textJsr.Text, dateZ.Value, "未审核", Common.UserName, "", textDes.Text))
                return refuse("保存失败!");
            // Details key items by the line's bm column and take quantity before price.
            foreach (DataRow r in lines.Rows)
                if (!zs.addZengSongRuKuDetail(zs.getNewBhZengSongRuKuDetail(), bh, r["bm"].ToString(), "", r["ItemName"].ToString(), r["unit"].ToString(), (decimal)r["num"], (decimal)r["price"], r["CangWei"].ToString(), ""))
                    return refuse("保存失败!");
            return true;
        }

        private void InitializeComponent()
        {
            ISupplier sup = new SupplierAccDal();
            this.comboSup = addCombo("供应商：", sup.getSupplierByName(""), "Name", "bh");
            this.comboCk = addWarehouse("仓库：");
            this.textYsdh = addText("验收单号：");
            this.textJsr = addText("经手人：");
            this.dateZ = addDate("日期：");
            this.textDes = addText("备注：");
            addLocation();
            this.priceColumn = "Price2";
            this.Name = "FZengSongRuKu";
            this.Text = "赠送入库单";
        }
    }
}
