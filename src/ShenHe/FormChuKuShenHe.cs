/*
 * Approval screen for stock-out documents, searchable by operator only; approving sets the state
 * and lowers the stock for each line.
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
    public class FormChuKuShenHe : FormDocShenHe
    {
        private IChuKu ck = new ChuKuAccDal();

        public FormChuKuShenHe()
        {
            setup("审核（出库单）", "操作员");
            Tool.addColumns(dataGridView1, FormChuKuQuery.Cols);
            Tool.addColumns(dataGridView2, FormChuKuQuery.Lines);
        }

        protected override DataTable query(string criterion, DateTime start, DateTime end, string text)
        {
            // Any other criterion answers null.
            return criterion == "操作员" ? ck.getChuKuByDateOper2(start, end, text) : null;
        }

        protected override DataTable detail(string bh)
        {
            return ck.getChuKuDetailByChuKuBh(bh);
        }

        protected override bool approve(string bh)
        {
            DataTable dt = ck.getChuKuDetailByChuKuBh(bh);
            // A null bm makes moveStock take each line's ItemBh.
            bool ok = dt != null && ck.updateChuKuState(bh, "已审核", Common.UserName) && moveStock(dt, null, false);
            // On any failure the state goes back to 未审核 with no approver, so the document stays
            // listed.
            if (!ok)
                ck.updateChuKuState(bh, "未审核", "");
            return ok;
        }
    }
}
