/*
 * Transfer document between two warehouses on FormCunEntry. save checks both warehouse picks and
 * refuses a transfer to the same warehouse, then writes a header with status 未审核 and one detail
 * per grid line.
 */
using System;
using System.Data;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.common;

namespace QuateVex.cun
{
    public class FDiaoBo : FormCunEntry
    {
        private ComboBox comboOut;
        private ComboBox comboIn;
        private TextBox textSqr;
        private TextBox textYwy;
        private DateTimePicker dateZ;

        public FDiaoBo()
        {
            InitializeComponent();
        }

        protected override bool save()
        {
            if (!picked(comboOut, "调出仓库") || !picked(comboIn, "调入仓库"))
                return false;
            string cck = comboOut.SelectedValue.ToString(), rck = comboIn.SelectedValue.ToString();
            // The warehouses are compared by bh, so picking the same entry in both lists is
            // refused before anything is written.
            if (cck == rck)
                return refuse("调出仓库和调入仓库不能相同!");
            IDiaoBo db = new DiaoBoAccDal();
            string bh = db.getNewBh();
            if (bh == "return_error" || !db.addDiaoBoRec(bh, dateZ.Value, Common.UserName, textYwy.Text, textSqr.Text, cck, rck, "未审核", "", ""))
                return refuse("保存失败!");
            // This form adds no location column, so the location argument of each detail is an
            // empty string.
            foreach (DataRow r in lines.Rows)
                if (!db.addDiaoBoDetail(db.getBhDiaoBoDetail(), bh, r["ItemBh"].ToString(), r["ItemName"].ToString(), "", r["unit"].ToString(), (decimal)r["price"], (decimal)r["num"], "", ""))
                    return refuse("保存失败!");
            return true;
        }

        private void InitializeComponent()
        {
            this.comboOut = addWarehouse("调出仓库：");
            this.comboIn = addWarehouse("调入仓库：");
            this.textSqr = addText("申请人：");
            this.textYwy = addText("业务员：");
            this.dateZ = addDate("日期：");
            this.priceColumn = "Price2";
            this.Name = "FDiaoBo";
            this.Text = "调拨单";
        }
    }
}
