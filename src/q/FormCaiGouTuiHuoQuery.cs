/*
 * Lists purchase returns between two days in one state, through static helpers that this query
 * form and an approval form share.
 */
using System;
using System.Data;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.Class;

namespace QuateVex.q
{
    public class FormCaiGouTuiHuoQuery : FormDocQuery
    {
        public FormCaiGouTuiHuoQuery()
        {
            InitializeComponent();
        }

        // Shared with ShenHe.FormCaiGouTuiHuoShenHe: ITuiHuo lists by date only, so the state is picked here.
        internal static DataTable find(DateTime start, DateTime end, string state)
        {
            ITuiHuo th = new TuiHuoAccDal();
            // A null from the store is passed on as null, so the base form keeps its previous
            // grid.
            DataTable dt = th.getTuiHuoRecByDate(start, end);
            // Rows are filtered in memory and copied into a new table: the state 已审核 becomes the
            // filter state='已审核'.
            return dt == null ? null : new DataView(dt, "state='" + state + "'", "", DataViewRowState.CurrentRows).ToTable();
        }

        internal static DataTable lines(string bh)
        {
            ITuiHuo th = new TuiHuoAccDal();
            return th.getTuiHuoDetailByBh(bh);
        }

        internal static void columns(DataGridView records, DataGridView details)
        {
            Tool.addColumns(records, "zdate", "日期", "sup", "供应商", "ck", "仓库", "rkbh", "采购单号", "oper", "操作员", "ywy", "业务员", "jstype", "结算方式",
                "fptype", "发票类型", "fphao", "发票号", "hytype", "货运方式", "des", "备注");
            Tool.addColumns(details, "bm", "编码", "name", "商品", "num", "数量", "price", "单价", "je", "金额", "des", "备注");
        }

        protected override DataTable query(string criterion, DateTime start, DateTime end, string text)
        {
            // Criterion and text are ignored; setup with no criteria hides their controls.
            return find(start, end, "已审核");
        }

        protected override DataTable detail(string bh)
        {
            return lines(bh);
        }

        private void InitializeComponent()
        {
            setup("查询（采购退货单）");
            columns(dataGridView1, dataGridView2);
            this.Name = "FormCaiGouTuiHuoQuery";
        }
    }
}
