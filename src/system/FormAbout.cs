/*
 * Dialog showing a bold title, the assembly version read at run time and a read-only, scrollable
 * usage guide that lists each menu area. 关闭 closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace system
{
    public class FormAbout : Form
    {
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private TextBox textBox1;
        private Button button1;

        public FormAbout()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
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
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font(this.Font.FontFamily, 14F, FontStyle.Bold);
            this.label1.Location = new Point(20, 15);
            this.label1.Name = "label1";
            this.label1.Text = "润颢汽配美容管理系统";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(22, 48);
            this.label2.Name = "label2";
            this.label2.Text = "版本：" + typeof(FormAbout).Assembly.GetName().Version;
            this.textBox1.Location = new Point(20, 72);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = ScrollBars.Vertical;
            this.textBox1.TabStop = false;
            this.textBox1.Size = new Size(460, 300);
            this.textBox1.Text = string.Join(Environment.NewLine, new[] {
                "使用指南",
                "",
                "基本设置：部门、客户、员工、供应商、商品和服务类型、商品、现金账户、保险公司、仓库、车辆、车品牌等档案。",
                "采购管理：采购订货单、采购单、采购退货单。",
                "销售管理：销售订货单、销售单、销售退货单。",
                "库存管理：入库单、出库单、调拨单、库存信息、库存调整（数量、价格、库存上下限）。",
                "账款管理：预付款、付款单、应付款、预收款、收款单、应收款、转账记录、其他开支、其他收入。",
                "会员管理：会员、会员卡充值、修改卡密码、会员卡、卡类型与套餐设置。",
                "查询：按日期和条件查询已审核的各类单据及其明细。",
                "单据审核：新开的单据为“未审核”，在此审核后才生效；审核采购、入库、出库、销售等单据时库存随之增减。",
                "报表：库存积压、库存不足、每单销售利润、库存查询、每日销售排行。",
                "个人中心：修改密码、公司信息设置、退出。",
                "帮助：本使用手册。" });
            this.button1.Location = new Point(412, 382);
            this.button1.Name = "button1";
            this.button1.Size = new Size(68, 23);
            this.button1.Text = "关闭";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(500, 420);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormAbout";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "使用手册";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
