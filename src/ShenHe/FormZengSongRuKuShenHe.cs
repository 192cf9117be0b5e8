/*
 * Approval screen for gift stock-in records. One IZengSongRuKuRec object serves the search by
 * supplier, operator or handler, the line lookup and the approval. Approval first updates the
 * state and then calls moveStock on the lines.
 */
using System;
using System.Data;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.common;
using QuateVex.q;
using QuateVex.Class;

namespace QuateVex.ShenHe
{
    public class FormZengSongRuKuShenHe : FormDocShenHe
    {
        private IZengSongRuKuRec zs = new ZengSongRuKuAccDal();

        public FormZengSongRuKuShenHe()
        {
            // These criterion labels must match the strings compared in query, or a search falls
            // through to null.
            setup("审核（赠送入库单）", "供应商", "操作员", "经手人");
            Tool.addColumns(dataGridView1, FormZengSongRuKuQuery.Cols);
            Tool.addColumns(dataGridView2, FormZengSongRuKuQuery.Lines);
        }

        protected override DataTable query(string criterion, DateTime start, DateTime end, string text)
        {
            if (criterion == "供应商")
                return zs.getZengSongRuKuRecByDateSup2(start, end, text);
            if (criterion == "操作员")
                return zs.getZengSongRuKuRecByDateOper2(start, end, text);
            if (criterion == "经手人")
                return zs.getZengSongRuKuRecByDateYwy2(start, end, text);
            // An unmatched criterion returns null.
            return null;
        }

        protected override DataTable detail(string bh)
        {
            return zs.getZengSongRuKuDetailByZengSongRuKuBh(bh);
        }

        protected override bool approve(string bh)
        {
            DataTable dt = zs.getZengSongRuKuDetailByZengSongRuKuBh(bh);
            // The detail lines use bm as the item column name. A failed fetch, state update or
            // stock move resets the record to unapproved with an empty approver.
            bool ok = dt != null && zs.updateZengSongRuKuState(bh, "已审核", Common.UserName) && moveStock(dt, "bm", true);
            if (!ok)
                zs.updateZengSongRuKuState(bh, "未审核", "");
            return ok;
        }
    }
}
