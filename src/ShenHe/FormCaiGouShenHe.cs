/*
 * Lists purchase orders in a date range filtered by supplier, operator or salesperson, shows the
 * lines of a picked order, and approves orders. The query button gets a DataTable from
 * CaiGouRecAccDal and binds it to the upper grid, and pressing on a row loads that order's lines
 * into the lower grid. Each row's approve button marks the order approved, then adds each line's
 * quantity to stock through KcChangeAccDal. It then reruns the query with the current filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;

namespace QuateVex.ShenHe
{
    public class FormCaiGouShenHe : Form
    {
        /// <summary>
        /// Holds designer components for Dispose; it stays null here because InitializeComponent
        /// adds nothing to it.
        /// </summary>
        private IContainer components = null;
        private Label label1;
        private Button button4;
        private Button button3;
        private Button button2;
        private Button button1;
        private DateTimePicker dateTimePicker2;
        private TextBox textBox1;
        private DateTimePicker dateTimePicker1;
        private ComboBox comboBox1;
        /// <summary>
        /// Lower grid, bound to the lines of whichever order was last pressed in dataGridView1.
        /// </summary>
        private DataGridView dataGridView2;
        private DataGridViewTextBoxColumn ItemName;
        private DataGridViewTextBoxColumn gg;
        private DataGridViewTextBoxColumn unit;
        private DataGridViewTextBoxColumn num;
        private DataGridViewTextBoxColumn price;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dc;
        private DataGridViewTextBoxColumn shui;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private Label label3;
        /// <summary>
        /// Upper grid, bound to the query result; its first column bh carries the order number used
        /// by both the approve and the detail handlers.
        /// </summary>
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn bh;
        /// <summary>
        /// The only button column in dataGridView1, so the type test in the click handler singles
        /// it out; it shows the same 审核 text on every row.
        /// </summary>
        private DataGridViewButtonColumn fsh;
        private DataGridViewTextBoxColumn oper;
        private DataGridViewTextBoxColumn sup;
        private DataGridViewTextBoxColumn ywy;
        private DataGridViewTextBoxColumn js;
        private DataGridViewTextBoxColumn fp;
        private DataGridViewTextBoxColumn hy;
        private DataGridViewTextBoxColumn zdate;
        private DataGridViewTextBoxColumn ckje;
        private DataGridViewTextBoxColumn yhje;
        private DataGridViewTextBoxColumn yfje;
        private DataGridViewTextBoxColumn sfje;
        private DataGridViewTextBoxColumn yf;
        private DataGridViewTextBoxColumn fdate;
        private DataGridViewTextBoxColumn xdate;
        private DataGridViewTextBoxColumn jsr;
        private DataGridViewTextBoxColumn ck;
        private DataGridViewTextBoxColumn dhbh;
        private DataGridViewTextBoxColumn des;
        private Label label4;
        private Label label2;

        public FormCaiGouShenHe()
        {
            InitializeComponent();
        }

        private void FormCaiGouShenHe_Load(object sender, EventArgs e)
        {
            // With generation off, each grid shows only the designer columns, matched to table
            // fields by DataPropertyName; extra fields in the table stay hidden.
            dataGridView1.AutoGenerateColumns = false;
            dataGridView2.AutoGenerateColumns = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                ICaiGouRec icr = new CaiGouRecAccDal();
                DateTime sd = dateTimePicker1.Value;
                DateTime ed = dateTimePicker2.Value;

                DataTable dt = null;
                // The combo text picks one of three queries. Any other text leaves dt null, so the
                // grid keeps its old rows, as it also does if a query throws.
                if (comboBox1.Text == "供应商")
                {
                    dt = icr.getCaiGouByDateSup2(sd,ed,textBox1.Text);
                }
                else if (comboBox1.Text == "操作员")
                {
                    dt = icr.getCaiGouByDateOper2(sd, ed, textBox1.Text);
                }
                else if (comboBox1.Text == "业务员")
                {
                    dt = icr.getCaiGouByDateYwy2(sd, ed, textBox1.Text);
                }
                if (dt != null)
                    dataGridView1.DataSource = dt;
            }
            catch (Exception)
            {
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridViewColumn dgvc = dataGridView1.Columns[e.ColumnIndex];
                if (dgvc is DataGridViewButtonColumn)
                {
                    DialogResult dr = MessageBox.Show("确定要审核这个单据吗,审核后该单据将从表格中移除?", "提示", MessageBoxButtons.YesNoCancel);
                    // Only Yes goes on; No and Cancel close the prompt without changing anything.
                    if (dr == DialogResult.OK || dr == DialogResult.Yes)
                    {
                        try
                        {
                            ICaiGouRec icr = new CaiGouRecAccDal();
                            IKcChangeRec rec = new KcChangeAccDal();
                            // Cells[0] is the hidden bh column, the first column in dataGridView1,
                            // so it holds the order number. The state is set before stock is
                            // changed; if a step fails, the lines already added are taken off
                            // again and the order goes back to 未审核, so it can be approved again.
                            bool ok = icr.updateCaiGouState("已审核", dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString(),QuateVex.common.Common.UserName);
                            DataTable dt = icr.getDetailByCaiGouRecBh(dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString());
                            if (dt != null)
                            {
                                // The loop stops at the first line that fails. For example, with
                                // three lines where the third fails, the inner loop takes back the
                                // first two, then ok stays false and the loop ends.
                                for (int i = 0; ok && i < dt.Rows.Count; i++)
                                {
                                    ok = rec.upKuCunNum(Class.Tool.MyConvertDecimal(dt.Rows[i]["num"].ToString()), dt.Rows[i]["ItemBh"].ToString());
                                    for (int j = 0; !ok && j < i; j++)
                                        rec.downKuCunNum(Class.Tool.MyConvertDecimal(dt.Rows[j]["num"].ToString()), dt.Rows[j]["ItemBh"].ToString());
                                }
                            }
                            // A null detail table is treated like a failure, so the approved state
                            // is reset even though no stock was changed.
                            if (!ok || dt == null)
                            {
                                icr.updateCaiGouState("未审核", dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString(), "");
                                MessageBox.Show("审核失败!", "提示");
                            }
                            // Called with null arguments, which the query handler never reads, to
                            // rebind the grid from the current dates and filter.
                            button1_Click(null, null);

                        }
                        catch (Exception)
                        {
                            MessageBox.Show("审核失败!", "提示");
                        }
                    }
                }
            }
        }

        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hitTest = dataGridView1.HitTest(e.X, e.Y);
            // Column-header and empty-area hits are skipped, since they have no data row to read.
            // A press on the approve button cell also lands here and loads that row's lines.
            if (hitTest.Type == DataGridViewHitTestType.Cell ||
                hitTest.Type == DataGridViewHitTestType.RowHeader)
            {
                try
                {
                    ICaiGouRec icr = new CaiGouRecAccDal();
                    DataTable dt = icr.getDetailByCaiGouRecBh(dataGridView1.Rows[hitTest.RowIndex].Cells[0].Value.ToString());
                    if (dt != null)
                        dataGridView2.DataSource = dt;
                }
                catch (Exception)
                {
                    
                }

            }


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both grids and the filter bar. Only the query button, the form's Load event and
        /// the upper grid's MouseDown and CellContentClick events get handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormCaiGouShenHe));
            this.label1 = new Label();
            this.button4 = new Button();
            this.button3 = new Button();
            this.button2 = new Button();
            this.button1 = new Button();
            this.dateTimePicker2 = new DateTimePicker();
            this.textBox1 = new TextBox();
            this.dateTimePicker1 = new DateTimePicker();
            this.comboBox1 = new ComboBox();
            this.dataGridView2 = new DataGridView();
            this.ItemName = new DataGridViewTextBoxColumn();
            this.gg = new DataGridViewTextBoxColumn();
            this.unit = new DataGridViewTextBoxColumn();
            this.num = new DataGridViewTextBoxColumn();
            this.price = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dc = new DataGridViewTextBoxColumn();
            this.shui = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.label3 = new Label();
            this.dataGridView1 = new DataGridView();
            this.bh = new DataGridViewTextBoxColumn();
            this.fsh = new DataGridViewButtonColumn();
            this.oper = new DataGridViewTextBoxColumn();
            this.sup = new DataGridViewTextBoxColumn();
            this.ywy = new DataGridViewTextBoxColumn();
            this.js = new DataGridViewTextBoxColumn();
            this.fp = new DataGridViewTextBoxColumn();
            this.hy = new DataGridViewTextBoxColumn();
            this.zdate = new DataGridViewTextBoxColumn();
            this.ckje = new DataGridViewTextBoxColumn();
            this.yhje = new DataGridViewTextBoxColumn();
            this.yfje = new DataGridViewTextBoxColumn();
            this.sfje = new DataGridViewTextBoxColumn();
            this.yf = new DataGridViewTextBoxColumn();
            this.fdate = new DataGridViewTextBoxColumn();
            this.xdate = new DataGridViewTextBoxColumn();
            this.jsr = new DataGridViewTextBoxColumn();
            this.ck = new DataGridViewTextBoxColumn();
            this.dhbh = new DataGridViewTextBoxColumn();
            this.des = new DataGridViewTextBoxColumn();
            this.label4 = new Label();
            this.label2 = new Label();
            ((ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(14, 17);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 29;
            this.label1.Text = "开始时间：";
            // 
            // button4
            // 
            this.button4.Location = new Point(802, 11);
            this.button4.Name = "button4";
            this.button4.Size = new Size(68, 23);
            this.button4.TabIndex = 38;
            this.button4.Text = "导出";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.Location = new Point(732, 11);
            this.button3.Name = "button3";
            this.button3.Size = new Size(68, 23);
            this.button3.TabIndex = 37;
            this.button3.Text = "打印";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new Point(662, 11);
            this.button2.Name = "button2";
            this.button2.Size = new Size(68, 23);
            this.button2.TabIndex = 36;
            this.button2.Text = "审核";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new Point(592, 11);
            this.button1.Name = "button1";
            this.button1.Size = new Size(68, 23);
            this.button1.TabIndex = 35;
            this.button1.Text = "查询";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new Point(283, 12);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(130, 21);
            this.dateTimePicker2.TabIndex = 34;
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(513, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(73, 21);
            this.textBox1.TabIndex = 33;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new Point(74, 11);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(130, 21);
            this.dateTimePicker1.TabIndex = 31;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "供应商",
            "业务员",
            "操作员"});
            this.comboBox1.Location = new Point(436, 13);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(71, 20);
            this.comboBox1.TabIndex = 32;
            this.comboBox1.Text = "供应商";
            // 
            // dataGridView2
            // 
            this.dataGridView2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] {
            this.ItemName,
            this.gg,
            this.unit,
            this.num,
            this.price,
            this.dataGridViewTextBoxColumn1,
            this.dc,
            this.shui,
            this.dataGridViewTextBoxColumn2});
            this.dataGridView2.Location = new Point(-2, 273);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.Size = new Size(882, 203);
            this.dataGridView2.TabIndex = 41;
            // 
            // ItemName
            // 
            this.ItemName.DataPropertyName = "ItemName";
            this.ItemName.HeaderText = "商品";
            this.ItemName.Name = "ItemName";
            // 
            // gg
            // 
            this.gg.DataPropertyName = "gg";
            this.gg.HeaderText = "规格";
            this.gg.Name = "gg";
            // 
            // unit
            // 
            this.unit.DataPropertyName = "unit";
            this.unit.HeaderText = "单位";
            this.unit.Name = "unit";
            // 
            // num
            // 
            this.num.DataPropertyName = "num";
            this.num.HeaderText = "数量";
            this.num.Name = "num";
            // 
            // price
            // 
            this.price.DataPropertyName = "price";
            this.price.HeaderText = "价格";
            this.price.Name = "price";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "je";
            this.dataGridViewTextBoxColumn1.HeaderText = "金额";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dc
            // 
            this.dc.DataPropertyName = "dc";
            this.dc.HeaderText = "折扣";
            this.dc.Name = "dc";
            // 
            // shui
            // 
            this.shui.DataPropertyName = "shui";
            this.shui.HeaderText = "税率";
            this.shui.Name = "shui";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "des";
            this.dataGridViewTextBoxColumn2.HeaderText = "备注";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(14, 253);
            this.label3.Name = "label3";
            this.label3.Size = new Size(41, 12);
            this.label3.TabIndex = 40;
            this.label3.Text = "明细：";
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.bh,
            this.fsh,
            this.oper,
            this.sup,
            this.ywy,
            this.js,
            this.fp,
            this.hy,
            this.zdate,
            this.ckje,
            this.yhje,
            this.yfje,
            this.sfje,
            this.yf,
            this.fdate,
            this.xdate,
            this.jsr,
            this.ck,
            this.dhbh,
            this.des});
            this.dataGridView1.Location = new Point(-2, 38);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new Size(882, 203);
            this.dataGridView1.TabIndex = 39;
            this.dataGridView1.MouseDown += new MouseEventHandler(this.dataGridView1_MouseDown);
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // bh
            // 
            this.bh.DataPropertyName = "bh";
            this.bh.HeaderText = "编号";
            this.bh.Name = "bh";
            this.bh.Visible = false;
            // 
            // fsh
            // 
            this.fsh.HeaderText = "审核";
            this.fsh.Name = "fsh";
            this.fsh.Text = "审核";
            this.fsh.UseColumnTextForButtonValue = true;
            // 
            // oper
            // 
            this.oper.DataPropertyName = "oper";
            this.oper.HeaderText = "操作员";
            this.oper.Name = "oper";
            // 
            // sup
            // 
            this.sup.DataPropertyName = "sup";
            this.sup.HeaderText = "供应商";
            this.sup.Name = "sup";
            // 
            // ywy
            // 
            this.ywy.DataPropertyName = "ywy";
            this.ywy.HeaderText = "业务员";
            this.ywy.Name = "ywy";
            // 
            // js
            // 
            this.js.DataPropertyName = "js";
            this.js.HeaderText = "结算方式";
            this.js.Name = "js";
            // 
            // fp
            // 
            this.fp.DataPropertyName = "fp";
            this.fp.HeaderText = "发票类型";
            this.fp.Name = "fp";
            // 
            // hy
            // 
            this.hy.DataPropertyName = "hy";
            this.hy.HeaderText = "货运方式";
            this.hy.Name = "hy";
            // 
            // zdate
            // 
            this.zdate.DataPropertyName = "zdate";
            this.zdate.HeaderText = "日期";
            this.zdate.Name = "zdate";
            // 
            // ckje
            // 
            this.ckje.DataPropertyName = "ckje";
            this.ckje.HeaderText = "参考金额";
            this.ckje.Name = "ckje";
            // 
            // yhje
            // 
            this.yhje.DataPropertyName = "yhje";
            this.yhje.HeaderText = "优惠金额";
            this.yhje.Name = "yhje";
            // 
            // yfje
            // 
            this.yfje.DataPropertyName = "yfje";
            this.yfje.HeaderText = "应付金额";
            this.yfje.Name = "yfje";
            // 
            // sfje
            // 
            this.sfje.DataPropertyName = "sfje";
            this.sfje.HeaderText = "实付金额";
            this.sfje.Name = "sfje";
            // 
            // yf
            // 
            this.yf.DataPropertyName = "yf";
            this.yf.HeaderText = "运费";
            this.yf.Name = "yf";
            // 
            // fdate
            // 
            this.fdate.DataPropertyName = "fdate";
            this.fdate.HeaderText = "付款日期";
            this.fdate.Name = "fdate";
            // 
            // xdate
            // 
            this.xdate.DataPropertyName = "xdate";
            this.xdate.HeaderText = "截至日期";
            this.xdate.Name = "xdate";
            // 
            // jsr
            // 
            this.jsr.DataPropertyName = "jsr";
            this.jsr.HeaderText = "经手人";
            this.jsr.Name = "jsr";
            // 
            // ck
            // 
            this.ck.DataPropertyName = "ck";
            this.ck.HeaderText = "仓库";
            this.ck.Name = "ck";
            // 
            // dhbh
            // 
            this.dhbh.DataPropertyName = "dhbh";
            this.dhbh.HeaderText = "订货单号";
            this.dhbh.Name = "dhbh";
            // 
            // des
            // 
            this.des.DataPropertyName = "des";
            this.des.HeaderText = "备注";
            this.des.Name = "des";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(14, 484);
            this.label4.Name = "label4";
            this.label4.Size = new Size(41, 12);
            this.label4.TabIndex = 42;
            this.label4.Text = "总计：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(222, 17);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 30;
            this.label2.Text = "结束时间：";
            // 
            // FormCaiGouShenHe
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(879, 507);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormCaiGouShenHe";
            this.Text = "审核（采购单）";
            this.Load += new EventHandler(this.FormCaiGouShenHe_Load);
            ((ISupportInitialize)(this.dataGridView2)).EndInit();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
