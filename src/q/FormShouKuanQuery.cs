/*
 * Receipt document lookup: FormDocQuery calls query for headers and detail for a receipt's lines,
 * and one receipt data-access object serves both.
 */
using System;
using System.Data;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.Class;

namespace QuateVex.q
{
    public class FormShouKuanQuery : FormDocQuery
    {
        private IShouKuanRec dal = new ShouKuanAccDal();

        public FormShouKuanQuery()
        {
            InitializeComponent();
        }

        protected override DataTable query(string criterion, DateTime start, DateTime end, string text)
        {
            // Only the operator criterion differs; anything else searches by unit.
            return criterion == "操作员" ? dal.getShouKuanRecByDateOper(start, end, text) : dal.getShouKuanRecByDateDanWei(start, end, text);
        }

        protected override DataTable detail(string bh)
        {
            return dal.getShouKuanDetailByShouKuanBh(bh);
        }

        private void InitializeComponent()
        {
            setup("收款单", "单位", "操作员");
            Tool.addColumns(dataGridView1, "danwei", "客户", "je", "收款金额", "mf", "免收金额", "jbr", "经办人", "bank", "银行", "acc", "账号",
                "JsType", "结算方式", "zdate", "日期", "oper", "操作员", "state", "状态", "shr", "审核人", "des", "备注");
            Tool.addColumns(dataGridView2, "DjType", "单据类型", "DjBh", "单据号", "DjDate", "单据日期", "DjJe", "单据金额", "ys", "应收", "ss", "实收", "ms", "免收", "des", "备注");
            this.Name = "FormShouKuanQuery";
        }
    }
}
