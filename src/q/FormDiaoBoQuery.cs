/*
 * Queries transfer documents within the chosen days by applicant, operator or salesperson, and
 * shows a clicked document's lines.
 */
using System;
using System.Data;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.Class;

namespace QuateVex.q
{
    public class FormDiaoBoQuery : FormDocQuery
    {
        /// <summary>
        /// Alternating property names and headers; cck and rck fill the outgoing and incoming
        /// warehouse columns.
        /// </summary>
        internal static readonly string[] Cols = { "cck", "调出仓库", "rck", "调入仓库", "sqr", "申请人", "ywy", "业务员", "zdate", "日期", "oper", "操作员", "des", "备注" };
        internal static readonly string[] Lines = { "ItemName", "商品", "gg", "规格", "unit", "单位", "price", "价格", "num", "数量", "des", "备注" };
        /// <summary>
        /// One data-access object per form, used by both query and detail.
        /// </summary>
        private IDiaoBo db = new DiaoBoAccDal();

        public FormDiaoBoQuery()
        {
            setup("查询（调拨单）", "申请人", "操作员", "业务员");
            Tool.addColumns(dataGridView1, Cols);
            Tool.addColumns(dataGridView2, Lines);
        }

        protected override DataTable query(string criterion, DateTime start, DateTime end, string text)
        {
            // Unknown criteria fall through to null, leaving the grids as they were.
            if (criterion == "申请人")
                return db.getDiaoBoByDateSqr(start, end, text);
            if (criterion == "操作员")
                return db.getDiaoBoByDateOper(start, end, text);
            if (criterion == "业务员")
                return db.getDiaoBoByDateYwy(start, end, text);
            return null;
        }

        protected override DataTable detail(string bh)
        {
            return db.getDiaoBoDetailByBh(bh);
        }
    }
}
