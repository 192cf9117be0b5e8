/*
 * Approval screen for purchase returns: approving marks the return and lowers the stock for each
 * line.
 */
using System;
using System.Data;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.q;

namespace QuateVex.ShenHe
{
    public class FormCaiGouTuiHuoShenHe : FormDocShenHe
    {
        public FormCaiGouTuiHuoShenHe()
        {
            InitializeComponent();
        }

        protected override DataTable query(string criterion, DateTime start, DateTime end, string text)
        {
            // Only the dates and the state 未审核 reach the query; the criterion and text are not
            // passed.
            return FormCaiGouTuiHuoQuery.find(start, end, "未审核");
        }

        protected override DataTable detail(string bh)
        {
            return FormCaiGouTuiHuoQuery.lines(bh);
        }

        protected override bool approve(string bh)
        {
            ITuiHuo th = new TuiHuoAccDal();
            DataTable dt = th.getTuiHuoDetailByBh(bh);
            // The lines are read first, then the state is set and the stock moved, with each item
            // found by its code in bm.
            bool ok = dt != null && th.updateTuiHuoState(bh, "已审核", QuateVex.common.Common.UserName) && moveStock(dt, "bm", false);
            if (!ok)
                th.updateTuiHuoState(bh, "未审核", "");
            return ok;
        }

        private void InitializeComponent()
        {
            setup("审核（采购退货单）");
            FormCaiGouTuiHuoQuery.columns(dataGridView1, dataGridView2);
            this.Name = "FormCaiGouTuiHuoShenHe";
        }
    }
}
