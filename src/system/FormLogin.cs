/*
 * Login dialog. 登录 checks that both fields are filled and verifies them with UserLogin. On success
 * it stores the trimmed user name in Common.UserName and closes with DialogResult.OK. Any other
 * way out, 取消 or closing the window, ends the process.
 */
using System;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;

namespace system
{
    public class FormLogin : Form
    {
        private Label label1;
        private Label label2;
        private TextBox textBox1;
        private TextBox textBox2;
        private Button button1;
        private Button button2;

        public FormLogin()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The user name is trimmed but the password is used as typed, so a password made only
            // of spaces passes this check.
            if (textBox1.Text.Trim() == "" || textBox2.Text == "")
            {
                MessageBox.Show("请输入用户名和密码!", "提示");
                return;
            }
            IEmp emp = new EmpAccDal();
            if (!emp.UserLogin(textBox1.Text.Trim(), textBox2.Text))
            {
                MessageBox.Show("用户名或密码错误!", "提示");
                return;
            }
            // DialogResult must be set before Close, so that FormClosing sees OK and does not exit
            // the process.
            QuateVex.common.Common.UserName = textBox1.Text.Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Environment.Exit(0);
        }

        private void FormLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the dialog without logging in ends the program, as 取消 does.
            if (this.DialogResult != DialogResult.OK)
                Environment.Exit(0);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 28);
            this.label1.Name = "label1";
            this.label1.Text = "用户名：";
            this.textBox1.Location = new System.Drawing.Point(100, 25);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(150, 21);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 62);
            this.label2.Name = "label2";
            this.label2.Text = "密  码：";
            this.textBox2.Location = new System.Drawing.Point(100, 59);
            this.textBox2.Name = "textBox2";
            this.textBox2.PasswordChar = '*';
            this.textBox2.Size = new System.Drawing.Size(150, 21);
            this.button1.Location = new System.Drawing.Point(70, 100);
            this.button1.Name = "button1";
            this.button1.Text = "登录";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new System.Drawing.Point(165, 100);
            this.button2.Name = "button2";
            this.button2.Text = "取消";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.AcceptButton = this.button1;
            this.ClientSize = new System.Drawing.Size(290, 145);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.FormClosing += new FormClosingEventHandler(this.FormLogin_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
