/*
 * Approval screen for sales records that reuses FormSaleQuery for search, columns and lines;
 * approval also calls moveStock on the record's detail lines.
 */
using System;
using System.Data;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.q;

namespace QuateVex.ShenHe
{
    public class FormSaleShenHe : FormDocShenHe
    {
        public FormSaleShenHe()
        {
            InitializeComponent();
        }

        protected override DataTable query(string criterion, DateTime start, DateTime end, string text)
        {
            return FormSaleQuery.find(criterion, start, end, text, true);
        }

        protected override DataTable detail(string bh)
        {
            return FormSaleQuery.lines(bh);
        }

        protected override bool approve(string bh)
        {
            ISaleRec sr = new SaleRecAccDal();
            DataTable dt = sr.getSaleRecDetailBySaleRecBh(bh);
            // moveStock gets null as its column name and false as its last argument, unlike the
            // stock-in, return and gift forms, which pass true. Any failed step resets the record
            // to unapproved with no approver.
            bool ok = dt != null && sr.updateSaleRecState("已审核", common.Common.UserName, bh) && moveStock(dt, null, false);
            if (!ok)
                sr.updateSaleRecState("未审核", "", bh);
            return ok;
        }

        private void InitializeComponent()
        {
            setup("审核（销售单）", "客户", "操作员", "业务员");
            FormSaleQuery.columns(dataGridView1, dataGridView2);
            this.Name = "FormSaleShenHe";
        }
    }
}
