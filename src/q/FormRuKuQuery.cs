/*
 * Lists goods-receipt documents through FormDocQuery, searching by applicant, operator or
 * salesperson within a date range and loading a document's lines by its number.
 */
using System;
using System.Data;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.Class;

namespace QuateVex.q
{
    public class FormRuKuQuery : FormDocQuery
    {
        /// <summary>
        /// Cols and Lines hold field names and header texts in alternating order and are passed
        /// whole to Tool.addColumns. Being internal static, they are reachable from the rest of the
        /// assembly.
        /// </summary>
        internal static readonly string[] Cols = { "res", "入库原因", "ck", "仓库", "sqr", "申请人", "ywy", "业务员", "ysdh", "收货单号", "zdate", "日期", "oper", "操作员", "shr", "审核人", "des", "备注" };
        internal static readonly string[] Lines = { "ItemName", "商品", "CangWei", "仓位", "price", "价格", "num", "数量", "des", "备注" };
        private IRuKu rk = new RuKuAccDal();

        public FormRuKuQuery()
        {
            setup("查询（入库单）", "申请人", "操作员", "业务员");
            Tool.addColumns(dataGridView1, Cols);
            Tool.addColumns(dataGridView2, Lines);
        }

        protected override DataTable query(string criterion, DateTime start, DateTime end, string text)
        {
            if (criterion == "申请人")
                return rk.getRuKuByDateSqr(start, end, text);
            if (criterion == "操作员")
                return rk.getRuKuByDateOper(start, end, text);
            if (criterion == "业务员")
                return rk.getRuKuByDateYwy(start, end, text);
            // A criterion outside the three returns null.
            return null;
        }

        protected override DataTable detail(string bh)
        {
            return rk.getDetailByRuKuRecBh(bh);
        }
    }
}
