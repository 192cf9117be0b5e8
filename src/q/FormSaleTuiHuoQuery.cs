using System;
using System.Data;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.Class;

namespace QuateVex.q
{
    public class FormSaleTuiHuoQuery : FormDocQuery
    {
        public FormSaleTuiHuoQuery()
        {
            InitializeComponent();
        }

        // Shared with ShenHe.FormSaleTuiHuoShenHe: approved (todo false) or pending returns.
        internal static DataTable find(string c, DateTime s, DateTime e, string t, bool todo)
        {
            // A fresh data-access object per call keeps the helper static and stateless.
            ISaleTuiHuoRec th = new SaleTuiHuoAccDal();
            if (c == "客户")
                return todo ? th.getSaleTuiHuoByDateCus2(s, e, t) : th.getSaleTuiHuoByDateCus(s, e, t);
            if (c == "操作员")
                return todo ? th.getSaleTuiHuoByDateOper2(s, e, t) : th.getSaleTuiHuoByDateOper(s, e, t);
            // Every other criterion, an empty one included, is treated as salesperson.
            return todo ? th.getSaleTuiHuoByDateYwy2(s, e, t) : th.getSaleTuiHuoByDateYwy(s, e, t);
        }

        internal static DataTable lines(string bh)
        {
            ISaleTuiHuoRec th = new SaleTuiHuoAccDal();
            return th.getSaleTuiHuoDetailBySaleTuiHuoBh(bh);
        }

        internal static void columns(DataGridView list, DataGridView detail)
        {
            Tool.addColumns(list, "cus", "客户", "oper", "操作员", "ywy", "业务员", "zdate", "日期", "SaleRecBh", "销售单号", "JsType", "结算方式", "HyType", "货运方式",
                "FpType", "发票类型", "FpHao", "发票号", "addr", "地址", "des", "备注");
            // The line grid reads the field name, not ItemName as on the sales screens.
            Tool.addColumns(detail, "ItemBm", "编码", "name", "商品", "unit", "单位", "num", "数量", "price", "单价");
        }

        protected override DataTable query(string criterion, DateTime start, DateTime end, string text)
        {
            return find(criterion, start, end, text, false);
        }

        protected override DataTable detail(string bh)
        {
            return lines(bh);
        }

        private void InitializeComponent()
        {
            setup("查询（销售退货单）", "客户", "操作员", "业务员");
            columns(dataGridView1, dataGridView2);
            this.Name = "FormSaleTuiHuoQuery";
        }
    }
}
