/*
 * Runs a subclass's date-range search into the upper grid. Clicking a record loads that record's
 * lines into the lower grid, with the hidden bh column tying the two together.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuateVex.Class;

namespace QuateVex.q
{
    // Document query layout. Protected API for subclasses (call setup and Tool.addColumns in the constructor):
    //   setup(title, params criteria)   title and criterion list (none: the list and text box hide)
    //   virtual DataTable query(criterion, start, end, text)   start/end are whole days
    //   virtual DataTable detail(bh)   lines of a record; dataGridView1's first column is hidden "bh"
    //   controls: dateTimePicker1/2, comboBox1, textBox1, button1 (查询), dataGridView1, dataGridView2
    //   handlers: button1_Click (runs the query), dataGridView1_CellClick (shows the row's lines)
    public class FormDocQuery : Form
    {
        protected Label label1;
        protected Label label2;
        protected DateTimePicker dateTimePicker1;
        protected DateTimePicker dateTimePicker2;
        protected ComboBox comboBox1;
        protected TextBox textBox1;
        protected Button button1;
        protected DataGridView dataGridView1;
        protected DataGridView dataGridView2;
        protected DataGridViewTextBoxColumn bh;

        public FormDocQuery()
        {
            InitializeComponent();
        }

        protected void setup(string title, params string[] criteria)
        {
            Text = title;
            comboBox1.Items.AddRange(criteria);
            if (criteria.Length > 0)
                comboBox1.Text = criteria[0];
            // With no criteria the combo's text stays empty, so query receives "" as its
            // criterion.
            comboBox1.Visible = textBox1.Visible = criteria.Length > 0;
        }

        protected virtual DataTable query(string criterion, DateTime start, DateTime end, string text)
        {
            return null;
        }

        protected virtual DataTable detail(string bh)
        {
            return null;
        }

        protected void button1_Click(object sender, EventArgs e)
        {
            // The start is cut to midnight and the end picker's day is widened to 23:59:59, so
            // records made during the end day still match.
            DataTable dt = query(comboBox1.Text, dateTimePicker1.Value.Date, dateTimePicker2.Value.Date.AddDays(1).AddSeconds(-1), textBox1.Text);
            if (dt != null)
            {
                dataGridView1.DataSource = dt;
                // Old lines are cleared because they belonged to a record of the previous results.
                dataGridView2.DataSource = null;
            }
        }

        protected void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with row index -1 and are ignored.
            if (e.RowIndex < 0 || e.RowIndex >= dataGridView1.Rows.Count)
                return;
            // Cells[0] is the hidden bh column, added here before subclasses append theirs;
            // Convert.ToString turns a null cell into an empty string.
            DataTable dt = detail(Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[0].Value));
            if (dt != null)
                dataGridView2.DataSource = dt;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.dateTimePicker2 = new DateTimePicker();
            this.comboBox1 = new ComboBox();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.dataGridView1 = new DataGridView();
            this.dataGridView2 = new DataGridView();
            this.bh = new DataGridViewTextBoxColumn();
            this.label1.Location = new Point(12, 15);
            this.label1.Size = new Size(65, 14);
            this.label1.Text = "开始时间：";
            this.dateTimePicker1.Location = new Point(78, 11);
            this.dateTimePicker1.Format = DateTimePickerFormat.Short;
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(130, 21);
            this.label2.Location = new Point(220, 15);
            this.label2.Size = new Size(65, 14);
            this.label2.Text = "结束时间：";
            this.dateTimePicker2.Location = new Point(286, 11);
            this.dateTimePicker2.Format = DateTimePickerFormat.Short;
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(130, 21);
            this.comboBox1.Location = new Point(430, 11);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(80, 20);
            this.textBox1.Location = new Point(516, 11);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(100, 21);
            this.button1.Location = new Point(624, 10);
            this.button1.Name = "button1";
            this.button1.Size = new Size(68, 23);
            this.button1.Text = "查询";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.bh.DataPropertyName = "bh";
            this.bh.HeaderText = "编号";
            this.bh.Name = "bh";
            this.bh.Visible = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.Columns.Add(this.bh);
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.Location = new Point(0, 40);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Size = new Size(880, 230);
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView2.AutoGenerateColumns = false;
            this.dataGridView2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView2.Location = new Point(0, 276);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.Size = new Size(880, 230);
            this.ClientSize = new Size(880, 506);
            this.Controls.AddRange(new Control[] { label1, dateTimePicker1, label2, dateTimePicker2, comboBox1, textBox1, button1, dataGridView1, dataGridView2 });
            this.Name = "FormDocQuery";
        }
    }
}
