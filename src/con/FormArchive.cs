using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace con
{
    // Shared archive layout: find row, list, fields of the selected record, 新增 / 保存 / 删除.
    // A subclass, in its constructor: Criteria("名称", ...); AddColumn(column, header[, width]);
    // AddText / AddNum / AddCombo(items) / AddPick(table, display, value) / AddDate(column, label)
    // (fields fill from the selected row's column of that name; the control's Name is the column).
    // It reads fields with V(column), N(column) (decimal), D(column) (date); Bh is the selected
    // record's bh, "" for a new one. It supplies Find(criterion, text), Create(), Change(bh),
    // Delete(bh); may override Check() (message refusing a save, null to allow; default: empty
    // Name) and OnRecord(row) (after the fields fill; row null for a new record).
    public abstract class FormArchive : Form
    {
        private IContainer components = null;
        protected ComboBox comboBox1;
        protected TextBox textBox1;
        protected Button button1;
        protected Button button2;
        protected Button button3;
        protected Button button4;
        protected DataGridView dataGridView1;
        protected Panel panel1;
        protected string Bh = "";
        /// <summary>
        /// Keys are column names, matched case-insensitively. Insertion order sets each field's
        /// position and the order in which Fill visits them.
        /// </summary>
        private readonly Dictionary<string, Control> fields = new Dictionary<string, Control>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Maps the column of each numeric field to its label, used to name the field when a save
        /// finds non-numeric text.
        /// </summary>
        private readonly Dictionary<string, string> nums = new Dictionary<string, string>();

        protected FormArchive()
        {
            InitializeComponent();
        }

        protected abstract DataTable Find(string criterion, string text);
        protected abstract bool Create();
        protected abstract bool Change(string bh);
        protected abstract bool Delete(string bh);

        /// <summary>
        /// Default rule: a record needs a Name. Any message returned is shown and the save stops.
        /// </summary>
        protected virtual string Check()
        {
            return V("Name") == "" ? "名称不能为空!" : null;
        }

        protected virtual void OnRecord(DataRow row)
        {
        }

        /// <summary>
        /// Also selects the first item, whose text Find receives as its criterion.
        /// </summary>
        protected void Criteria(params string[] items)
        {
            comboBox1.Items.AddRange(items);
            comboBox1.SelectedIndex = 0;
        }

        protected void AddColumn(string name, string header, int width = 100)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.Name = name;
            c.DataPropertyName = name;
            c.HeaderText = header;
            c.Width = width;
            dataGridView1.Columns.Add(c);
        }

        private T AddField<T>(T c, string name, string label) where T : Control
        {
            // The field count gives the slot: three to a row, 258 px apart, 30 px per row. The
            // fifth field (i = 4) gets its label at (266, 41) and its box at (338, 38).
            int i = fields.Count;
            Label l = new Label();
            l.Text = label;
            l.Location = new Point(8 + i % 3 * 258, 11 + i / 3 * 30);
            l.Size = new Size(70, 20);
            c.Name = name;
            c.Location = new Point(80 + i % 3 * 258, 8 + i / 3 * 30);
            c.Size = new Size(170, 21);
            panel1.Controls.Add(l);
            panel1.Controls.Add(c);
            fields[name] = c;
            return c;
        }

        protected TextBox AddText(string name, string label)
        {
            return AddField(new TextBox(), name, label);
        }

        protected TextBox AddNum(string name, string label)
        {
            // Registers the label for the numeric check in 保存; blank text still passes that check.
            nums[name] = label;
            return AddText(name, label);
        }

        protected ComboBox AddCombo(string name, string label, params string[] items)
        {
            ComboBox c = AddField(new ComboBox(), name, label);
            c.Items.AddRange(items);
            return c;
        }

        /// <summary>
        /// A DropDownList bound to dt: it shows the display column, and V returns the value column
        /// of the chosen row.
        /// </summary>
        protected ComboBox AddPick(string name, string label, DataTable dt, string display, string value)
        {
            ComboBox c = AddField(new ComboBox(), name, label);
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.DisplayMember = display;
            c.ValueMember = value;
            c.DataSource = dt;
            return c;
        }

        protected DateTimePicker AddDate(string name, string label)
        {
            DateTimePicker p = AddField(new DateTimePicker(), name, label);
            p.Format = DateTimePickerFormat.Short;
            return p;
        }

        protected string V(string name)
        {
            // A bound list gives its SelectedValue, or "" with none chosen. Other controls give
            // their trimmed text. An unregistered name throws KeyNotFoundException.
            ComboBox c = fields[name] as ComboBox;
            if (c != null && c.DataSource != null)
                return c.SelectedValue == null ? "" : c.SelectedValue.ToString();
            return fields[name].Text.Trim();
        }

        protected decimal N(string name)
        {
            return QuateVex.Class.Tool.MyConvertDecimal(V(name));
        }

        protected DateTime D(string name)
        {
            // Only for fields made by AddDate; the cast throws for any other control.
            return ((DateTimePicker)fields[name]).Value;
        }

        private void Fill(DataRow row)
        {
            // Bh follows the row, so a later save updates that record, or creates a new one when
            // row is null.
            Bh = row == null ? "" : row["bh"].ToString();
            foreach (KeyValuePair<string, Control> f in fields)
            {
                // A field whose column is absent from the row, or any field when row is null, is
                // treated as empty.
                object v = row != null && row.Table.Columns.Contains(f.Key) ? row[f.Key] : null;
                string text = v == null ? "" : v.ToString();
                ComboBox c = f.Value as ComboBox;
                DateTimePicker p = f.Value as DateTimePicker;
                if (p != null)
                    p.Value = v is DateTime ? (DateTime)v : DateTime.Now;
                else if (c != null && c.DataSource != null)
                {
                    // Mono moves a bound list that stood past its first item to item 0 on the first -1; the second clears it.
                    c.SelectedIndex = -1;
                    c.SelectedIndex = -1;
                    // Empty text leaves the bound list unselected.
                    if (text != "")
                        c.SelectedValue = text;
                }
                else if (c != null)
                {
                    // A plain combo selects the exact item, or else keeps the text as typed.
                    c.SelectedIndex = c.Items.IndexOf(text);
                    if (c.SelectedIndex < 0)
                        c.Text = text;
                }
                else
                    f.Value.Text = text;
            }
            // Runs after every field is filled, so an override can read or adjust them.
            OnRecord(row);
        }

        private void FormArchive_Load(object sender, EventArgs e)
        {
            button1_Click(null, null);
        }

        protected void button1_Click(object sender, EventArgs e)
        {
            // Find gets the criterion text and the trimmed search text. A null result keeps the
            // old list.
            DataTable dt = Find(comboBox1.Text, textBox1.Text.Trim());
            if (dt != null)
                dataGridView1.DataSource = dt;
            // With no current row, the fields reset to a blank new record.
            if (dataGridView1.CurrentRow == null)
                Fill(null);
        }

        protected void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // A selection change with no current row leaves the fields as they are.
            DataRowView r = dataGridView1.CurrentRow == null ? null : dataGridView1.CurrentRow.DataBoundItem as DataRowView;
            if (r != null)
                Fill(r.Row);
        }

        protected void button2_Click(object sender, EventArgs e)
        {
            dataGridView1.ClearSelection();
            // Fill(null) sets Bh to "", so the next 保存 creates a record.
            Fill(null);
        }

        protected void button3_Click(object sender, EventArgs e)
        {
            // Check runs first. Numeric fields are tested only while no message is pending, so the
            // first failure wins; for example, 余额 "12a" gives "余额必须是数字!".
            string msg = Check();
            foreach (KeyValuePair<string, string> n in nums)
            {
                decimal d;
                if (msg == null && V(n.Key) != "" && !decimal.TryParse(V(n.Key), out d))
                    msg = n.Value + "必须是数字!";
            }
            if (msg != null)
            {
                MessageBox.Show(msg, "提示");
                return;
            }
            // Bh chooses the path: "" calls Create, anything else calls Change(Bh). Success
            // re-runs Find so the list shows the stored record.
            if (!(Bh == "" ? Create() : Change(Bh)))
            {
                MessageBox.Show("保存失败!", "提示");
                return;
            }
            MessageBox.Show("保存成功!", "提示");
            button1_Click(null, null);
        }

        protected void button4_Click(object sender, EventArgs e)
        {
            // Needs a loaded record and a Yes answer. The list is re-queried even after a failed
            // delete.
            if (Bh == "" || MessageBox.Show("确定要删除吗?", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            if (!Delete(Bh))
                MessageBox.Show("删除失败!", "提示");
            button1_Click(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The fields panel scrolls, so more than eight rows of fields (30 px each in 250 px) stay
        /// reachable.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox1 = new ComboBox();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button4 = new Button();
            this.dataGridView1 = new DataGridView();
            this.panel1 = new Panel();
            this.SuspendLayout();
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point(12, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(90, 20);
            this.textBox1.Location = new Point(108, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(150, 21);
            this.button1.Location = new Point(264, 11);
            this.button1.Name = "button1";
            this.button1.Size = new Size(68, 23);
            this.button1.Text = "查找";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(580, 11);
            this.button2.Name = "button2";
            this.button2.Size = new Size(68, 23);
            this.button2.Text = "新增";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button3.Location = new Point(654, 11);
            this.button3.Name = "button3";
            this.button3.Size = new Size(68, 23);
            this.button3.Text = "保存";
            this.button3.Click += new EventHandler(this.button3_Click);
            this.button4.Location = new Point(728, 11);
            this.button4.Name = "button4";
            this.button4.Size = new Size(68, 23);
            this.button4.Text = "删除";
            this.button4.Click += new EventHandler(this.button4_Click);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.Location = new Point(12, 42);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Size = new Size(784, 230);
            this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Location = new Point(12, 280);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(784, 250);
            this.ClientSize = new Size(808, 542);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Load += new EventHandler(this.FormArchive_Load);
            this.ResumeLayout(false);
        }
    }
}
