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
            IKcChangeRec kc = new KcChangeAccDal();
            IItem item = new ItemAccDal();
            DataTable dt = th.getSaleTuiHuoDetailBySaleTuiHuoBh(bh);
            bool ok = dt != null && th.updateSaleTuiHuoState(bh, "已审核", common.Common.UserName);
            if (ok)
                foreach (DataRow r in dt.Rows)
                {
                    DataTable it = item.getItemByBm(r["ItemBm"].ToString());
                    ok = it != null && it.Rows.Count > 0 && kc.upKuCunNum(Class.Tool.MyConvertDecimal(r["num"].ToString()), it.Rows[0]["bh"].ToString()) && ok;
                }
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
