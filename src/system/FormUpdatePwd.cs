/*
 * Password change for the logged-in user. 确定 re-checks the old password through UserLogin with
 * Common.UserName and requires a non-empty new password typed the same twice. It then saves with
 * updatePwd. Only success closes the form; 取消 closes it without changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.common;

namespace system
{
    public class FormUpdatePwd : Form
    {
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private Button button1;
        private Button button2;

        public FormUpdatePwd()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            IEmp emp = new EmpAccDal();
            // The checks stop at the first failure, so an empty or mismatched new password is
            // reported only after the old password has been verified.
            if (!emp.UserLogin(Common.UserName, textBox1.Text))
                MessageBox.Show("原密码错误!", "提示");
            else if (textBox2.Text == "")
                MessageBox.Show("新密码不能为空!", "提示");
            else if (textBox2.Text != textBox3.Text)
                MessageBox.Show("两次输入的新密码不一致!", "提示");
            else if (!emp.updatePwd(textBox2.Text, Common.UserName))
                MessageBox.Show("密码修改失败!", "提示");
            else
            {
                MessageBox.Show("密码修改成功!", "提示");
                Close();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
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
            this.label2 = new Label();
            this.label3 = new Label();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.textBox3 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(30, 28);
            this.label1.Name = "label1";
            this.label1.Text = "原密码：";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(30, 63);
            this.label2.Name = "label2";
            this.label2.Text = "新密码：";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(30, 98);
            this.label3.Name = "label3";
            this.label3.Text = "确认新密码：";
            this.textBox1.Location = new Point(115, 24);
            this.textBox1.Name = "textBox1";
            this.textBox1.PasswordChar = '*';
            this.textBox1.Size = new Size(150, 21);
            this.textBox2.Location = new Point(115, 59);
            this.textBox2.Name = "textBox2";
            this.textBox2.PasswordChar = '*';
            this.textBox2.Size = new Size(150, 21);
            this.textBox3.Location = new Point(115, 94);
            this.textBox3.Name = "textBox3";
            this.textBox3.PasswordChar = '*';
            this.textBox3.Size = new Size(150, 21);
            this.button1.Location = new Point(80, 135);
            this.button1.Name = "button1";
            this.button1.Size = new Size(68, 23);
            this.button1.Text = "确定";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(170, 135);
            this.button2.Name = "button2";
            this.button2.Size = new Size(68, 23);
            this.button2.Text = "取消";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(310, 180);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormUpdatePwd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "修改密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
