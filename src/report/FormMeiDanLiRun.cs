/*
 * Date report: null criteria make setup show the date picker. query sends the picked day, with its
 * time dropped by Date, to getMeiDanLiRunByDate.
 */
using System.Data;

namespace QuateVex.report
{
    public class FormMeiDanLiRun : FormReport
    {
        public FormMeiDanLiRun()
        {
            Name = "FormMeiDanLiRun";
            setup("每单销售利润报表", null, "bh", "单号", "CusName", "客户", "zdate", "日期", "ysje", "应收金额", "cb", "成本", "lr", "利润");
        }

        protected override DataTable query()
        {
            return report.getMeiDanLiRunByDate(dateTimePicker1.Value.Date);
        }
    }
}
