/*
 * Lists 赠送入库单 records found within a date range by the text of one of three criteria: supplier,
 * operator or 经手人. Their lines are shown in a second grid. The constructor passes those criteria
 * to setup and lays out both grids. query maps the chosen criterion to a data-access lookup, and
 * detail loads the lines for a given bh.
 */
using System;
using System.Data;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.Class;

namespace QuateVex.q
{
    public class FormZengSongRuKuQuery : FormDocQuery
    {
        /// <summary>
        /// Field and header pairs for the header grid, as Lines is for the line grid. The criterion
        /// strings compared in query must match the ones passed to setup, or no lookup is chosen.
        /// </summary>
        internal static readonly string[] Cols = { "sup", "供应商", "ck", "仓库", "ysdh", "收货单号", "jsr", "经手人", "zdate", "日期", "oper", "操作员", "shr", "审核人", "des", "备注" };
        internal static readonly string[] Lines = { "bm", "编码", "name", "商品", "unit", "单位", "num", "数量", "price", "价格", "kw", "库位", "des", "备注" };
        private IZengSongRuKuRec zs = new ZengSongRuKuAccDal();

        public FormZengSongRuKuQuery()
        {
            setup("查询（赠送入库单）", "供应商", "操作员", "经手人");
            Tool.addColumns(dataGridView1, Cols);
            Tool.addColumns(dataGridView2, Lines);
        }

        protected override DataTable query(string criterion, DateTime start, DateTime end, string text)
        {
            if (criterion == "供应商")
                return zs.getZengSongRuKuRecByDateSup(start, end, text);
            if (criterion == "操作员")
                return zs.getZengSongRuKuRecByDateOper(start, end, text);
            if (criterion == "经手人")
                return zs.getZengSongRuKuRecByDateYwy(start, end, text);
            // Any criterion outside the three yields null rather than an empty table.
            return null;
        }

        protected override DataTable detail(string bh)
        {
            return zs.getZengSongRuKuDetailByZengSongRuKuBh(bh);
        }
    }
}
