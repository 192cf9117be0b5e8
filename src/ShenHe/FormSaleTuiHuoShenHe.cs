/*
 * Approval screen for sales returns that reuses FormSaleTuiHuoQuery for search, columns and lines,
 * and calls moveStock on the return's lines when approving.
 */
using System;
using System.Data;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.q;

namespace QuateVex.ShenHe
{
    public class FormSaleTuiHuoShenHe : FormDocShenHe
    {
        public FormSaleTuiHuoShenHe()
        {
            InitializeComponent();
        }

        protected override DataTable query(string criterion, DateTime start, DateTime end, string text)
        {
            return FormSaleTuiHuoQuery.find(criterion, start, end, text, true);
        }

        protected override DataTable detail(string bh)
        {
            return FormSaleTuiHuoQuery.lines(bh);
        }

        protected override bool approve(string bh)
        {
            ISaleTuiHuoRec th = new SaleTuiHuoAccDal();
            DataTable dt = th.getSaleTuiHuoDetailBySaleTuiHuoBh(bh);
            // These detail lines name their item column ItemBm, so that name is handed to
            // moveStock. If the detail fetch, the state update or the stock move fails, the return
            // is set back to unapproved.
            bool ok = dt != null && th.updateSaleTuiHuoState(bh, "已审核", common.Common.UserName) && moveStock(dt, "ItemBm", true);
            if (!ok)
                th.updateSaleTuiHuoState(bh, "未审核", "");
            return ok;
        }

        private void InitializeComponent()
        {
            setup("审核（销售退货单）", "客户", "操作员", "业务员");
            FormSaleTuiHuoQuery.columns(dataGridView1, dataGridView2);
            this.Name = "FormSaleTuiHuoShenHe";
        }
    }
}
