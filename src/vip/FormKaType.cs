/*
 * Maintains card types in a grid with add, update and delete buttons. Load binds the grid to
 * ka.getKaType(), and each change that reaches the data layer reloads the grid by calling the load
 * handler again. Selecting a row copies its fields into the edit boxes, and add and update both
 * check the input through read.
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
    public class FormKaType : Form
    {
        private IContainer components = null;
        private DataGridView dataGridView1;
        private ComboBox cbTypeName;
        private TextBox txtKaName;
        private TextBox txtDc;
        private TextBox txtYxq;
        private TextBox txtPrice;
        private TextBox txtDes;
        private Button btnAdd;
        private Button btnUpdate;
        private Button btnDelete;
        private IKa ka = new KaAccDal();

        public FormKaType()
        {
            InitializeComponent();
        }

        private void FormKaType_Load(object sender, EventArgs e)
        {
            dataGridView1.DataSource = ka.getKaType();
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Without say this stays silent, and a null row leaves the boxes as they are.
            DataRow r = VipUi.Selected(dataGridView1);
            if (r == null)
                return;
            cbTypeName.Text = r["KaTypeName"].ToString();
            txtKaName.Text = r["KaName"].ToString();
            txtDc.Text = r["JpDc"].ToString();
            txtYxq.Text = r["yxq"].ToString();
            txtPrice.Text = r["price"].ToString();
            txtDes.Text = r["des"].ToString();
        }

        private bool read(out decimal[] v)
        {
            v = null;
            // Filled runs first, so an empty type or name shows its own message, Nums is not
            // reached and v stays null. Otherwise v holds discount, months and price in that
            // order.
            return VipUi.Filled(cbTypeName, txtKaName) && VipUi.Nums(out v, txtDc, txtYxq, txtPrice);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            decimal[] v;
            if (!read(out v))
                return;
            // A duplicate is judged by the pair of type and card name, so one card name may exist
            // under both types.
            DataTable dt = ka.getKaTypeByKaTypeNameAndKaName(cbTypeName.Text, txtKaName.Text);
            if (dt != null && dt.Rows.Count > 0)
            {
                VipUi.Msg("该卡类型已经存在!");
                return;
            }
            // The cast truncates the month count, so 6.9 is passed as 6.
            VipUi.Saved(ka.addKaType(ka.getNewBhKaType(), cbTypeName.Text, txtKaName.Text, v[0], (int)v[1], v[2], txtDes.Text));
            FormKaType_Load(null, null);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            decimal[] v;
            DataRow r = VipUi.Selected(dataGridView1, true);
            if (r == null || !read(out v))
                return;
            // The type and name boxes are checked by read but not passed, so an update changes
            // only discount, months, price and remark of the row with this bh.
            VipUi.Saved(ka.updateKaType2(v[0], (int)v[1], v[2], txtDes.Text, r["bh"].ToString()));
            FormKaType_Load(null, null);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataRow r = VipUi.Selected(dataGridView1, true);
            if (r == null)
                return;
            // Only a failed delete gives a message; in either case the grid is reloaded.
            if (!ka.deleteKaType(r["bh"].ToString()))
                VipUi.Msg("删除失败!");
            FormKaType_Load(null, null);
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
            this.dataGridView1 = new DataGridView();
            this.cbTypeName = new ComboBox();
            this.txtKaName = new TextBox();
            this.txtDc = new TextBox();
            this.txtYxq = new TextBox();
            this.txtPrice = new TextBox();
            this.txtDes = new TextBox();
            this.btnAdd = new Button();
            this.btnUpdate = new Button();
            this.btnDelete = new Button();
            VipUi.Grid(this, dataGridView1, "dataGridView1", 12, 12, 600, 220, "bh", "", "KaTypeName", "类型", "KaName", "卡名称", "JpDc", "折扣", "yxq", "有效期(月)", "price", "价格", "des", "备注");
            this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
            VipUi.Row(this, "类型：", cbTypeName, "cbTypeName", 12, 245);
            this.cbTypeName.Items.AddRange(new object[] { "储值卡", "套餐卡" });
            VipUi.Row(this, "卡名称：", txtKaName, "txtKaName", 212, 245);
            VipUi.Row(this, "折扣：", txtDc, "txtDc", 412, 245, 80);
            VipUi.Row(this, "有效月数：", txtYxq, "txtYxq", 12, 275);
            VipUi.Row(this, "价格：", txtPrice, "txtPrice", 212, 275);
            VipUi.Row(this, "备注：", txtDes, "txtDes", 412, 275, 120);
            VipUi.Button(this, btnAdd, "btnAdd", 292, 310, "添加", this.btnAdd_Click);
            VipUi.Button(this, btnUpdate, "btnUpdate", 372, 310, "修改", this.btnUpdate_Click);
            VipUi.Button(this, btnDelete, "btnDelete", 452, 310, "删除", this.btnDelete_Click);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(624, 345);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FormKaType";
            this.Text = "会员卡类型管理";
            this.Load += new EventHandler(this.FormKaType_Load);
        }
    }
}
