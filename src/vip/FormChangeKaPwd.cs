/*
 * Changes a card's password. 确定 looks up the card by the typed number through VipUi.Card and
 * compares its stored pwd with the old password. It requires matching non-empty new entries, then
 * saves with updateKaPwdByKNo and shows the outcome.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;

namespace QuateVex.vip
{
    public class FormChangeKaPwd : Form
    {
        private IContainer components = null;
        private TextBox txtKNo;
        private TextBox txtOld;
        private TextBox txtNew;
        private TextBox txtNew2;
        private Button btnOk;

        public FormChangeKaPwd()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            IKa ka = new KaAccDal();
            DataRow r = VipUi.Card(ka, txtKNo.Text);
            // On a null row the method stops without a message of its own.
            if (r == null)
                return;
            // The comparison is exact. The update keys on the row's kno rather than on the typed
            // text.
            if (r["pwd"].ToString() != txtOld.Text)
                VipUi.Msg("原密码不正确!");
            else if (txtNew.Text == "" || txtNew.Text != txtNew2.Text)
                VipUi.Msg("新密码不能为空，且两次输入必须相同!");
            else
                VipUi.Msg(ka.updateKaPwdByKNo(txtNew.Text, r["kno"].ToString()) ? "密码修改成功!" : "密码修改失败!");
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
            this.txtKNo = new TextBox();
            this.txtOld = new TextBox();
            this.txtNew = new TextBox();
            this.txtNew2 = new TextBox();
            this.btnOk = new Button();
            VipUi.Row(this, "卡号：", txtKNo, "txtKNo", 12, 12);
            VipUi.Row(this, "原密码：", txtOld, "txtOld", 12, 42);
            VipUi.Row(this, "新密码：", txtNew, "txtNew", 12, 72);
            VipUi.Row(this, "确认密码：", txtNew2, "txtNew2", 12, 102);
            this.txtOld.PasswordChar = this.txtNew.PasswordChar = this.txtNew2.PasswordChar = '*';
            VipUi.Button(this, btnOk, "btnOk", 117, 135, "确定", this.btnOk_Click);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(230, 172);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FormChangeKaPwd";
            this.Text = "修改卡密码";
        }
    }
}
