/*
 * Payment form for supplier payments. The user enters a header and a grid of document lines held
 * in the lines table. save writes one header with summed amounts, followed by one detail record
 * per line. The grid adds no rows itself; instead, clear and the cell-end handler keep a blank row
 * at the end of the table.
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
    public class FormFuKuan : FormZhangKuan
    {
        private IFuKuanRec dal = new FuKuanAccDal();
        private ComboBox comboDw;
        private ComboBox comboAcc;
        private TextBox textDes;
        private DataGridView dataGridView2;
        /// <summary>
        /// Backs dataGridView2; its last row is always the blank one waiting for input.
        /// </summary>
        private DataTable lines = new DataTable();

        public FormFuKuan()
        {
            InitializeComponent();
        }

        protected override DataTable query(DateTime start, DateTime end, string text)
        {
            return dal.getFuKuanRecByDate(start, end);
        }

        protected override bool? save()
        {
            // Both commits are needed so that a value still being typed reaches the table before
            // Select reads it.
            dataGridView2.EndEdit();
            BindingContext[lines].EndCurrentEdit();
            // Only lines with a document number count, which leaves out the blank row at the end.
            DataRow[] rows = lines.Select("dbh <> ''");
            // Each row of v holds DjJe, yf, sf and mf for the matching entry in rows; null means a
            // value did not parse.
            decimal[,] v = numbers(rows, "DjJe", "yf", "sf", "mf");
            if (!need(comboDw.Text, "单位") || v == null)
                return null;
            if (rows.Length == 0)
            {
                MessageBox.Show("请填写付款明细的单据号！", "提示");
                return null;
            }
            // The header totals add up the lines, so lines paying 100 and 50 give sf 150. DjJe is
            // stored only per line.
            decimal yf = 0, sf = 0, mf = 0;
            for (int i = 0; i < rows.Length; i++)
            {
                yf += v[i, 1];
                sf += v[i, 2];
                mf += v[i, 3];
            }
            string fk = dal.getNewBh();
            bool ok = dal.addFuKuanRec(fk, dateZ.Value, Common.UserName, "", comboDw.Text, account(comboAcc, "Bank"), account(comboAcc, "Acc"), yf, sf, mf,
                fpType.Text, fpHao.Text, jsType.Text, jsAcc.Text, zpHao.Text, pzHao.Text, "未审核", "", textDes.Text);
            // The header is written first; the loop stops at the first detail that fails, and save
            // then returns false.
            for (int i = 0; ok && i < rows.Length; i++)
            {
                DateTime d;
                // A line with no readable date takes the form's date.
                if (!DateTime.TryParse(rows[i]["ddate"].ToString(), out d))
                    d = dateZ.Value;
                ok = dal.addFuKuanDetail(dal.getNewBhFuKuanDetail(), fk, rows[i]["dtype"].ToString(), rows[i]["dbh"].ToString(), d,
                    v[i, 0], v[i, 1], v[i, 2], v[i, 3], rows[i]["des"].ToString());
            }
            return ok;
        }

        protected override bool approve(string bh)
        {
            return dal.updateFuKuanState(bh, "已审核", Common.UserName);
        }

        protected override bool delete(string bh)
        {
            return dal.deleteFuKuanRecByBh(bh);
        }

        protected override void clear()
        {
            // Leaves exactly one blank row for the next entry.
            lines.Clear();
            lines.Rows.Add();
            // Under Mono the screen does not get the keyboard back after the save's message.
            dataGridView2.Focus();
        }

        // Under Mono the grid's own new row loses what is typed into it, so the lines keep an empty row at their end.
        private void dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Editing any cell of the last row appends a new blank one, so with two rows an edit
            // in row 1 adds row 2.
            if (e.RowIndex == lines.Rows.Count - 1)
                lines.Rows.Add();
        }

        /// <summary>
        /// AllowUserToAddRows is off and one row is added by hand, because the lines table, not the
        /// grid, supplies the trailing blank row.
        /// </summary>
        private void InitializeComponent()
        {
            ISupplier sup = new SupplierAccDal();
            this.comboDw = addPicker("供应商：", null, sup.getSupplierByName);
            this.comboAcc = addAccount("账户：", null);
            addBill();
            this.textDes = addText("备注：", null);
            this.dataGridView2 = addGrid(lines, "dtype", "单据类型", "dbh", "单据号", "ddate", "单据日期", "DjJe", "单据金额", "yf", "应付",
                "sf", "实付", "mf", "免付", "des", "备注");
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView2_CellEndEdit);
            lines.Rows.Add();
            Tool.addColumns(dataGridView1, "danwei", "单位", "yf", "应付金额", "yc", "实付金额", "mf", "免付金额", "bank", "银行", "acc", "账号",
                "JsType", "结算方式", "zdate", "日期", "oper", "操作员", "state", "状态", "shr", "审核人", "des", "备注");
            filter(true, null);
            this.button4.Enabled = true;
            this.button5.Enabled = true;
            this.Name = "FormFuKuan";
            this.Text = "付款单";
        }
    }
}
