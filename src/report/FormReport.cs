/*
 * Subclasses call setup from their constructor to choose between criterion mode and date mode and
 * to set the grid columns. Clicking 查询 calls the virtual query and binds the table it returns to
 * the read-only grid. In criterion mode the default query picks a finder by the combo box's
 * selected index and passes it the typed text. Date reports override query to read the date picker
 * instead.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.Class;
using QuateVex.AccessDal;

namespace QuateVex.report
{
    /// <summary>
    /// The layout the reports share: a criterion and text, or a date, 查询 and a grid.
    /// </summary>
    public class FormReport : Form
    {
        private IContainer components = null;
        protected IReport report = new ReportAccDal();
        protected Label label1;
        protected ComboBox comboBox1;
        protected TextBox textBox1;
        protected DateTimePicker dateTimePicker1;
        protected Button button1;
        protected DataGridView dataGridView1;
        /// <summary>
        /// Indexed by comboBox1.SelectedIndex, so its order must match the criteria given to setup.
        /// Date reports leave it null and never reach the default query.
        /// </summary>
        protected Func<string, DataTable>[] finders;

        public FormReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Title, the criteria (null for a date report), then the columns as pairs of field and header.
        /// A criterion report sets finders, one a criterion; a date report overrides query.
        /// </summary>
        protected void setup(string text, string[] criteria, params string[] cols)
        {
            Text = text;
            bool date = criteria == null;
            label1.Text = date ? "日期：" : "查询条件：";
            dateTimePicker1.Visible = date;
            comboBox1.Visible = textBox1.Visible = !date;
            if (!date)
            {
                comboBox1.Items.AddRange(criteria);
                // Selecting the first criterion keeps SelectedIndex from staying at -1, which
                // would make query index finders out of range.
                comboBox1.SelectedIndex = 0;
            }
            Tool.addColumns(dataGridView1, cols);
        }

        protected virtual DataTable query()
        {
            return finders[comboBox1.SelectedIndex](textBox1.Text);
        }

        protected void button1_Click(object sender, EventArgs e)
        {
            dataGridView1.DataSource = query();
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
            this.comboBox1 = new ComboBox();
            this.textBox1 = new TextBox();
            this.dateTimePicker1 = new DateTimePicker();
            this.button1 = new Button();
            this.dataGridView1 = new DataGridView();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(14, 17);
            this.label1.Name = "label1";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point(84, 13);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(90, 20);
            this.textBox1.Location = new Point(180, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(140, 21);
            this.dateTimePicker1.Location = new Point(84, 12);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(200, 21);
            this.button1.Location = new Point(330, 11);
            this.button1.Name = "button1";
            this.button1.Size = new Size(68, 23);
            this.button1.Text = "查询";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new Point(0, 40);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new Size(780, 420);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(780, 460);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridView1);
            this.Name = "FormReport";
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
