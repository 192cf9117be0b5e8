/*
 * Lists stock adjustment records by item name or employee over a date range. Each row already
 * holds its before and after values, so no detail lines are fetched.
 */
using System;
using System.Data;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.Class;

namespace QuateVex.q
{
    public class FormKuCunChangeQuery : FormDocQuery
    {
        private IKcChangeRec kc = new KcChangeAccDal();

        public FormKuCunChangeQuery()
        {
            setup("查询（库存调整）", "商品名称", "员工");
            Tool.addColumns(dataGridView1, "TDate", "日期", "ItemBm", "编码", "ItemName", "商品", "NumBefore", "原数量", "NumAfter", "新数量", "PriceBefore", "原售价", "PriceAfter", "新售价",
                "Price2Before", "原成本价", "Price2After", "新成本价", "TopBefore", "原上限", "TopAfter", "新上限", "BottomBefore", "原下限", "BottomAfter", "新下限", "Reason", "原因", "EmpBh", "员工");
            // The unused detail grid is hidden, and the client area is cut to end where that grid
            // began.
            dataGridView2.Visible = false;
            ClientSize = new System.Drawing.Size(ClientSize.Width, dataGridView2.Top);
        }

        protected override DataTable query(string criterion, DateTime start, DateTime end, string text)
        {
            if (criterion == "商品名称")
                return kc.getKcChangeRecByItemNameDate(text, start, end);
            if (criterion == "员工")
                return kc.getKcChangeRecByEmpDate(text, start, end);
            // Any other criterion returns null.
            return null;
        }
    }
}
