/*
 * Stock-out document on FormCunEntry: save writes a header row with status 未审核, then one detail
 * row per grid line, each with its own new detail number. The same picked date is passed for both
 * date parameters of the header.
 */
using System;
using System.Data;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.common;

namespace QuateVex.cun
{
    public class FChuKu : FormCunEntry
    {
        private TextBox textType;
        private ComboBox comboCk;
        private DateTimePicker dateC;

        public FChuKu()
        {
            InitializeComponent();
        }

        protected override bool save()
        {
            if (!picked(comboCk, "仓库"))
                return false;
            IChuKu ck = new ChuKuAccDal();
            string bh = ck.getBh();
            if (bh == "return_error" || !ck.addChuKuRec(bh, textType.Text, Common.UserName, dateC.Value, comboCk.SelectedValue.ToString(), dateC.Value, "未审核", "", ""))
                return refuse("保存失败!");
            // A failing detail returns through refuse after the header and the earlier details are
            // already written.
            foreach (DataRow r in lines.Rows)
                if (!ck.addChuKuDetail(ck.getBhChuKuDetail(), bh, r["ItemBh"].ToString(), r["ItemName"].ToString(), r["CangWei"].ToString(), (decimal)r["price"], (decimal)r["num"], ""))
                    return refuse("保存失败!");
            return true;
        }

        private void InitializeComponent()
        {
            this.textType = addText("出库类型：");
            this.comboCk = addWarehouse("仓库：");
            this.dateC = addDate("出库日期：");
            addLocation();
            this.Name = "FChuKu";
            this.Text = "出库单";
        }
    }
}
