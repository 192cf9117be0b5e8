using System;
using System.Data;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.common;

namespace QuateVex.cun
{
    public class FRuKu : FormCunEntry
    {
        private TextBox textRes;
        private ComboBox comboCk;
        private TextBox textYwy;
        private TextBox textSqr;
        private TextBox textYsdh;
        private DateTimePicker dateZ;

        public FRuKu()
        {
            InitializeComponent();
        }

        protected override bool save()
        {
            if (!picked(comboCk, "仓库"))
                return false;
            IRuKu rk = new RuKuAccDal();
            string bh = rk.getNewBh();
            // The header must be stored before the lines, because each line carries its bh.
            if (bh == "return_error" || !rk.addRuKuRec(bh, textRes.Text, Common.UserName, dateZ.Value, comboCk.SelectedValue.ToString(), textYwy.Text, textYsdh.Text, textSqr.Text, "", "未审核", ""))
                return refuse("保存失败!");
            // A failing line stops the save, and the header and earlier lines stay written.
            foreach (DataRow r in lines.Rows)
                if (!rk.addRuKuDetail(rk.getNewBhRuKuDetail(), bh, r["ItemBh"].ToString(), r["ItemName"].ToString(), r["CangWei"].ToString(), (decimal)r["price"], (decimal)r["num"], ""))
                    return refuse("保存失败!");
            return true;
        }

        /// <summary>
        /// Like the transfer form, this form prices lines from Price2.
        /// </summary>
        private void InitializeComponent()
        {
            this.textRes = addText("入库原因：");
            this.comboCk = addWarehouse("仓库：");
            this.textYwy = addText("业务员：");
            this.textSqr = addText("申请人：");
            this.textYsdh = addText("收货单号：");
            this.dateZ = addDate("日期：");
            addLocation();
            this.priceColumn = "Price2";
            this.Name = "FRuKu";
            this.Text = "入库单";
        }
    }
}
