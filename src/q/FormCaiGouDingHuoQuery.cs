/*
 * Lists purchase orders through the shared query form. Its search, line lookup and column setup
 * are static helpers taking an approved flag, so an approval form can call the same code for
 * unapproved orders.
 */
using System;
using System.Data;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.Class;

namespace QuateVex.q
{
    public class FormCaiGouDingHuoQuery : FormDocQuery
    {
        public FormCaiGouDingHuoQuery()
        {
            InitializeComponent();
        }

        // Shared with ShenHe.FormCaiGouDingHuoShenHe: approved orders, or unapproved ones (approved false).
        internal static DataTable find(string criterion, DateTime start, DateTime end, string text, bool approved)
        {
            ICaiGouDingHuo dh = new CaiGouDingHuoAccDal();
            // Each criterion picks one of three order searches, using the suffix-2 one when
            // approved is false. Any other criterion returns null, which the base form's query
            // button treats as no result.
            if (criterion == "供应商")
                return approved ? dh.getCaiGouDingHuoByDateSup(start, end, text) : dh.getCaiGouDingHuoByDateSup2(start, end, text);
            if (criterion == "操作员")
                return approved ? dh.getCaiGouDingHuoByDateOper(start, end, text) : dh.getCaiGouDingHuoByDateOper2(start, end, text);
            if (criterion == "业务员")
                return approved ? dh.getCaiGouDingHuoByDateYwy(start, end, text) : dh.getCaiGouDingHuoByDateYwy2(start, end, text);
            return null;
        }

        internal static DataTable lines(string bh)
        {
            ICaiGouDingHuo dh = new CaiGouDingHuoAccDal();
            return dh.getCaiGouDingHuoDetailByCaiGouDingHuoBh(bh);
        }

        /// <summary>
        /// Columns are appended after the hidden bh column that FormDocQuery adds first, keeping bh
        /// in Cells[0] for line lookups.
        /// </summary>
        internal static void columns(DataGridView records, DataGridView details)
        {
            Tool.addColumns(records, "zdate", "日期", "sup", "供应商", "oper", "操作员", "ywy", "业务员", "js", "结算方式", "hy", "货运方式", "fp", "发票类型",
                "yj", "交货日期", "dje", "金额", "addr", "交货地址", "des", "备注");
            Tool.addColumns(details, "ItemName", "商品", "unit", "单位", "num", "数量", "price", "单价", "je", "金额", "des", "备注");
        }

        /// <summary>
        /// This form shows approved orders only.
        /// </summary>
        protected override DataTable query(string criterion, DateTime start, DateTime end, string text)
        {
            return find(criterion, start, end, text, true);
        }

        protected override DataTable detail(string bh)
        {
            return lines(bh);
        }

        /// <summary>
        /// setup lists the three criteria and selects 供应商 first.
        /// </summary>
        private void InitializeComponent()
        {
            setup("查询（采购订货单）", "供应商", "操作员", "业务员");
            columns(dataGridView1, dataGridView2);
            this.Name = "FormCaiGouDingHuoQuery";
        }
    }
}
