/*
 * Purchase order entry form. Saving checks that a supplier is chosen, then writes the order as
 * '未审核' under a new bh with total() as dje. It then adds each line under that bh.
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
    public class FormCaiGouDingHuo : FormDocEntry
    {
        private ComboBox comboSup;
        private DateTimePicker dateZ;
        private TextBox textYwy;
        private TextBox textJs;
        private TextBox textHy;
        private TextBox textFp;
        private DateTimePicker dateYj;
        private TextBox textAddr;
        private TextBox textDes;

        public FormCaiGouDingHuo()
        {
            InitializeComponent();
        }

        protected override bool save()
        {
            if (!picked(comboSup, "供应商"))
                return false;
            ICaiGouDingHuo dh = new CaiGouDingHuoAccDal();
            string bh = dh.getNewBh();
            // ht, bj and bz go in empty, and xq and yxq take the current time; besides the order
            // date, only the delivery date yj comes from a picker.
            bool ok = dh.addCaiGouDingHuo(bh, dateZ.Value, Common.UserName, textYwy.Text, comboSup.SelectedValue.ToString(), textJs.Text, textHy.Text, textFp.Text, "", "",
                DateTime.Now, dateYj.Value, DateTime.Now, textAddr.Text, total(), "", "未审核", "", textDes.Text);
            // A failed insert stops the rest through &&; dc, shv and she always go in as 0.
            foreach (DataRow r in lines.Rows)
                ok = ok && dh.addCaiGouDingHuoDetail(dh.getNewBhCaiGouDingHuoDetail(), bh, r["ItemBh"].ToString(), r["ItemName"].ToString(), "", r["unit"].ToString(),
                    (decimal)r["num"], (decimal)r["price"], (decimal)r["je"], 0, 0, 0, "");
            return ok || refuse("保存失败!");
        }

        private void InitializeComponent()
        {
            ISupplier sup = new SupplierAccDal();
            this.priceColumn = "Price2";
            this.comboSup = addCombo("供应商：", sup.getSupplierByName(""), "Name", "bh");
            this.comboSup.Name = "comboSup";
            this.dateZ = addDate("日期：");
            this.dateZ.Name = "dateZ";
            this.textYwy = addText("业务员：");
            this.textYwy.Name = "textYwy";
            this.dateYj = addDate("交货日期：");
            this.dateYj.Name = "dateYj";
            this.textJs = addText("结算方式：");
            this.textHy = addText("货运方式：");
            this.textFp = addText("发票类型：");
            this.textAddr = addText("交货地址：");
            this.textDes = addText("备注：");
            this.Name = "FormCaiGouDingHuo";
            this.Text = "采购订货单";
        }
    }
}
