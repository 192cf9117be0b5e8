/*
 * Approval screen for stock-in documents. It plugs this document type into FormDocShenHe by
 * answering query, detail and approve through one shared IRuKu data object.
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
    public class FormRuKuShenHe : FormDocShenHe
    {
        private IRuKu rk = new RuKuAccDal();

        public FormRuKuShenHe()
        {
            // The three labels after the title are the same strings that query compares criterion
            // against, so changing one means changing both.
            setup("审核（入库单）", "申请人", "操作员", "业务员");
            Tool.addColumns(dataGridView1, FormRuKuQuery.Cols);
            Tool.addColumns(dataGridView2, FormRuKuQuery.Lines);
        }

        protected override DataTable query(string criterion, DateTime start, DateTime end, string text)
        {
            if (criterion == "申请人")
                return rk.getRuKuByDateSqr2(start, end, text);
            if (criterion == "操作员")
                return rk.getRuKuByDateOper2(start, end, text);
            if (criterion == "业务员")
                return rk.getRuKuByDateYwy2(start, end, text);
            // Any other criterion yields null.
            return null;
        }

        protected override DataTable detail(string bh)
        {
            return rk.getDetailByRuKuRecBh(bh);
        }

        protected override bool approve(string bh)
        {
            DataTable dt = rk.getDetailByRuKuRecBh(bh);
            // This relies on short-circuit order. With no detail table nothing is written. The
            // state is set to approved with the current user before moveStock runs. If either step
            // fails, the record is set back to unapproved with an empty approver.
            bool ok = dt != null && rk.updateRuKuState(bh, "已审核", Common.UserName) && moveStock(dt, null, true);
            if (!ok)
                rk.updateRuKuState(bh, "未审核", "");
            return ok;
        }
    }
}
