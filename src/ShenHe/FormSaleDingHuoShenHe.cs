/*
 * Approval screen for sales orders; search, columns and lines come from FormSaleDingHuoQuery, with
 * true passed as the last argument of find, and approval only changes the order's state.
 */
using System;
using System.Data;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.q;

namespace QuateVex.ShenHe
{
    public class FormSaleDingHuoShenHe : FormDocShenHe
    {
        public FormSaleDingHuoShenHe()
        {
            InitializeComponent();
        }

        protected override DataTable query(string criterion, DateTime start, DateTime end, string text)
        {
            return FormSaleDingHuoQuery.find(criterion, start, end, text, true);
        }

        protected override DataTable detail(string bh)
        {
            return FormSaleDingHuoQuery.lines(bh);
        }

        protected override bool approve(string bh)
        {
            ISaleDingHuo dh = new SaleDingHuoAccDal();
            // Unlike the stock documents, this calls no moveStock and reverts nothing, so the
            // result is just whether the state update succeeded.
            return dh.updateSaleDingHuoState("已审核", common.Common.UserName, bh);
        }

        private void InitializeComponent()
        {
            setup("审核（销售订货单）", "客户", "操作员", "业务员");
            FormSaleDingHuoQuery.columns(dataGridView1, dataGridView2);
            this.Name = "FormSaleDingHuoShenHe";
        }
    }
}
