/*
 * Date report: null criteria make setup show the date picker. query sends the picked day, with its
 * time dropped by Date, to getMeiRiXiaoShouPaiHang.
 */
using System.Data;

namespace QuateVex.report
{
    public class FormMeiRiSalePaiHang : FormReport
    {
        public FormMeiRiSalePaiHang()
        {
            Name = "FormMeiRiSalePaiHang";
            setup("每日销售排行", null, "ItemName", "商品名称", "ItemBm", "商品编码", "num", "销售数量", "je", "销售金额");
        }

        protected override DataTable query()
        {
            return report.getMeiRiXiaoShouPaiHang(dateTimePicker1.Value.Date);
        }
    }
}
