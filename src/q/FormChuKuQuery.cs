/*
 * Queries stock-out documents by operator within the chosen days and shows a clicked document's
 * lines.
 */
using System;
using System.Data;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.Class;

namespace QuateVex.q
{
    public class FormChuKuQuery : FormDocQuery
    {
        /// <summary>
        /// Alternating data property names and headers, the same pairing the other forms pass to
        /// Tool.addColumns.
        /// </summary>
        internal static readonly string[] Cols = { "CkType", "出库类型", "name", "仓库", "cdate", "出库日期", "zdate", "日期", "oper", "操作员", "des", "备注" };
        internal static readonly string[] Lines = { "ItemName", "商品", "CangWei", "仓位", "price", "价格", "num", "数量", "des", "备注" };
        /// <summary>
        /// Created with the form, before the constructor body runs, and reused for every query and
        /// detail call.
        /// </summary>
        private IChuKu ck = new ChuKuAccDal();

        public FormChuKuQuery()
        {
            setup("查询（出库单）", "操作员");
            Tool.addColumns(dataGridView1, Cols);
            Tool.addColumns(dataGridView2, Lines);
        }

        protected override DataTable query(string criterion, DateTime start, DateTime end, string text)
        {
            return criterion == "操作员" ? ck.getChuKuByDateOper(start, end, text) : null;
        }

        protected override DataTable detail(string bh)
        {
            return ck.getChuKuDetailByChuKuBh(bh);
        }
    }
}
