/*
 * Receipt form for customer payments against sales records. The button fills the lines table with
 * one customer's sales records in a date range. The user then sets how much to receive or waive on
 * each line. save writes one header with the totals plus one detail per line.
 */
using System;
using System.Data;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.common;
using QuateVex.Class;

namespace QuateVex.ZhangKuan
{
    public class FormShouKuan : FormZhangKuan
    {
        private IShouKuanRec dal = new ShouKuanAccDal();
        private ComboBox comboCus;
        private TextBox textJbr;
        private ComboBox comboAcc;
        private TextBox textDes;
        private DateTimePicker dateFrom;
        private DateTimePicker dateTo;
        private Button buttonGet;
        private DataGridView dataGridView2;
        /// <summary>
        /// Backs dataGridView2 and holds only rows fetched by buttonGet_Click.
        /// </summary>
        private DataTable lines = new DataTable();

        public FormShouKuan()
        {
            InitializeComponent();
        }

        protected override DataTable query(DateTime start, DateTime end, string text)
        {
            return dal.getShouKuanRecByDate(start, end);
        }

        private void buttonGet_Click(object sender, EventArgs e)
        {
            string cus = bhOf(comboCus);
            if (!need(cus, "客户"))
                return;
            ISaleRec sale = new SaleRecAccDal();
            // The end is pushed to the last second of the To day, so records from that whole day
            // are included.
            DataTable dt = sale.getSaleRecByCusBhAndDate2(cus, dateFrom.Value.Date, dateTo.Value.Date.AddDays(1).AddSeconds(-1));
            // Each sales record becomes a line whose receive amount starts at its full outstanding
            // ysje and whose waived amount starts at 0.
            lines.Clear();
            if (dt != null)
                foreach (DataRow r in dt.Rows)
                    lines.Rows.Add(r["bh"], r["sdate"], r["ckje"], r["ysje"], r["ysje"], "0");
        }

        protected override bool? save()
        {
            // Every line is used, since the grid adds no rows of its own.
            DataRow[] rows = lines.Select();
            decimal[,] v = numbers(rows, "DjJe", "ys", "ss", "ms");
            if (!need(bhOf(comboCus), "客户") || v == null)
                return null;
            decimal je = 0, mf = 0;
            // je totals ss and mf totals ms; DjJe and ys are stored only per line. With no lines,
            // the header is still saved with zero amounts.
            for (int i = 0; i < rows.Length; i++)
            {
                je += v[i, 2];
                mf += v[i, 3];
            }
            string sk = dal.getNewBh();
            bool ok = dal.addShouKuanRec(sk, dateZ.Value, Common.UserName, textJbr.Text, "", comboCus.Text, "", account(comboAcc, "Bank"), account(comboAcc, "Acc"), je, mf,
                fpType.Text, fpHao.Text, jsType.Text, jsAcc.Text, zpHao.Text, pzHao.Text, "", "未审核", "", textDes.Text);
            // Every detail is typed as a sales record, and the loop ends at the first failed
            // insert.
            for (int i = 0; ok && i < rows.Length; i++)
                ok = dal.addShouKuanDetail(dal.getNewBhShouKuanDetail(), sk, "销售单", rows[i]["DjBh"].ToString(), Convert.ToDateTime(rows[i]["DjDate"]),
                    v[i, 0], v[i, 1], v[i, 2], v[i, 3], "");
            return ok;
        }

        protected override bool approve(string bh)
        {
            return dal.updateShouKuanState(bh, "已审核", Common.UserName);
        }

        protected override void clear()
        {
            // dateTo is left as it is.
            dateFrom.Value = DateTime.Today.AddMonths(-1);
            lines.Clear();
        }

        /// <summary>
        /// The first four grid columns (number, date, amount and outstanding) are made read-only,
        /// so only ss and ms can be edited.
        /// </summary>
        private void InitializeComponent()
        {
            ICustomer cus = new CustomerAccDal();
            this.comboCus = addPicker("客户：", null, cus.getCustomerByName);
            this.textJbr = addText("经办人：", null);
            this.comboAcc = addAccount("账户：", null);
            addBill();
            this.textDes = addText("备注：", null);
            this.dateFrom = addDate("销售日期：", null);
            this.dateFrom.Value = DateTime.Today.AddMonths(-1);
            this.dateTo = addDate("至：", null);
            this.buttonGet = (Button)place("", new Button(), null);
            this.buttonGet.Text = "提取未收销售单";
            this.buttonGet.Height = 24;
            this.buttonGet.Click += new EventHandler(this.buttonGet_Click);
            this.dataGridView2 = addGrid(lines, "DjBh", "销售单号", "DjDate", "销售日期", "DjJe", "单据金额", "ys", "未收金额", "ss", "本次收款", "ms", "免收");
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.AllowUserToAddRows = false;
            for (int i = 0; i < 4; i++)
                this.dataGridView2.Columns[i].ReadOnly = true;
            Tool.addColumns(dataGridView1, "danwei", "客户", "je", "收款金额", "mf", "免收金额", "jbr", "经办人", "bank", "银行", "acc", "账号",
                "JsType", "结算方式", "zdate", "日期", "oper", "操作员", "state", "状态", "shr", "审核人", "des", "备注");
            filter(true, null);
            this.button4.Enabled = true;
            this.Name = "FormShouKuan";
            this.Text = "收款单";
        }
    }
}
