/*
 * Approval screen for transfer documents, searchable by 申请人, 操作员 or 业务员; approving only changes
 * the state, and no stock is moved.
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
    public class FormDiaoBoShenHe : FormDocShenHe
    {
        /// <summary>
        /// One data-access object serves query, detail and approve.
        /// </summary>
        private IDiaoBo db = new DiaoBoAccDal();

        public FormDiaoBoShenHe()
        {
            setup("审核（调拨单）", "申请人", "操作员", "业务员");
            Tool.addColumns(dataGridView1, FormDiaoBoQuery.Cols);
            Tool.addColumns(dataGridView2, FormDiaoBoQuery.Lines);
        }

        /// <summary>
        /// Each criterion maps to its own date-range query; an unknown one answers null.
        /// </summary>
        protected override DataTable query(string criterion, DateTime start, DateTime end, string text)
        {
            if (criterion == "申请人")
                return db.getDiaoBoByDateSqr2(start, end, text);
            if (criterion == "操作员")
                return db.getDiaoBoByDateOper2(start, end, text);
            if (criterion == "业务员")
                return db.getDiaoBoByDateYwy2(start, end, text);
            return null;
        }

        protected override DataTable detail(string bh)
        {
            return db.getDiaoBoDetailByBh(bh);
        }

        protected override bool approve(string bh)
        {
            // The current user is stored as the approver.
            return db.updateDiaoBoState(bh, "已审核", Common.UserName);
        }
    }
}
