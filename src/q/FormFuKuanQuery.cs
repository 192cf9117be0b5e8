/*
 * Lists payment documents: the FormDocQuery base drives the search, calling query for headers and
 * detail for a document's lines, and one payment data-access object answers both.
 */
using System;
using System.Data;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.Class;

namespace QuateVex.q
{
    public class FormFuKuanQuery : FormDocQuery
    {
        private IFuKuanRec dal = new FuKuanAccDal();

        public FormFuKuanQuery()
        {
            InitializeComponent();
        }

        protected override DataTable query(string criterion, DateTime start, DateTime end, string text)
        {
            // Any criterion other than the operator one searches by unit.
            return criterion == "操作员" ? dal.getFuKuanRecByDateOper(start, end, text) : dal.getFuKuanRecByDateDanWei(start, end, text);
        }

        protected override DataTable detail(string bh)
        {
            return dal.getFuKuanDetailByFuKuanBh(bh);
        }

        private void InitializeComponent()
        {
            setup("付款单", "单位", "操作员");
            Tool.addColumns(dataGridView1, "danwei", "单位", "yf", "应付金额", "yc", "实付金额", "mf", "免付金额", "bank", "银行", "acc", "账号",
                "JsType", "结算方式", "zdate", "日期", "oper", "操作员", "state", "状态", "shr", "审核人", "des", "备注");
            Tool.addColumns(dataGridView2, "dtype", "单据类型", "dbh", "单据号", "ddate", "单据日期", "DjJe", "单据金额", "yf", "应付", "sf", "实付", "mf", "免付", "des", "备注");
            this.Name = "FormFuKuanQuery";
        }
    }
}
