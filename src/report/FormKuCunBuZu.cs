/*
 * Report titled 库存不足报表, searchable by 商品名称, 商品编码 or 商品类型. FormReport picks a finder by combo box
 * index, so finders must list the lookups in the same order as the criteria.
 */
using System;
using System.Data;

namespace QuateVex.report
{
    public class FormKuCunBuZu : FormReport
    {
        public FormKuCunBuZu()
        {
            Name = "FormKuCunBuZu";
            setup("库存不足报表", new[] { "商品名称", "商品编码", "商品类型" }, "ItemName", "商品名称", "ItemBm", "商品编码", "ItemType", "商品类型", "Num", "库存数量", "KcBottom", "库存下限", "cha", "缺少数量");
            finders = new Func<string, DataTable>[] { report.getKuCunBuZuByItemName, report.getKuCunBuZuByItemBm, report.getKuCunBuZuByItemType };
        }
    }
}
