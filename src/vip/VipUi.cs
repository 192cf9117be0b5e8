/*
 * Builds the screens' controls in code and wraps the common input checks and message boxes. Add
 * names, places and attaches one control, and Row, Button and Grid build on it. Pick keeps the
 * DataTable in the combo's Tag so that Picked can turn the selected index back into that row,
 * which holds only while the items stay in the table's row order. Filled and Nums show a message
 * at the first bad control and return false, so callers just return.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuateVex.AccessDal;
using QuateVex.Class;
using QuateVex.inter;

namespace QuateVex.vip
{
    /// <summary>
    /// Layout and checks shared by the member and card screens.
    /// </summary>
    public static class VipUi
    {
        public static void Add(Control p, Control c, string name, int x, int y, int w, string text = "")
        {
            c.Name = name;
            c.Location = new Point(x, y);
            c.Width = w;
            // An empty text leaves the control's own text in place.
            if (text != "")
                c.Text = text;
            // Captions then size to their text, so the width given for them has no lasting effect.
            if (c is Label)
                ((Label)c).AutoSize = true;
            p.Controls.Add(c);
        }

        /// <summary>A caption at x and its control 70 pixels to the right.</summary>
        public static void Row(Control p, string caption, Control c, string name, int x, int y, int w = 120)
        {
            Label l = new Label();
            Add(p, l, "l" + name, x, y + 3, 68, caption);
            Add(p, c, name, x + 70, y, w);
        }

        public static void Button(Control p, Button b, string name, int x, int y, string text, EventHandler click)
        {
            Add(p, b, name, x, y, 75, text);
            b.Click += click;
        }

        /// <summary>Columns as pairs of DataPropertyName and header; an empty header hides the column.</summary>
        public static void Grid(Control p, DataGridView g, string name, int x, int y, int w, int h, params string[] cols)
        {
            Add(p, g, name, x, y, w);
            g.Height = h;
            // Only the columns added by Tool.addColumns appear, so other columns of a bound table
            // stay hidden.
            g.AutoGenerateColumns = false;
            g.AllowUserToAddRows = false;
            g.ReadOnly = true;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Tool.addColumns(g, cols);
        }

        public static void Fill(ComboBox cb, params string[] items)
        {
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.Items.AddRange(items);
            // Throws when items is empty, since index 0 would then be out of range.
            cb.SelectedIndex = 0;
        }

        /// <summary>Lists the rows of dt in cb by one column; Picked gives back the chosen row.</summary>
        public static void Pick(ComboBox cb, DataTable dt, string display)
        {
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.Items.Clear();
            // Tag is replaced even with null, so no old table stays behind the cleared items.
            cb.Tag = dt;
            if (dt == null)
                return;
            foreach (DataRow r in dt.Rows)
                cb.Items.Add(r[display].ToString());
            if (cb.Items.Count > 0)
                cb.SelectedIndex = 0;
        }

        public static DataRow Picked(ComboBox cb)
        {
            // Index 2 gives dt.Rows[2], because Pick added one item per row in order.
            return cb.SelectedIndex < 0 ? null : ((DataTable)cb.Tag).Rows[cb.SelectedIndex];
        }

        public static DataRow Selected(DataGridView g, bool say = false)
        {
            if (g.CurrentRow != null)
                return ((DataRowView)g.CurrentRow.DataBoundItem).Row;
            if (say)
                Msg("请先在表格中选择一行!");
            return null;
        }

        public static void Msg(string text)
        {
            MessageBox.Show(text, "提示");
        }

        public static bool Filled(params Control[] cs)
        {
            foreach (Control c in cs)
                if (c.Text.Trim() == "")
                {
                    Msg("请把信息填写完整!");
                    return false;
                }
            return true;
        }

        public static bool Nums(out decimal[] v, params TextBox[] boxes)
        {
            v = new decimal[boxes.Length];
            for (int i = 0; i < boxes.Length; i++)
                if (!decimal.TryParse(boxes[i].Text, out v[i]))
                {
                    Msg("请输入正确的数字!");
                    return false;
                }
            return true;
        }

        public static void Saved(bool ok)
        {
            Msg(ok ? "保存成功!" : "保存失败!");
        }

        /// <summary>The card with this number, or null after saying there is none.</summary>
        public static DataRow Card(IKa ka, string kno)
        {
            DataTable dt = ka.getKaByKNo2(kno);
            if (dt != null && dt.Rows.Count > 0)
                return dt.Rows[0];
            Msg("没有这张卡!");
            return null;
        }

        /// <summary>Adds the item name to lines that keep only ItemBh.</summary>
        public static DataTable WithNames(DataTable dt)
        {
            if (dt == null)
                return null;
            IItem item = new ItemAccDal();
            // The column is added to the table that was passed in, so a second call on the same
            // table fails on the duplicate column name.
            dt.Columns.Add("ItemName");
            foreach (DataRow r in dt.Rows)
            {
                // One item query per line; a line whose item is not found keeps ItemName as
                // DBNull.
                DataTable it = item.getItemByBh(r["ItemBh"].ToString());
                if (it != null && it.Rows.Count > 0)
                    r["ItemName"] = it.Rows[0]["Name"];
            }
            return dt;
        }
    }
}
