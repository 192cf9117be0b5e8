/*
 * Approval screen for purchase orders: the listing and the lines come from FormCaiGouDingHuoQuery,
 * and approving only sets the state and the approver, with no stock change.
 */
using System;
using System.Data;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.q;

namespace QuateVex.ShenHe
{
    public class FormCaiGouDingHuoShenHe : FormDocShenHe
    {
        public FormCaiGouDingHuoShenHe()
        {
            InitializeComponent();
        }

        protected override DataTable query(string criterion, DateTime start, DateTime end, string text)
        {
            // The chosen criterion of the three and its text are passed on unchanged.
            return FormCaiGouDingHuoQuery.find(criterion, start, end, text, false);
        }

        protected override DataTable detail(string bh)
        {
            return FormCaiGouDingHuoQuery.lines(bh);
        }

        protected override bool approve(string bh)
        {
            ICaiGouDingHuo dh = new CaiGouDingHuoAccDal();
            return dh.updateCaiGouDingHuoState("已审核", QuateVex.common.Common.UserName, bh);
        }

        private void InitializeComponent()
        {
            setup("审核（采购订货单）", "供应商", "操作员", "业务员");
            FormCaiGouDingHuoQuery.columns(dataGridView1, dataGridView2);
            this.Name = "FormCaiGouDingHuoShenHe";
        }
    }
}
