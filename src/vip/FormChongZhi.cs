/*
 * Tops up a card's balance. 查找 shows holder, state and balance. 充值 reloads the card, requires
 * state 正常 and a positive amount, writes the new balance with updateKaJeByKNo and adds a 未审核
 * record through addKaRec.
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
    public class FormChongZhi : Form
    {
        private IContainer components = null;
        private TextBox txtKNo;
        private Button btnFind;
        private Label lblName;
        private Label lblState;
        private Label lblJe;
        private TextBox txtJe;
        private Button btnOk;
        private IKa ka = new KaAccDal();

        public FormChongZhi()
        {
            InitializeComponent();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            DataRow r = VipUi.Card(ka, txtKNo.Text);
            lblName.Text = r == null ? "" : r["name"].ToString();
            lblState.Text = r == null ? "" : r["kstate"].ToString();
            lblJe.Text = r == null ? "" : r["je"].ToString();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The card is read again here, so a number edited after 查找, or a balance changed since
            // then, is used.
            DataRow r = VipUi.Card(ka, txtKNo.Text);
            if (r == null)
                return;
            if (r["kstate"].ToString() != "正常")
            {
                VipUi.Msg("这张卡的状态是" + r["kstate"] + "，不能充值!");
                return;
            }
            decimal[] v;
            if (!VipUi.Nums(out v, txtJe))
                return;
            if (v[0] <= 0)
            {
                VipUi.Msg("充值金额必须大于0!");
                return;
            }
            // The new balance is old plus amount: a balance of 50 and an amount of 20 give 70,
            // passed to both the update and the record.
            decimal before = Class.Tool.MyConvertDecimal(r["je"].ToString()), after = before + v[0];
            string kno = r["kno"].ToString();
            // addKaRec runs only if the balance update succeeds. If addKaRec then fails, 充值失败 is
            // shown although the update has run.
            bool ok = ka.updateKaJeByKNo(kno, after)
                && ka.addKaRec(ka.getNewBhKaRec(), DateTime.Now, common.Common.UserName, kno, r["KType"].ToString(), r["name"].ToString(), before, v[0], after, 0, 0, "", "未审核", "", "");
            VipUi.Msg(ok ? "充值成功!" : "充值失败!");
            // Refreshes the labels to show the stored balance.
            btnFind_Click(null, null);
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
            this.btnFind = new Button();
            this.lblName = new Label();
            this.lblState = new Label();
            this.lblJe = new Label();
            this.txtJe = new TextBox();
            this.btnOk = new Button();
            VipUi.Row(this, "卡号：", txtKNo, "txtKNo", 12, 12);
            VipUi.Button(this, btnFind, "btnFind", 210, 11, "查找", this.btnFind_Click);
            VipUi.Row(this, "持卡人：", lblName, "lblName", 12, 42);
            VipUi.Row(this, "状态：", lblState, "lblState", 12, 72);
            VipUi.Row(this, "余额：", lblJe, "lblJe", 12, 102);
            VipUi.Row(this, "充值金额：", txtJe, "txtJe", 12, 132);
            VipUi.Button(this, btnOk, "btnOk", 210, 131, "充值", this.btnOk_Click);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(300, 170);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FormChongZhi";
            this.Text = "会员卡充值";
        }
    }
}
