/*
 * Card management screen: a search fills the top grid, and selecting a card row loads its recharge
 * records and remaining package items. The lower fields issue a new card from the chosen type's
 * price, validity months and package lines. Issuing inserts the card, then its package rows, then
 * links an optional member, and skips each later step once one fails. Both status changes and
 * issuing refresh by rerunning button1_Click.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.vip;

namespace QuateVex.q
{
    public class FormKaQuery : Form
    {
        private IContainer components = null;
        private ComboBox comboBox1;
        private TextBox textBox1;
        private Button button1;
        private ComboBox cbState;
        private Button btnState;
        private DataGridView dataGridView1;
        private Label label1;
        private DataGridView dgvRec;
        private Label label2;
        private DataGridView dgvTaoCan;
        private TextBox txtKNo;
        private TextBox txtName;
        private TextBox txtPwd;
        private TextBox txtPz;
        private ComboBox cbType;
        private Label lblPrice;
        private TextBox txtJe;
        private TextBox txtVip;
        private Button btnVip;
        private ComboBox cbVip;
        private Button btnIssue;
        private IKa ka = new KaAccDal();
        private IVip vip = new VipAccDal();

        public FormKaQuery()
        {
            InitializeComponent();
        }

        private void FormKaQuery_Load(object sender, EventArgs e)
        {
            // Card types must be loaded before issuing, because btnIssue_Click reads KaName,
            // price, yxq and bh from the picked type row.
            VipUi.Pick(cbType, ka.getKaType(), "KaName");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Any criterion other than holder or plate searches by card number.
            DataTable dt = comboBox1.Text == "持卡人" ? ka.getKaByName(textBox1.Text)
                : comboBox1.Text == "车牌" ? ka.getKaByPz(textBox1.Text) : ka.getKaByKNo(textBox1.Text);
            // A null result leaves the previous rows showing.
            if (dt != null)
                dataGridView1.DataSource = dt;
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            DataRow r = VipUi.Selected(dataGridView1);
            if (r == null)
                return;
            dgvRec.DataSource = ka.getKaRecByKNo(r["kno"].ToString());
            dgvTaoCan.DataSource = VipUi.WithNames(ka.getKaTaoCanYeByKaBh(r["bh"].ToString()));
        }

        private void btnState_Click(object sender, EventArgs e)
        {
            DataRow r = VipUi.Selected(dataGridView1, true);
            if (r == null)
                return;
            if (!ka.updateKaStateByBh(cbState.Text, r["bh"].ToString()))
                VipUi.Msg("设置失败!");
            // The search is rerun whether or not the update succeeded, so the grid shows the
            // stored state.
            button1_Click(null, null);
        }

        private void btnVip_Click(object sender, EventArgs e)
        {
            VipUi.Pick(cbVip, vip.getVipByName(txtVip.Text), "name");
        }

        private void cbVip_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRow m = VipUi.Picked(cbVip);
            if (m == null)
                return;
            txtName.Text = m["name"].ToString();
            txtPz.Text = m["pz"].ToString();
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRow t = VipUi.Picked(cbType);
            // With no type picked, the price label is cleared.
            lblPrice.Text = t == null ? "" : t["price"].ToString();
        }

        private void btnIssue_Click(object sender, EventArgs e)
        {
            decimal[] v;
            DataRow t = VipUi.Picked(cbType);
            // v comes out of Nums for txtJe, and v[0] is passed as the card's starting balance.
            if (!VipUi.Filled(txtKNo, txtName) || !VipUi.Nums(out v, txtJe))
                return;
            if (t == null)
            {
                VipUi.Msg("请选择卡类型!");
                return;
            }
            DataTable dt = ka.getKaByKNo2(txtKNo.Text);
            // A card number already on file blocks issuing.
            if (dt != null && dt.Rows.Count > 0)
            {
                VipUi.Msg("该卡号已经被使用!");
                return;
            }
            string bh = ka.getNewBh(), kType = t["KaName"].ToString();
            // Expiry is today plus the type's yxq in months, and the int cast truncates: yxq 12
            // gives one year from today, while 6.5 gives six months.
            DateTime qx = DateTime.Today.AddMonths((int)Class.Tool.MyConvertDecimal(t["yxq"].ToString()));
            bool ok = ka.addKa(bh, txtKNo.Text, txtName.Text, txtPwd.Text, txtPz.Text, DateTime.Now, "", "", kType, Class.Tool.MyConvertDecimal(t["price"].ToString()), v[0], qx, "", "正常", "");
            DataTable lines = ka.getKaTypeSetupByKaTypeBh(t["bh"].ToString());
            // Package rows are added only after the card itself is saved. The &= keeps ok false
            // after any failed row, while the loop still tries the remaining rows.
            if (ok && lines != null)
                foreach (DataRow l in lines.Rows)
                    ok &= ka.addKaTaoCanYe(ka.getNewBhKaTaoCanYe(), bh, l["ItemBh"].ToString(), Class.Tool.MyConvertDecimal(l["num"].ToString()), Class.Tool.MyConvertDecimal(l["price"].ToString()), "");
            DataRow m = VipUi.Picked(cbVip);
            // The member is linked to the new card only when every earlier insert succeeded and a
            // member was picked.
            if (ok && m != null)
                ok = vip.updateVipByBh2(kType, bh, m["bh"].ToString());
            VipUi.Saved(ok);
            // Index 0 is the card-number criterion, so the rerun search shows the card just
            // issued.
            comboBox1.SelectedIndex = 0;
            textBox1.Text = txtKNo.Text;
            button1_Click(null, null);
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
            this.comboBox1 = new ComboBox();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.cbState = new ComboBox();
            this.btnState = new Button();
            this.dataGridView1 = new DataGridView();
            this.label1 = new Label();
            this.dgvRec = new DataGridView();
            this.label2 = new Label();
            this.dgvTaoCan = new DataGridView();
            this.txtKNo = new TextBox();
            this.txtName = new TextBox();
            this.txtPwd = new TextBox();
            this.txtPz = new TextBox();
            this.cbType = new ComboBox();
            this.lblPrice = new Label();
            this.txtJe = new TextBox();
            this.txtVip = new TextBox();
            this.btnVip = new Button();
            this.cbVip = new ComboBox();
            this.btnIssue = new Button();
            VipUi.Add(this, comboBox1, "comboBox1", 12, 12, 70);
            VipUi.Fill(comboBox1, "卡号", "持卡人", "车牌");
            VipUi.Add(this, textBox1, "textBox1", 88, 12, 120);
            VipUi.Button(this, button1, "button1", 214, 11, "查询", this.button1_Click);
            VipUi.Add(this, cbState, "cbState", 420, 12, 80);
            VipUi.Fill(cbState, "正常", "挂失", "停用");
            VipUi.Button(this, btnState, "btnState", 506, 11, "设置状态", this.btnState_Click);
            VipUi.Grid(this, dataGridView1, "dataGridView1", 12, 42, 860, 180, "bh", "", "kno", "卡号", "name", "持卡人", "pz", "车牌", "KType", "卡类型", "price", "价格",
                "je", "余额", "fdate", "发卡日期", "qx", "有效期至", "kstate", "状态");
            this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
            VipUi.Add(this, label1, "label1", 12, 232, 100, "充值记录：");
            VipUi.Grid(this, dgvRec, "dgvRec", 12, 250, 430, 140, "zdate", "日期", "oper", "操作员", "bje", "充值前", "zje", "充值金额", "yje", "充值后");
            VipUi.Add(this, label2, "label2", 452, 232, 100, "套餐余额：");
            VipUi.Grid(this, dgvTaoCan, "dgvTaoCan", 452, 250, 420, 140, "ItemName", "商品", "num", "剩余数量", "price", "价格");
            VipUi.Row(this, "卡号：", txtKNo, "txtKNo", 12, 405);
            VipUi.Row(this, "持卡人：", txtName, "txtName", 212, 405);
            VipUi.Row(this, "密码：", txtPwd, "txtPwd", 412, 405);
            this.txtPwd.PasswordChar = '*';
            VipUi.Row(this, "车牌：", txtPz, "txtPz", 612, 405);
            VipUi.Row(this, "卡类型：", cbType, "cbType", 12, 435);
            this.cbType.SelectedIndexChanged += new EventHandler(this.cbType_SelectedIndexChanged);
            VipUi.Row(this, "价格：", lblPrice, "lblPrice", 212, 435);
            VipUi.Row(this, "期初余额：", txtJe, "txtJe", 412, 435);
            this.txtJe.Text = "0";
            VipUi.Row(this, "会员：", txtVip, "txtVip", 12, 465, 80);
            VipUi.Button(this, btnVip, "btnVip", 166, 464, "查找", this.btnVip_Click);
            VipUi.Add(this, cbVip, "cbVip", 246, 465, 150);
            this.cbVip.SelectedIndexChanged += new EventHandler(this.cbVip_SelectedIndexChanged);
            VipUi.Button(this, btnIssue, "btnIssue", 482, 464, "发卡", this.btnIssue_Click);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(884, 500);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FormKaQuery";
            this.Text = "会员卡管理";
            this.Load += new EventHandler(this.FormKaQuery_Load);
        }
    }
}
