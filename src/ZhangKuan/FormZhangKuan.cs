/*
 * Base form for account-entry screens: a filter bar and button row on top, a read-only list, and
 * entry fields that subclasses lay out beneath it. Each field helper puts its control into a
 * four-column grid of cells and records the control's column. That record lets 新增 blank every
 * field and lets a list click copy a row into them. The buttons call the virtual query, save,
 * approve and delete hooks and then re-run the query so the list shows the stored state. The
 * account table is read once and shared by every account box, whose items follow its rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.Class;

namespace QuateVex.ZhangKuan
{
    // Account screen layout: date/unit filter, 查询 新增 保存 审核(button4) 删除(button5), the list, entry fields.
    // Subclasses add fields (addText/addDate/addPicker/addAccount/addBill/addGrid, 4 a row), list columns
    // (Tool.addColumns), override query/save/approve/delete and enable button4/button5 where their class can.
    // canChange: a clicked row fills the fields (by column) and 保存 rewrites it (bh, current).
    public class FormZhangKuan : Form
    {
        private IContainer components = null;
        protected Label label1;
        protected Label label2;
        protected Label label3;
        protected DateTimePicker dateTimePicker1;
        protected DateTimePicker dateTimePicker2;
        protected TextBox textBox1;
        protected Button button1;
        protected Button button2;
        protected Button button3;
        protected Button button4;
        protected Button button5;
        protected DataGridView dataGridView1;
        protected DataGridViewTextBoxColumn bhColumn;
        protected DateTimePicker dateZ;
        protected TextBox fpType, fpHao, jsType, jsAcc, zpHao, pzHao;
        protected bool canChange;
        /// <summary>
        /// Key of the record now in the fields: the clicked row's bh, or empty after 新增.
        /// </summary>
        protected string bh = "";
        protected DataRow current;
        /// <summary>
        /// Loaded on the first addAccount and shared by all account boxes. Their items follow its
        /// row order, so a box's SelectedIndex is a row index here.
        /// </summary>
        private DataTable accounts;
        /// <summary>
        /// Each placed non-button control with its column. A null column keeps the control out of
        /// the list-click fill, but 新增 still blanks it.
        /// </summary>
        private readonly Dictionary<Control, string> binds = new Dictionary<Control, string>();
        /// <summary>
        /// Next free layout cell below the list, counted left to right, four to a row.
        /// </summary>
        private int cell;

        public FormZhangKuan()
        {
            InitializeComponent();
        }

        protected virtual DataTable query(DateTime start, DateTime end, string text) { return null; }
        protected virtual bool? save() { return null; }
        protected virtual bool approve(string bh) { return false; }
        protected virtual bool delete(string bh) { return false; }
        protected virtual void clear() { }

        protected Control place(string label, Control c, string column)
        {
            // Cell 5, for example, is column 1 of row 1: x = 228, y = 300. The label goes at (228,
            // 304) and the control at (300, 300).
            int x = 6 + cell % 4 * 222, y = 272 + cell / 4 * 28;
            Label l = new Label();
            l.Location = new Point(x, y + 4);
            l.Size = new Size(70, 14);
            l.Text = label;
            c.Location = new Point(x + 72, y);
            c.Size = new Size(140, 21);
            Controls.Add(l);
            Controls.Add(c);
            if (!(c is Button))
                binds[c] = column;
            cell++;
            // Grows the form so the newest row fits; for cell 5 the client height becomes 336.
            ClientSize = new Size(900, y + 36);
            return c;
        }

        protected TextBox addText(string label, string column)
        {
            return (TextBox)place(label, new TextBox(), column);
        }

        protected DateTimePicker addDate(string label, string column)
        {
            DateTimePicker d = new DateTimePicker();
            d.Format = DateTimePickerFormat.Short;
            return (DateTimePicker)place(label, d, column);
        }

        // A supplier or customer by name: the list offers the archive's matches of the typed text.
        protected ComboBox addPicker(string label, string column, Func<string, DataTable> find)
        {
            ComboBox c = (ComboBox)place(label, new ComboBox(), column);
            // The finder rides in Tag so the shared DropDown handler and bhOf can reach it.
            c.Tag = find;
            c.DropDown += new EventHandler(picker_DropDown);
            // Fills the list once with the matches of empty text.
            picker_DropDown(c, null);
            return c;
        }

        // A cash account from 现金账户档案; column names the record's account number.
        protected ComboBox addAccount(string label, string column)
        {
            // Read at most once per form. A null result becomes an empty table, so later loops and
            // lookups see zero rows.
            if (accounts == null)
            {
                IAccount ia = new AccountAccDal();
                accounts = ia.getAccount() ?? new DataTable();
            }
            ComboBox c = (ComboBox)place(label, new ComboBox(), column);
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (DataRow r in accounts.Rows)
                c.Items.Add(r["Name"] + " " + r["Acc"]);
            return c;
        }

        /// <summary>
        /// Six text fields, taking one and a half rows of cells.
        /// </summary>
        protected void addBill()
        {
            fpType = addText("发票类型：", "FpType");
            fpHao = addText("发票号：", "FpHao");
            jsType = addText("结算方式：", "JsType");
            jsAcc = addText("结算账号：", "JsAcc");
            zpHao = addText("支票号：", "ZpHao");
            pzHao = addText("凭证号：", "PzHao");
        }

        // Editable lines on full rows: text columns of lines, shown under the given headers.
        protected DataGridView addGrid(DataTable lines, params string[] pairs)
        {
            // Rounds cell up to a row start so the grid begins on a fresh line: 5 becomes 8, and 4
            // stays 4.
            cell = (cell + 3) / 4 * 4;
            DataGridView g = new DataGridView();
            g.AutoGenerateColumns = false;
            g.Location = new Point(0, 272 + cell / 4 * 28);
            g.Size = new Size(900, 160);
            for (int i = 0; i < pairs.Length; i += 2)
                lines.Columns.Add(pairs[i]);
            Tool.addColumns(g, pairs);
            g.DataSource = lines;
            Controls.Add(g);
            // Skips six rows of cells (168 px) so that fields added later start below the 160 px
            // grid.
            cell += 24;
            ClientSize = new Size(900, g.Bottom + 8);
            return g;
        }

        // The amounts in cols of each line (empty is 0); null, after a message, when one is not a number.
        protected static decimal[,] numbers(DataRow[] rows, params string[] cols)
        {
            // Row i, column j holds cols[j] of rows[i]. The first bad value ends the loops, so
            // only one message shows.
            decimal[,] v = new decimal[rows.Length, cols.Length];
            for (int i = 0; i < rows.Length; i++)
                for (int j = 0; j < cols.Length; j++)
                    if (!number(rows[i][cols[j]].ToString(), "明细金额", out v[i, j], true))
                        return null;
            return v;
        }

        // Bank or Acc of the account chosen in c; "" when none is.
        protected string account(ComboBox c, string column)
        {
            // Relies on the box's items matching accounts row for row, as addAccount builds them.
            return c.SelectedIndex < 0 ? "" : accounts.Rows[c.SelectedIndex][column].ToString();
        }

        /// <summary>
        /// Asks find for name and takes bh from the first returned row whose Name equals name
        /// exactly. A partial match or a null table gives "".
        /// </summary>
        protected static string bhOf(Func<string, DataTable> find, string name)
        {
            DataTable dt = find(name);
            if (dt != null)
                foreach (DataRow r in dt.Rows)
                    if (r["Name"].ToString() == name)
                        return r["bh"].ToString();
            return "";
        }

        /// <summary>
        /// For a picker built by addPicker: uses its Tag finder and its current text.
        /// </summary>
        protected static string bhOf(ComboBox picker)
        {
            return bhOf((Func<string, DataTable>)picker.Tag, picker.Text);
        }

        protected static bool need(string value, string what)
        {
            // Whitespace alone counts as empty.
            if (value.Trim() != "")
                return true;
            MessageBox.Show("请填写" + what + "！", "提示");
            return false;
        }

        protected static bool number(string text, string what, out decimal d, bool optional = false)
        {
            // With optional set, blank text is parsed as "0"; parsing follows the current culture.
            if (decimal.TryParse(optional && text.Trim() == "" ? "0" : text, out d))
                return true;
            MessageBox.Show(what + "必须是数字！", "提示");
            return false;
        }

        protected void filter(bool dates, string unit)
        {
            // dates shows or hides both pickers with their labels. A null unit hides the unit box;
            // otherwise unit becomes its label.
            label1.Visible = label2.Visible = dateTimePicker1.Visible = dateTimePicker2.Visible = dates;
            label3.Visible = textBox1.Visible = unit != null;
            label3.Text = unit;
        }

        private DataRow selected()
        {
            // No current row, or one not bound to a DataRowView, shows the message and yields
            // null.
            DataGridViewRow g = dataGridView1.CurrentRow;
            DataRowView v = g == null ? null : g.DataBoundItem as DataRowView;
            if (v == null)
                MessageBox.Show("请选择一条记录！", "提示");
            return v == null ? null : v.Row;
        }

        private void FormZhangKuan_Load(object sender, EventArgs e)
        {
            // Runs the query once so the list is filled when the form opens.
            button1_Click(null, null);
        }

        private void picker_DropDown(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;
            string text = c.Text;
            DataTable dt = ((Func<string, DataTable>)c.Tag)(text);
            c.Items.Clear();
            if (dt != null)
                foreach (DataRow r in dt.Rows)
                    c.Items.Add(r["Name"].ToString());
            c.Text = text;
        }

        protected void button1_Click(object sender, EventArgs e)
        {
            // The end time is the last second of the end day, so records on that day still match.
            // A null result leaves the list as it was.
            DataTable dt = query(dateTimePicker1.Value.Date, dateTimePicker2.Value.Date.AddDays(1).AddSeconds(-1), textBox1.Text.Trim());
            if (dt != null)
                dataGridView1.DataSource = dt;
        }

        protected void button2_Click(object sender, EventArgs e)
        {
            // Drops the clicked record so the fields describe a new one.
            bh = "";
            current = null;
            foreach (Control c in binds.Keys)
            {
                // Dates reset to now, account lists to no selection, and every other bound control
                // to empty text. clear() then resets subclass state.
                if (c is DateTimePicker)
                    ((DateTimePicker)c).Value = DateTime.Now;
                else if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDownList)
                    ((ComboBox)c).SelectedIndex = -1;
                else
                    c.Text = "";
            }
            clear();
        }

        protected void button3_Click(object sender, EventArgs e)
        {
            bool? ok = save();
            // A null result shows no message and leaves the list and fields untouched.
            if (ok == null)
                return;
            MessageBox.Show(ok == true ? "保存成功！" : "保存失败！", "提示");
            if (ok == true)
            {
                // On success the list is re-queried and the fields are blanked for the next entry.
                button1_Click(null, null);
                button2_Click(null, null);
            }
        }

        protected void button4_Click(object sender, EventArgs e)
        {
            DataRow r = selected();
            if (r == null)
                return;
            // The list's table must carry state and bh columns. An approved row is refused before
            // approve runs.
            if (r["state"].ToString() == "已审核")
            {
                MessageBox.Show("该记录已审核！", "提示");
                return;
            }
            MessageBox.Show(approve(r["bh"].ToString()) ? "审核成功！" : "审核失败！", "提示");
            // The list is re-queried whatever approve returned.
            button1_Click(null, null);
        }

        protected void button5_Click(object sender, EventArgs e)
        {
            DataRow r = selected();
            // Nothing happens without a selected row and a Yes answer.
            if (r == null || MessageBox.Show("确定要删除这条记录吗？", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            MessageBox.Show(delete(r["bh"].ToString()) ? "删除成功！" : "删除失败！", "提示");
            button1_Click(null, null);
        }

        protected void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataRowView v = e.RowIndex < 0 ? null : dataGridView1.Rows[e.RowIndex].DataBoundItem as DataRowView;
            // Header clicks have row index -1 and are ignored, as is every click while canChange
            // is false.
            if (!canChange || v == null)
                return;
            current = v.Row;
            bh = current["bh"].ToString();
            foreach (KeyValuePair<Control, string> b in binds)
            {
                if (b.Value == null)
                    continue;
                // Each non-null bound column must exist in the list's table. A value that is not a
                // DateTime, such as DBNull, sets a date picker to now.
                object o = current[b.Value];
                if (b.Key is DateTimePicker)
                    ((DateTimePicker)b.Key).Value = o is DateTime ? (DateTime)o : DateTime.Now;
                else if (b.Key is ComboBox && ((ComboBox)b.Key).DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    ((ComboBox)b.Key).SelectedIndex = -1;
                    // Matches the stored account number against Acc. With no match the box stays
                    // empty; with several, the last one wins.
                    for (int i = 0; i < accounts.Rows.Count; i++)
                        if (accounts.Rows[i]["Acc"].ToString() == o.ToString())
                            ((ComboBox)b.Key).SelectedIndex = i;
                }
                else
                    b.Key.Text = o.ToString();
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
        /// dateTimePicker1 opens on the first of the current month: on day 15, AddDays(1 - 15)
        /// steps back 14 days. 审核 and 删除 start disabled. dateZ is placed here, so it takes cell 0
        /// before any subclass field.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.dateTimePicker2 = new DateTimePicker();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button4 = new Button();
            this.button5 = new Button();
            this.dataGridView1 = new DataGridView();
            this.bhColumn = new DataGridViewTextBoxColumn();
            this.label1.Location = new Point(6, 15);
            this.label1.Size = new Size(65, 14);
            this.label1.Text = "开始时间：";
            this.dateTimePicker1.Location = new Point(72, 11);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(120, 21);
            this.dateTimePicker1.Format = this.dateTimePicker2.Format = DateTimePickerFormat.Short;
            this.dateTimePicker1.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            this.label2.Location = new Point(200, 15);
            this.label2.Size = new Size(65, 14);
            this.label2.Text = "结束时间：";
            this.dateTimePicker2.Location = new Point(266, 11);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(120, 21);
            this.label3.Location = new Point(394, 15);
            this.label3.Size = new Size(70, 14);
            this.label3.Text = "单位：";
            this.textBox1.Location = new Point(464, 11);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(100, 21);
            this.button1.Location = new Point(572, 10);
            this.button1.Name = "button1";
            this.button1.Size = new Size(60, 23);
            this.button1.Text = "查询";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(636, 10);
            this.button2.Name = "button2";
            this.button2.Size = new Size(60, 23);
            this.button2.Text = "新增";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button3.Location = new Point(700, 10);
            this.button3.Name = "button3";
            this.button3.Size = new Size(60, 23);
            this.button3.Text = "保存";
            this.button3.Click += new EventHandler(this.button3_Click);
            this.button4.Enabled = false;
            this.button4.Location = new Point(764, 10);
            this.button4.Name = "button4";
            this.button4.Size = new Size(60, 23);
            this.button4.Text = "审核";
            this.button4.Click += new EventHandler(this.button4_Click);
            this.button5.Enabled = false;
            this.button5.Location = new Point(828, 10);
            this.button5.Name = "button5";
            this.button5.Size = new Size(60, 23);
            this.button5.Text = "删除";
            this.button5.Click += new EventHandler(this.button5_Click);
            this.bhColumn.DataPropertyName = "bh";
            this.bhColumn.HeaderText = "编号";
            this.bhColumn.Name = "bh";
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.Columns.Add(this.bhColumn);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Location = new Point(0, 40);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new Size(900, 222);
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.Controls.AddRange(new Control[] { label1, dateTimePicker1, label2, dateTimePicker2, label3, textBox1, button1, button2, button3, button4, button5, dataGridView1 });
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FormZhangKuan";
            this.Load += new EventHandler(this.FormZhangKuan_Load);
            this.dateZ = addDate("日期：", "zdate");
        }
    }
}
