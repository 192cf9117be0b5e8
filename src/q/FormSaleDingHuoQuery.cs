using System;
using System.Data;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.Class;

namespace QuateVex.q
{
    public class FormSaleDingHuoQuery : FormDocQuery
    {
        public FormSaleDingHuoQuery()
        {
            InitializeComponent();
        }

        // Shared with ShenHe.FormSaleDingHuoShenHe: approved (todo false) or pending orders.
        internal static DataTable find(string c, DateTime s, DateTime e, string t, bool todo)
        {
            // A new data-access object is created on each call, so the static helpers keep no
            // state.
            ISaleDingHuo dh = new SaleDingHuoAccDal();
            if (c == "客户")
                return todo ? dh.getSaleDingHuoByDateCus2(s, e, t) : dh.getSaleDingHuoByDateCus(s, e, t);
            if (c == "操作员")
                return todo ? dh.getSaleDingHuoByDateOper2(s, e, t) : dh.getSaleDingHuoByDateOper(s, e, t);
            // Any criterion other than customer or operator, including an empty one, searches by
            // salesperson.
            return todo ? dh.getSaleDingHuoByDateYwy2(s, e, t) : dh.getSaleDingHuoByDateYwy(s, e, t);
        }

        internal static DataTable lines(string bh)
        {
            ISaleDingHuo dh = new SaleDingHuoAccDal();
            return dh.getSaleDingHuoDetailBySaleDingHuoBh(bh);
        }

        /// <summary>
        /// Configures both grids, so any screen that calls it shows the same columns as this one.
        /// </summary>
        internal static void columns(DataGridView list, DataGridView detail)
        {
            Tool.addColumns(list, "cus", "客户", "oper", "操作员", "ywy", "业务员", "zdate", "日期", "js", "结算方式", "fp", "发票类型", "hy", "货运方式", "ht", "合同号",
                "xq", "需求日期", "yj", "预交日期", "yxq", "有效期", "dje", "定金", "addr", "地址", "des", "备注");
            Tool.addColumns(detail, "ItemName", "商品", "unit", "单位", "num", "数量", "price", "单价", "je", "金额", "dc", "折扣", "shv", "税率", "she", "税额");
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
            setup("查询（销售订货单）", "客户", "操作员", "业务员");
            columns(dataGridView1, dataGridView2);
            this.Name = "FormSaleDingHuoQuery";
        }
    }
}
