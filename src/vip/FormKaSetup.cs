/*
 * Lists and adds the items bundled with a package card type. On load cbType is filled from
 * ka.getKaTypeTaoCan(), and choosing a type fills the grid with that type's setup lines, with item
 * names added by VipUi.WithNames. Find fills cbItem with the items matching the typed name, and
 * choosing one copies its price into txtPrice. Add needs a type and an item picked and numeric
 * quantity and price, then saves a line under a new number and reloads the grid.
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
    public class FormKaSetup : Form
    {
        private IContainer components = null;
        private ComboBox cbType;
        private DataGridView dataGridView1;
        private TextBox txtItem;
        private Button btnFind;
        private ComboBox cbItem;
        private TextBox txtNum;
        private TextBox txtPrice;
        private Button btnAdd;
        private IKa ka = new KaAccDal();

        public FormKaSetup()
        {
            InitializeComponent();
        }

        private void FormKaSetup_Load(object sender, EventArgs e)
        {
            VipUi.Pick(cbType, ka.getKaTypeTaoCan(), "KaName");
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRow t = VipUi.Picked(cbType);
            if (t != null)
                dataGridView1.DataSource = VipUi.WithNames(ka.getKaTypeSetupByKaTypeBh(t["bh"].ToString()));
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            IItem item = new ItemAccDal();
            VipUi.Pick(cbItem, item.getItemByName2(txtItem.Text), "Name");
        }

        private void cbItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRow it = VipUi.Picked(cbItem);
            if (it != null)
                txtPrice.Text = it["Price"].ToString();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            decimal[] v;
            DataRow t = VipUi.Picked(cbType), it = VipUi.Picked(cbItem);
            if (t == null || it == null)
            {
                VipUi.Msg("请选择套餐卡类型和商品!");
                return;
            }
            if (!VipUi.Nums(out v, txtNum, txtPrice))
                return;
            // v[0] is the quantity and v[1] the price, in the order the boxes were passed to Nums;
            // the last two arguments are passed as 0 and an empty string.
            VipUi.Saved(ka.addKaTypeSetup(ka.getNewBhKaTypeSetup(), t["bh"].ToString(), it["bh"].ToString(), v[0], v[1], 0, ""));
            // Called with null arguments only to reload the grid, which the handler does without
            // reading sender or e.
            cbType_SelectedIndexChanged(null, null);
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
            this.cbType = new ComboBox();
            this.dataGridView1 = new DataGridView();
            this.txtItem = new TextBox();
            this.btnFind = new Button();
            this.cbItem = new ComboBox();
            this.txtNum = new TextBox();
            this.txtPrice = new TextBox();
            this.btnAdd = new Button();
            VipUi.Row(this, "套餐卡：", cbType, "cbType", 12, 12, 160);
            this.cbType.SelectedIndexChanged += new EventHandler(this.cbType_SelectedIndexChanged);
            VipUi.Grid(this, dataGridView1, "dataGridView1", 12, 42, 520, 200, "ItemBh", "", "ItemName", "商品", "num", "数量", "price", "价格");
            VipUi.Row(this, "商品：", txtItem, "txtItem", 12, 255, 100);
            VipUi.Button(this, btnFind, "btnFind", 186, 254, "查找", this.btnFind_Click);
            VipUi.Add(this, cbItem, "cbItem", 266, 255, 180);
            this.cbItem.SelectedIndexChanged += new EventHandler(this.cbItem_SelectedIndexChanged);
            VipUi.Row(this, "数量：", txtNum, "txtNum", 12, 285, 100);
            VipUi.Row(this, "价格：", txtPrice, "txtPrice", 196, 285, 100);
            VipUi.Button(this, btnAdd, "btnAdd", 392, 284, "添加", this.btnAdd_Click);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(544, 320);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FormKaSetup";
            this.Text = "会员卡套餐设置";
            this.Load += new EventHandler(this.FormKaSetup_Load);
        }
    }
}
