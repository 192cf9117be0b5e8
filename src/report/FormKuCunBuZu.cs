using System.Data;

namespace QuateVex.report
{
    public class FormKuCunBuZu : FormReport
    {
        public FormKuCunBuZu()
        {
            Name = "FormKuCunBuZu";
            setup("库存不足报表", new[] { "商品名称", "商品编码", "商品类型" }, "ItemName", "商品名称", "ItemBm", "商品编码", "ItemType", "商品类型", "Num", "库存数量", "KcBottom", "库存下限", "cha", "缺少数量");
        }

        protected override DataTable query()
        {
            if (comboBox1.Text == "商品编码")
                return report.getKuCunBuZuByItemBm(textBox1.Text);
            if (comboBox1.Text == "商品类型")
                return report.getKuCunBuZuByItemType(textBox1.Text);
            return report.getKuCunBuZuByItemName(textBox1.Text);
        }
    }
}
