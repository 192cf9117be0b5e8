/*
 * Member maintenance screen: a name or plate search fills the grid, and selecting a row copies it
 * into the edit fields. The add, change and delete buttons write through the member data-access
 * object. A customer must be found and picked in cbCus first, because save takes the customer
 * number from it. Each write reruns the search to refresh the grid.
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
    public class FormVipQuery : Form
    {
        private IContainer components = null;
        private ComboBox comboBox1;
        private TextBox textBox1;
        private Button button1;
        private DataGridView dataGridView1;
        private TextBox txtCus;
        private Button btnCus;
        private ComboBox cbCus;
        private TextBox txtName;
        private TextBox txtPz;
        private TextBox txtPp;
        private TextBox txtCx;
        private TextBox txtTel;
        private DateTimePicker dtBirth;
        private TextBox txtJf;
        private Button btnAdd;
        private Button btnUpdate;
        private Button btnDelete;
        private IVip vip = new VipAccDal();

        public FormVipQuery()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Any criterion other than plate searches by name.
            DataTable dt = comboBox1.Text == "车牌" ? vip.getVipByPz(textBox1.Text) : vip.getVipByName(textBox1.Text);
            // A null result keeps the old rows.
            if (dt != null)
                dataGridView1.DataSource = dt;
        }

        private void btnCus_Click(object sender, EventArgs e)
        {
            ICustomer cus = new CustomerAccDal();
            VipUi.Pick(cbCus, cus.getCustomerByName(txtCus.Text), "Name");
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            DataRow r = VipUi.Selected(dataGridView1);
            if (r == null)
                return;
            ICustomer cus = new CustomerAccDal();
            // The customer list is refilled from the member's CusBh, so save uses that customer
            // unless another one is picked.
            VipUi.Pick(cbCus, cus.getCustomerByBh(r["CusBh"].ToString()), "Name");
            txtName.Text = r["name"].ToString();
            txtPz.Text = r["pz"].ToString();
            txtPp.Text = r["pp"].ToString();
            txtCx.Text = r["cx"].ToString();
            txtTel.Text = r["tel"].ToString();
            dtBirth.Value = Convert.ToDateTime(r["birth"]);
            txtJf.Text = r["jf"].ToString();
        }

        /// <summary>Adds a member when old is null, else changes old keeping the fields this screen does not show.</summary>
        private void save(DataRow old)
        {
            decimal[] v;
            DataRow c = VipUi.Picked(cbCus);
            // If no customer is picked, the save stops before any field is checked.
            if (c == null)
            {
                VipUi.Msg("请选择客户!");
                return;
            }
            // v[0], produced by Nums from txtJf, is the points value written on both add and
            // change.
            if (!VipUi.Filled(txtName) || !VipUi.Nums(out v, txtJf))
                return;
            string cusBh = c["bh"].ToString();
            DateTime now = DateTime.Now;
            // An add gets a fresh number, blanks for the fields this screen lacks, and now for
            // each date it has no field for. A change instead copies those fields, plus bh, from
            // old.
            bool ok = old == null
                ? vip.addVip(vip.getNewBh(), cusBh, txtName.Text, txtPz.Text, txtPp.Text, txtCx.Text, "", "", txtTel.Text, "", "", dtBirth.Value, now, "", v[0], "", "", now, now, "", "")
                : vip.updateVipByBh(cusBh, txtName.Text, txtPz.Text, txtPp.Text, txtCx.Text, old["CPrice"].ToString(), old["sex"].ToString(), txtTel.Text, old["mob"].ToString(), old["sfz"].ToString(), dtBirth.Value,
                    Convert.ToDateTime(old["NjDate"]), old["depart"].ToString(), v[0], old["KaType"].ToString(), old["KaBh"].ToString(), Convert.ToDateTime(old["bd"]), Convert.ToDateTime(old["ed"]), old["state"].ToString(), old["des"].ToString(), old["bh"].ToString());
            VipUi.Saved(ok);
            // The grid is refreshed by rerunning the current search, whatever ok was.
            button1_Click(null, null);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            save(null);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            DataRow r = VipUi.Selected(dataGridView1, true);
            // Changing needs a selected row, which supplies the preserved fields and bh.
            if (r != null)
                save(r);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataRow r = VipUi.Selected(dataGridView1, true);
            // Nothing is deleted unless a row is selected and the user answers Yes.
            if (r == null || MessageBox.Show("确定要删除这个会员吗?", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            if (!vip.deleteVipByBh(r["bh"].ToString()))
                VipUi.Msg("删除失败!");
            // The search reruns even after a failed delete.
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
            this.dataGridView1 = new DataGridView();
            this.txtCus = new TextBox();
            this.btnCus = new Button();
            this.cbCus = new ComboBox();
            this.txtName = new TextBox();
            this.txtPz = new TextBox();
            this.txtPp = new TextBox();
            this.txtCx = new TextBox();
            this.txtTel = new TextBox();
            this.dtBirth = new DateTimePicker();
            this.txtJf = new TextBox();
            this.btnAdd = new Button();
            this.btnUpdate = new Button();
            this.btnDelete = new Button();
            VipUi.Add(this, comboBox1, "comboBox1", 12, 12, 70);
            VipUi.Fill(comboBox1, "姓名", "车牌");
            VipUi.Add(this, textBox1, "textBox1", 88, 12, 120);
            VipUi.Button(this, button1, "button1", 214, 11, "查询", this.button1_Click);
            VipUi.Grid(this, dataGridView1, "dataGridView1", 12, 42, 700, 220, "bh", "", "name", "姓名", "pz", "车牌", "pp", "品牌", "cx", "车型", "tel", "电话", "birth", "生日", "jf", "积分", "KaType", "会员卡");
            this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
            VipUi.Row(this, "客户：", txtCus, "txtCus", 12, 275, 80);
            VipUi.Button(this, btnCus, "btnCus", 166, 274, "查找", this.btnCus_Click);
            VipUi.Add(this, cbCus, "cbCus", 246, 275, 150);
            VipUi.Row(this, "姓名：", txtName, "txtName", 412, 275);
            VipUi.Row(this, "车牌：", txtPz, "txtPz", 12, 305);
            VipUi.Row(this, "品牌：", txtPp, "txtPp", 212, 305);
            VipUi.Row(this, "车型：", txtCx, "txtCx", 412, 305);
            VipUi.Row(this, "电话：", txtTel, "txtTel", 12, 335);
            VipUi.Row(this, "生日：", dtBirth, "dtBirth", 212, 335);
            this.dtBirth.Format = DateTimePickerFormat.Short;
            VipUi.Row(this, "积分：", txtJf, "txtJf", 412, 335);
            this.txtJf.Text = "0";
            VipUi.Button(this, btnAdd, "btnAdd", 472, 370, "新增", this.btnAdd_Click);
            VipUi.Button(this, btnUpdate, "btnUpdate", 552, 370, "修改", this.btnUpdate_Click);
            VipUi.Button(this, btnDelete, "btnDelete", 632, 370, "删除", this.btnDelete_Click);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(724, 405);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FormVipQuery";
            this.Text = "会员管理";
        }
    }
}
