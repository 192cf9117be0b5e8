/*
 * Base form for entering a document: header fields above a panel with an item picker, a line grid
 * bound to an in-memory table, a total and a save button. Subclasses add header fields in their
 * constructors and override save(), which buttonSave_Click calls before clear(). Items move from
 * the find box to comboItem, then through buttonAdd_Click into lines.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;

namespace QuateVex.Class
{
    // Document entry layout. Protected API for subclasses (add the header fields in the constructor):
    //   addText(label[, text]), addCombo(label, dt, display, value), addDate(label)  header fields, 4 a row
    //   picked(combo, what) / number(textBox, what, out d)  refuse an unpicked combo / a non-number with a message
    //   refuse(text)  shows text and answers false
    //   priceColumn  item column the line price defaults to ("Price"; "Price2" for the cost)
    //   lines  DataTable ItemBh, bm, ItemName, unit, num, price, je (= num * price); total() sums je
    //   virtual bool save()  validate the header, write record + lines; true clears for the next one
    //   virtual void clear()  empties lines and resets header text boxes
    //   controls: textItem + buttonFind (getItemByName2) -> comboItem, textNum, textPrice, buttonAdd (添加),
    //   buttonDel (删除行), buttonSave (保存), labelTotal, dataGridView1; handlers are <control>_Click
    public class FormDocEntry : Form
    {
        protected string priceColumn = "Price";
        /// <summary>
        /// Gets its columns in the constructor and is bound to dataGridView1, so adding or removing
        /// rows here updates the grid.
        /// </summary>
        protected DataTable lines = new DataTable();
        /// <summary>
        /// Count of header fields placed so far; field() turns it into a column (fields % 4) and a
        /// row (fields / 4).
        /// </summary>
        private int fields;
        protected Panel panel1;
        protected TextBox textItem;
        protected Button buttonFind;
        protected ComboBox comboItem;
        protected TextBox textNum;
        protected TextBox textPrice;
        protected Button buttonAdd;
        protected Button buttonDel;
        protected Button buttonSave;
        protected Label labelTotal;
        protected DataGridView dataGridView1;

        public FormDocEntry()
        {
            InitializeComponent();
            lines.Columns.Add("ItemBh");
            lines.Columns.Add("bm");
            lines.Columns.Add("ItemName");
            lines.Columns.Add("unit");
            lines.Columns.Add("num", typeof(decimal));
            lines.Columns.Add("price", typeof(decimal));
            lines.Columns.Add("je", typeof(decimal));
            dataGridView1.DataSource = lines;
        }

        private T field<T>(string label, T c) where T : Control
        {
            // The fifth field (fields = 4) lands at column 0, row 1: x = 10, y = 38; its label
            // sits at y + 4 and the control 78 pixels to the right.
            int x = 10 + (fields % 4) * 218, y = 10 + (fields / 4) * 28;
            fields++;
            Label l = new Label();
            l.Location = new Point(x, y + 4);
            l.Size = new Size(76, 14);
            l.Text = label;
            c.Location = new Point(x + 78, y);
            c.Size = new Size(130, 21);
            Controls.Add(l);
            Controls.Add(c);
            // Keeps panel1 just below the last header row and sizes the form to the panel's
            // bottom, so each new row pushes the item area down; with one row the panel top is 40.
            panel1.Top = y + 30;
            ClientSize = new Size(880, panel1.Bottom);
            return c;
        }

        protected TextBox addText(string label, string text = "")
        {
            TextBox t = field(label, new TextBox());
            t.Text = text;
            // Tag keeps the starting text so clear() can put it back, e.g. "0" for an amount
            // field.
            t.Tag = text;
            return t;
        }

        protected ComboBox addCombo(string label, DataTable dt, string display, string value)
        {
            ComboBox c = field(label, new ComboBox());
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.DisplayMember = display;
            c.ValueMember = value;
            c.DataSource = dt;
            return c;
        }

        protected DateTimePicker addDate(string label)
        {
            DateTimePicker d = field(label, new DateTimePicker());
            d.Format = DateTimePickerFormat.Short;
            return d;
        }

        protected static bool picked(ComboBox c, string what)
        {
            if (c.SelectedValue != null)
                return true;
            MessageBox.Show("请选择" + what + "!", "提示");
            return false;
        }

        protected static bool number(TextBox t, string what, out decimal d)
        {
            if (decimal.TryParse(t.Text, out d))
                return true;
            MessageBox.Show(what + "必须是数字!", "提示");
            return false;
        }

        protected static bool refuse(string text)
        {
            MessageBox.Show(text, "提示");
            return false;
        }

        protected decimal total()
        {
            decimal s = 0;
            foreach (DataRow r in lines.Rows)
                s += (decimal)r["je"];
            return s;
        }

        private void showTotal()
        {
            labelTotal.Text = "合计：" + total();
        }

        protected virtual bool save()
        {
            // The base form saves nothing and answers false, so clear() is never reached without
            // an override.
            return false;
        }

        protected virtual void clear()
        {
            lines.Clear();
            // Only the form's direct children are visited, which are the header fields and panel1,
            // so textItem and textPrice keep their text and textNum is emptied below.
            foreach (Control c in Controls)
                if (c is TextBox)
                    c.Text = (string)c.Tag;
            textNum.Text = "";
            showTotal();
        }

        protected void buttonFind_Click(object sender, EventArgs e)
        {
            IItem item = new ItemAccDal();
            DataTable dt = item.getItemByName2(textItem.Text);
            // A null result leaves the combo and the price as they were.
            if (dt == null)
                return;
            comboItem.DataSource = dt;
            if (dt.Rows.Count == 0)
                MessageBox.Show("没有找到商品!", "提示");
            else
                comboItem.SelectedIndex = 0;
            // Refreshes the price from the new selection whether or not the binding raised
            // SelectedIndexChanged; with no rows SelectedItem is null and the price stays.
            comboItem_SelectedIndexChanged(null, null);
        }

        protected void comboItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView r = comboItem.SelectedItem as DataRowView;
            if (r != null)
                textPrice.Text = Convert.ToDecimal(r[priceColumn] is DBNull ? 0 : r[priceColumn]).ToString("0.##");
        }

        protected void buttonAdd_Click(object sender, EventArgs e)
        {
            DataRowView r = comboItem.SelectedItem as DataRowView;
            if (r == null)
            {
                MessageBox.Show("请选择商品!", "提示");
                return;
            }
            decimal num, price;
            if (!number(textNum, "数量", out num) || !number(textPrice, "单价", out price))
                return;
            // Item columns bh and Name become ItemBh and ItemName; je is stored as num * price,
            // e.g. 3 × 12.5 = 37.5.
            lines.Rows.Add(r["bh"], r["bm"], r["Name"], r["unit"], num, price, num * price);
            showTotal();
        }

        protected void buttonDel_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null && dataGridView1.CurrentRow.Index < lines.Rows.Count)
                lines.Rows.RemoveAt(dataGridView1.CurrentRow.Index);
            showTotal();
        }

        protected void buttonSave_Click(object sender, EventArgs e)
        {
            // An empty document is refused before save() runs; a failed save keeps the lines for
            // another try.
            if (lines.Rows.Count == 0)
            {
                MessageBox.Show("请添加商品!", "提示");
                return;
            }
            if (save())
            {
                MessageBox.Show("保存成功!", "提示");
                clear();
            }
        }

        /// <summary>
        /// AutoGenerateColumns is off, so the grid shows only the columns named in Tool.addColumns
        /// and ItemBh stays hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.textItem = new TextBox();
            this.buttonFind = new Button();
            this.comboItem = new ComboBox();
            this.textNum = new TextBox();
            this.textPrice = new TextBox();
            this.buttonAdd = new Button();
            this.buttonDel = new Button();
            this.buttonSave = new Button();
            this.labelTotal = new Label();
            this.dataGridView1 = new DataGridView();
            Label label1 = new Label(), label2 = new Label(), label3 = new Label();
            label1.Location = new Point(10, 10);
            label1.Size = new Size(40, 14);
            label1.Text = "商品：";
            this.textItem.Location = new Point(52, 6);
            this.textItem.Name = "textItem";
            this.textItem.Size = new Size(90, 21);
            this.buttonFind.Location = new Point(146, 5);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new Size(50, 23);
            this.buttonFind.Text = "查找";
            this.buttonFind.Click += new EventHandler(this.buttonFind_Click);
            this.comboItem.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboItem.DisplayMember = "Name";
            this.comboItem.ValueMember = "bh";
            this.comboItem.Location = new Point(200, 6);
            this.comboItem.Name = "comboItem";
            this.comboItem.Size = new Size(160, 20);
            this.comboItem.SelectedIndexChanged += new EventHandler(this.comboItem_SelectedIndexChanged);
            label2.Location = new Point(370, 10);
            label2.Size = new Size(40, 14);
            label2.Text = "数量：";
            this.textNum.Location = new Point(412, 6);
            this.textNum.Name = "textNum";
            this.textNum.Size = new Size(60, 21);
            label3.Location = new Point(480, 10);
            label3.Size = new Size(40, 14);
            label3.Text = "单价：";
            this.textPrice.Location = new Point(522, 6);
            this.textPrice.Name = "textPrice";
            this.textPrice.Size = new Size(70, 21);
            this.buttonAdd.Location = new Point(600, 5);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(60, 23);
            this.buttonAdd.Text = "添加";
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            this.buttonDel.Location = new Point(664, 5);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new Size(60, 23);
            this.buttonDel.Text = "删除行";
            this.buttonDel.Click += new EventHandler(this.buttonDel_Click);
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Location = new Point(0, 34);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new Size(880, 260);
            Tool.addColumns(this.dataGridView1, "bm", "编码", "ItemName", "商品", "unit", "单位", "num", "数量", "price", "单价", "je", "金额");
            this.labelTotal.Location = new Point(10, 304);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new Size(300, 14);
            this.labelTotal.Text = "合计：0";
            this.buttonSave.Location = new Point(790, 299);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(75, 23);
            this.buttonSave.Text = "保存";
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            this.panel1.Location = new Point(0, 10);
            this.panel1.Size = new Size(880, 330);
            this.panel1.Controls.AddRange(new Control[] { label1, textItem, buttonFind, comboItem, label2, textNum, label3, textPrice, buttonAdd, buttonDel, dataGridView1, labelTotal, buttonSave });
            this.ClientSize = new Size(880, 340);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormDocEntry";
        }
    }
}
