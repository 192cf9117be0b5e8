using System;
using System.Data;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;

namespace QuateVex.ShenHe
{
    // Approval layout: FormDocQuery (setup, addColumns, query, detail) plus the 审核 button column fsh,
    // dataGridView1's second column. Protected API:
    //   virtual bool approve(bh)   sets the state (已审核, shr = Common.UserName) and applies the stock rule;
    //                              when the stock fails, the state goes back to 未审核 so the document can be approved again
    //   moveStock(lines, bm, up)   each line's num up or down the stock of its item (ItemBh, or found by the code in column bm);
    //                              a line whose item is not found fails; on a failed line, the lines before it are moved back
    //   handler: dataGridView1_CellContentClick (a click on 审核 asks Yes/No, approves, re-runs the query)
    public class FormDocShenHe : QuateVex.q.FormDocQuery
    {
        protected DataGridViewButtonColumn fsh;

        public FormDocShenHe()
        {
            InitializeComponent();
        }

        protected virtual bool approve(string bh)
        {
            return false;
        }

        protected static bool moveStock(DataTable lines, string bm, bool up)
        {
            IItem item = new ItemAccDal();
            IKcChangeRec kc = new KcChangeAccDal();
            bool ok = lines != null;
            for (int i = 0; ok && i < lines.Rows.Count; i++)
            {
                DataRow r = lines.Rows[i];
                DataTable it = bm == null ? null : item.getItemByBm(r[bm].ToString());
                string bh = bm == null ? r["ItemBh"].ToString() : it != null && it.Rows.Count > 0 ? it.Rows[0]["bh"].ToString() : "";
                decimal num = Class.Tool.MyConvertDecimal(r["num"].ToString());
                ok = bh != "" && (up ? kc.upKuCunNum(num, bh) : kc.downKuCunNum(num, bh));
                // A line that fails takes back the lines moved before it.
                if (!ok && i > 0)
                {
                    DataTable done = lines.Clone();
                    for (int j = 0; j < i; j++)
                        done.ImportRow(lines.Rows[j]);
                    moveStock(done, bm, !up);
                }
            }
            return ok;
        }

        protected void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || !(dataGridView1.Columns[e.ColumnIndex] is DataGridViewButtonColumn))
                return;
            if (MessageBox.Show("确定要审核这个单据吗,审核后该单据将从表格中移除?", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            if (!approve(Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[0].Value)))
                MessageBox.Show("审核失败!", "提示");
            button1_Click(null, null);
        }

        private void InitializeComponent()
        {
            this.fsh = new DataGridViewButtonColumn();
            this.fsh.HeaderText = "审核";
            this.fsh.Name = "fsh";
            this.fsh.Text = "审核";
            this.fsh.UseColumnTextForButtonValue = true;
            this.dataGridView1.Columns.Add(this.fsh);
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
        }
    }
}
