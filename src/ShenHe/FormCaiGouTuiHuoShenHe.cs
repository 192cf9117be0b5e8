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
            return FormCaiGouTuiHuoQuery.find(start, end, "未审核");
        }

        protected override DataTable detail(string bh)
        {
            return FormCaiGouTuiHuoQuery.lines(bh);
        }

        // State first, then each line's quantity leaves the stock of the item found by its code.
        protected override bool approve(string bh)
        {
            ITuiHuo th = new TuiHuoAccDal();
            IItem item = new ItemAccDal();
            IKcChangeRec rec = new KcChangeAccDal();
            if (!th.updateTuiHuoState(bh, "已审核", QuateVex.common.Common.UserName))
                return false;
            DataTable dt = th.getTuiHuoDetailByBh(bh);
            bool ok = dt != null;
            for (int i = 0; ok && i < dt.Rows.Count; i++)
            {
                DataTable it = item.getItemByBm(dt.Rows[i]["bm"].ToString());
                if (it != null && it.Rows.Count > 0)
                    ok = rec.downKuCunNum(Class.Tool.MyConvertDecimal(dt.Rows[i]["num"].ToString()), it.Rows[0]["bh"].ToString());
            }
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
