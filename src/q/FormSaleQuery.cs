/*
 * Sales document lookup: find, lines and columns are static and hold the work, while query and
 * detail just forward to them, with query always asking for approved records.
 */
using System;
using System.Data;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.Class;

namespace QuateVex.q
{
    public class FormSaleQuery : FormDocQuery
    {
        public FormSaleQuery()
        {
            InitializeComponent();
        }

        // Shared with ShenHe.FormSaleShenHe: approved (todo false) or pending sales.
        internal static DataTable find(string c, DateTime s, DateTime e, string t, bool todo)
        {
            // Each call builds its own data-access object, so nothing is kept between calls.
            ISaleRec sr = new SaleRecAccDal();
            if (c == "客户")
                return todo ? sr.getSaleRecByDateCus2(s, e, t) : sr.getSaleRecByDateCus(s, e, t);
            if (c == "操作员")
                return todo ? sr.getSaleRecByDateOper2(s, e, t) : sr.getSaleRecByDateOper(s, e, t);
            // A criterion that is neither customer nor operator falls through to the salesperson
            // search.
            return todo ? sr.getSaleRecByDateYwy2(s, e, t) : sr.getSaleRecByDateYwy(s, e, t);
        }

        internal static DataTable lines(string bh)
        {
            ISaleRec sr = new SaleRecAccDal();
            return sr.getSaleRecDetailBySaleRecBh(bh);
        }

        /// <summary>
        /// Column setup is static, so any form that passes in two grids gets this screen's header
        /// and line columns.
        /// </summary>
        internal static void columns(DataGridView list, DataGridView detail)
        {
            Tool.addColumns(list, "cus", "客户", "oper", "操作员", "ywy", "业务员", "zdate", "日期", "jsType", "结算方式", "jsKaBh", "会员卡号", "ckje", "参考金额",
                "yhje", "优惠金额", "ysje", "应收金额", "ssje", "实收金额", "fph", "发票号", "shr", "审核人", "des", "备注");
            Tool.addColumns(detail, "ItemBm", "编码", "ItemName", "商品", "unit", "单位", "num", "数量", "price", "单价", "je", "金额");
        }

        protected override DataTable query(string criterion, DateTime start, DateTime end, string text)
        {
            return find(criterion, start, end, text, false);
        }

        protected override DataTable detail(string bh)
        {
            return lines(bh);
        }

        private void InitializeComponent()
        {
            setup("查询（销售单）", "客户", "操作员", "业务员");
            columns(dataGridView1, dataGridView2);
            this.Name = "FormSaleQuery";
        }
    }
}
