/*
 * Edits the company information record. On load it fills eight text boxes from the first row of
 * getInfo; 保存 writes seven of them with updateInfo and des2 with updateInfo2. Each box is built by
 * field, which names it after its column, so loading can read the row by the control's Name. An
 * empty company name blocks saving.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;

namespace QuateVex.setup
{
    public class FormAddInfo : Form
    {
        private IContainer components = null;
        private TextBox corp;
        private TextBox tel;
        private TextBox fax;
        private TextBox addr;
        private TextBox postcode;
        private TextBox bank;
        private TextBox acc;
        private TextBox des2;
        private Button button1;

        public FormAddInfo()
        {
            InitializeComponent();
        }

        private void FormAddInfo_Load(object sender, EventArgs e)
        {
            IInfo info = new InfoAccDal();
            DataTable dt = info.getInfo();
            if (dt == null || dt.Rows.Count == 0)
                return;
            // Each box's Name is the column it reads, so renaming a box in InitializeComponent
            // breaks loading, and a column missing from the row throws.
            foreach (TextBox t in new[] { corp, tel, fax, addr, postcode, bank, acc, des2 })
                t.Text = dt.Rows[0][t.Name].ToString();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (corp.Text.Trim() == "")
            {
                MessageBox.Show("公司名称不能为空!", "提示");
                return;
            }
            IInfo info = new InfoAccDal();
            // updateInfo2 runs only if updateInfo returns true, and 保存成功 needs both to return
            // true.
            if (info.updateInfo(corp.Text, tel.Text, fax.Text, addr.Text, postcode.Text, bank.Text, acc.Text) && info.updateInfo2(des2.Text))
                MessageBox.Show("保存成功!", "提示");
            else
                MessageBox.Show("保存失败!", "提示");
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
        /// Adds a label and a text box at height y, with the label 4 pixels lower so it lines up
        /// with the text. For example, y = 20 puts corp's box at 20 and its label at 24.
        /// </summary>
        private TextBox field(string name, string text, int y)
        {
            Label l = new Label();
            l.AutoSize = true;
            l.Location = new Point(25, y + 4);
            l.Text = text;
            TextBox t = new TextBox();
            t.Location = new Point(100, y);
            t.Name = name;
            t.Size = new Size(260, 21);
            this.Controls.Add(l);
            this.Controls.Add(t);
            return t;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.corp = field("corp", "公司名称：", 20);
            this.tel = field("tel", "电话：", 50);
            this.fax = field("fax", "传真：", 80);
            this.addr = field("addr", "地址：", 110);
            this.postcode = field("postcode", "邮编：", 140);
            this.bank = field("bank", "开户银行：", 170);
            this.acc = field("acc", "账号：", 200);
            this.des2 = field("des2", "备注：", 230);
            this.des2.Multiline = true;
            this.des2.Size = new Size(260, 70);
            this.button1 = new Button();
            this.button1.Location = new Point(160, 315);
            this.button1.Name = "button1";
            this.button1.Size = new Size(68, 23);
            this.button1.Text = "保存";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(390, 355);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormAddInfo";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "公司信息设置";
            this.Load += new EventHandler(this.FormAddInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
