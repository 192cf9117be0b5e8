/*
 * Adjusts one product's stock by hand. A name search fills the upper grid. Selecting a product
 * sets the shared item and kc rows and copies the first stock row's quantity, prices and limits
 * into five boxes. Saving writes a change record pairing each old and new value, then rewrites
 * that stock row and the product's two prices. It then reloads everything through the selection
 * handler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.Class;
using QuateVex.AccessDal;
using QuateVex.common;

namespace QuateVex.cun
{
    public class FormKuCunChange : Form
    {
        private IContainer components = null;
        private DataRow item;
        private DataRow kc;
        private Label label1;
        private TextBox textBox1;
        private Button button1;
        private DataGridView dataGridView1;
        private Label label2;
        private DataGridView dataGridView2;
        /// <summary>
        /// Built in InitializeComponent; index 0 to 4 stands for Num, Price, Price2, KcTop and
        /// KcBottom in the selection handler and in the save alike.
        /// </summary>
        private TextBox[] boxes;
        private Label label3;
        private TextBox textBox7;
        private Button button2;

        public FormKuCunChange()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            IItem ii = new ItemAccDal();
            DataTable dt = ii.getItemByName2(textBox1.Text);
            if (dt != null)
                dataGridView1.DataSource = dt;
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            item = null;
            kc = null;
            if (dataGridView1.CurrentRow == null || !(dataGridView1.CurrentRow.DataBoundItem is DataRowView))
                return;
            item = ((DataRowView)dataGridView1.CurrentRow.DataBoundItem).Row;
            IKcChangeRec ikc = new KcChangeAccDal();
            DataTable dt = ikc.getKuCunByItemBh(item["bh"].ToString());
            // Bound even when null, which empties the stock grid. When there is no stock row the
            // boxes keep their earlier text, but kc stays null, so saving refuses.
            dataGridView2.DataSource = dt;
            if (dt == null || dt.Rows.Count == 0)
                return;
            kc = dt.Rows[0];
            string[] cols = { "Num", "Price", "Price2", "KcTop", "KcBottom" };
            for (int i = 0; i < cols.Length; i++)
                boxes[i].Text = kc[cols[i]].ToString();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (item == null || kc == null)
            {
                MessageBox.Show("请先选择有库存记录的商品!", "提示");
                return;
            }
            decimal[] v = new decimal[boxes.Length];
            for (int i = 0; i < boxes.Length; i++)
            {
                // Checks run in box order and stop at the first bad entry: with 12, 3.5 and abc in
                // the first three boxes, the message names no box but appears for the third.
                if (!decimal.TryParse(boxes[i].Text, out v[i]))
                {
                    MessageBox.Show("请输入正确的数字!", "提示");
                    return;
                }
            }
            if (textBox7.Text.Trim() == "")
            {
                MessageBox.Show("请输入调整原因!", "提示");
                return;
            }
            IKcChangeRec ikc = new KcChangeAccDal();
            IItem ii = new ItemAccDal();
            string bh = ikc.getNewBhKcChangeRec();
            Func<string, decimal> old = c => Class.Tool.MyConvertDecimal(kc[c].ToString());
            // Steps run left to right and && stops at the first false. A "return_error" bh writes
            // nothing, and a failed record insert skips the stock and product updates.
            bool ok = bh != "return_error"
                && ikc.addKcChangeRec(bh, DateTime.Now, kc["CkBh"].ToString(), kc["KuWei"].ToString(), item["bh"].ToString(), item["Bm"].ToString(), "", item["Name"].ToString(), item["Des"].ToString(),
                    old("Price"), v[1], old("Price2"), v[2], old("Num"), v[0], old("KcTop"), v[3], old("KcBottom"), v[4], textBox7.Text, Common.UserName, "已审核", Common.UserName, "")
                && ikc.updateKuCun(kc["ItemBh"].ToString(), kc["ItemBm"].ToString(), v[0], v[1], v[2], v[3], v[4], old("Kcbj"), kc["CkBh"].ToString(), kc["KuWei"].ToString(),
                    kc["State"].ToString(), kc["shr"].ToString(), kc["Des"].ToString(), kc["bh"].ToString())
                && ii.updateItemByBh2(v[1], v[2], item["bh"].ToString());
            if (!ok)
            {
                MessageBox.Show("保存失败!", "提示");
                return;
            }
            MessageBox.Show("保存成功!", "提示");
            textBox7.Text = "";
            // The handler ignores its arguments, so calling it with nulls reloads the stock row
            // and boxes from the store.
            dataGridView1_SelectionChanged(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.dataGridView1 = new DataGridView();
            this.label2 = new Label();
            this.dataGridView2 = new DataGridView();
            this.label3 = new Label();
            this.textBox7 = new TextBox();
            this.button2 = new Button();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "商品名称：";
            this.textBox1.Location = new Point(90, 12);
            this.textBox1.Size = new Size(150, 21);
            this.button1.Location = new Point(250, 10);
            this.button1.Size = new Size(68, 23);
            this.button1.Text = "查找";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.dataGridView1.AutoGenerateColumns = false;
            Tool.addColumns(this.dataGridView1, "Bm", "编码", "Name", "商品", "Unit", "单位");
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Location = new Point(12, 40);
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(616, 140);
            this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 190);
            this.label2.Text = "当前库存：";
            this.dataGridView2.AutoGenerateColumns = false;
            Tool.addColumns(this.dataGridView2, "Num", "数量", "Price", "售价", "Price2", "成本价", "KcTop", "库存上限", "KcBottom", "库存下限", "KuWei", "库位");
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.Location = new Point(12, 208);
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.Size = new Size(616, 60);
            string[] names = { "新数量：", "新售价：", "新成本价：", "库存上限：", "库存下限：" };
            this.boxes = new TextBox[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                Label l = new Label();
                l.AutoSize = true;
                l.Location = new Point(12 + (i % 3) * 210, 283 + (i / 3) * 30);
                l.Text = names[i];
                this.boxes[i] = new TextBox();
                this.boxes[i].Name = "textBox" + (i + 2);
                this.boxes[i].Location = new Point(90 + (i % 3) * 210, 280 + (i / 3) * 30);
                this.boxes[i].Size = new Size(110, 21);
                this.Controls.Add(l);
                this.Controls.Add(this.boxes[i]);
            }
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 343);
            this.label3.Text = "调整原因：";
            this.textBox7.Location = new Point(90, 340);
            this.textBox7.Size = new Size(430, 21);
            this.button2.Location = new Point(540, 338);
            this.button2.Size = new Size(88, 23);
            this.button2.Text = "保存";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 380);
            this.Controls.AddRange(new Control[] { label1, textBox1, button1, dataGridView1, label2, dataGridView2, label3, textBox7, button2 });
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FormKuCunChange";
            this.Text = "库存调整";
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            ((ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
