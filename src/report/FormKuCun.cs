/*
 * Stock report with the single criterion 商品名称, whose text goes to getKuCunByItemName. setup lays
 * out eight field and header pairs in the grid.
 */
using System;
using System.Data;

namespace QuateVex.report
{
    public class FormKuCun : FormReport
    {
        public FormKuCun()
        {
            Name = "FormKuCun";
            setup("库存查询", new[] { "商品名称" }, "ItemName", "商品名称", "ItemBm", "商品编码", "Unit", "单位", "Num", "库存数量", "Price", "售价", "Price2", "成本价", "KcTop", "库存上限", "KcBottom", "库存下限");
            finders = new Func<string, DataTable>[] { report.getKuCunByItemName };
        }
    }
}
