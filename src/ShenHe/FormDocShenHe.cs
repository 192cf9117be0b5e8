using System;
using System.Windows.Forms;

namespace QuateVex.ShenHe
{
    // Approval layout: FormDocQuery (setup, addColumns, query, detail) plus the 审核 button column fsh,
    // dataGridView1's second column. Protected API:
    //   virtual bool approve(bh)   sets the state (已审核, shr = Common.UserName) and applies the stock rule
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
