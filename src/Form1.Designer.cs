namespace QuateVex
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.基本设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.部门管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.客户管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.员工管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.供应商管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品和服务类型ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.现金账户管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保险公司信息档案ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.仓库档案ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.车辆档案ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.车品牌档案ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.仓库管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.采购订货单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.采购单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.采购退货单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.库存管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.销售订货单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.销售单ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.销售退货单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.销售管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.入库单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.赠送入库单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.出库单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.调拨单ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.库存信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.库存调整ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.账款管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.预付款ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.付款单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.应付款ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.预收款ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.收款单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.应收款ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.转账记录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.其他开支ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.其他收入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会员管理ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.会员管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会员卡充值ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改卡密码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会员卡管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会员卡类型管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会员卡套餐设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.单据查询ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.采购订货查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.采购开单查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.采购退货查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.销售订货查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.销售开单查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.销售退货查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.入库查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.赠送入库查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.出库查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.调拨查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.库存调整查询ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.单据审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.采购订货单审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.采购单审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.采购退货单审核ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.出库单审核ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.调拨单审核ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.入库单审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.销售订货单审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.销售单审核ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.销售退货单审核ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.赠送入库单审核ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.报表中心ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.库存积压报表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.每单销售利润报表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.库存不足报表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.销售排行报表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.库存查询报表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.付款单ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.收款单ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.个人中心ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改密码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.公司信息设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.基本设置ToolStripMenuItem,
            this.仓库管理ToolStripMenuItem,
            this.库存管理ToolStripMenuItem,
            this.销售管理ToolStripMenuItem,
            this.账款管理ToolStripMenuItem,
            this.会员管理ToolStripMenuItem1,
            this.单据查询ToolStripMenuItem1,
            this.单据审核ToolStripMenuItem,
            this.报表中心ToolStripMenuItem,
            this.个人中心ToolStripMenuItem,
            this.帮助ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(825, 25);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 基本设置ToolStripMenuItem
            // 
            this.基本设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.部门管理ToolStripMenuItem,
            this.客户管理ToolStripMenuItem,
            this.员工管理ToolStripMenuItem,
            this.供应商管理ToolStripMenuItem,
            this.商品和服务类型ToolStripMenuItem,
            this.商品管理ToolStripMenuItem,
            this.现金账户管理ToolStripMenuItem,
            this.保险公司信息档案ToolStripMenuItem,
            this.仓库档案ToolStripMenuItem,
            this.车辆档案ToolStripMenuItem,
            this.车品牌档案ToolStripMenuItem});
            this.基本设置ToolStripMenuItem.Name = "基本设置ToolStripMenuItem";
            this.基本设置ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.基本设置ToolStripMenuItem.Text = "基本设置";
            // 
            // 部门管理ToolStripMenuItem
            // 
            this.部门管理ToolStripMenuItem.Name = "部门管理ToolStripMenuItem";
            this.部门管理ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.B;
            this.部门管理ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.部门管理ToolStripMenuItem.Text = "部门档案";
            this.部门管理ToolStripMenuItem.Click += new System.EventHandler(this.部门管理ToolStripMenuItem_Click);
            // 
            // 客户管理ToolStripMenuItem
            // 
            this.客户管理ToolStripMenuItem.Name = "客户管理ToolStripMenuItem";
            this.客户管理ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.K;
            this.客户管理ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.客户管理ToolStripMenuItem.Text = "客户档案";
            this.客户管理ToolStripMenuItem.Click += new System.EventHandler(this.客户管理ToolStripMenuItem_Click);
            // 
            // 员工管理ToolStripMenuItem
            // 
            this.员工管理ToolStripMenuItem.Name = "员工管理ToolStripMenuItem";
            this.员工管理ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Y;
            this.员工管理ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.员工管理ToolStripMenuItem.Text = "员工档案";
            this.员工管理ToolStripMenuItem.Click += new System.EventHandler(this.员工管理ToolStripMenuItem_Click);
            // 
            // 供应商管理ToolStripMenuItem
            // 
            this.供应商管理ToolStripMenuItem.Name = "供应商管理ToolStripMenuItem";
            this.供应商管理ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.G;
            this.供应商管理ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.供应商管理ToolStripMenuItem.Text = "供应商档案";
            this.供应商管理ToolStripMenuItem.Click += new System.EventHandler(this.供应商管理ToolStripMenuItem_Click);
            // 
            // 商品和服务类型ToolStripMenuItem
            // 
            this.商品和服务类型ToolStripMenuItem.Name = "商品和服务类型ToolStripMenuItem";
            this.商品和服务类型ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F;
            this.商品和服务类型ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.商品和服务类型ToolStripMenuItem.Text = "商品和服务类型";
            this.商品和服务类型ToolStripMenuItem.Click += new System.EventHandler(this.商品和服务类型ToolStripMenuItem_Click);
            // 
            // 商品管理ToolStripMenuItem
            // 
            this.商品管理ToolStripMenuItem.Name = "商品管理ToolStripMenuItem";
            this.商品管理ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.S;
            this.商品管理ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.商品管理ToolStripMenuItem.Text = "商品档案";
            this.商品管理ToolStripMenuItem.Click += new System.EventHandler(this.商品管理ToolStripMenuItem_Click);
            // 
            // 现金账户管理ToolStripMenuItem
            // 
            this.现金账户管理ToolStripMenuItem.Name = "现金账户管理ToolStripMenuItem";
            this.现金账户管理ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.X;
            this.现金账户管理ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.现金账户管理ToolStripMenuItem.Text = "现金账户档案";
            this.现金账户管理ToolStripMenuItem.Click += new System.EventHandler(this.现金账户管理ToolStripMenuItem_Click);
            // 
            // 保险公司信息档案ToolStripMenuItem
            // 
            this.保险公司信息档案ToolStripMenuItem.Name = "保险公司信息档案ToolStripMenuItem";
            this.保险公司信息档案ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.I;
            this.保险公司信息档案ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.保险公司信息档案ToolStripMenuItem.Text = "保险公司信息档案";
            this.保险公司信息档案ToolStripMenuItem.Click += new System.EventHandler(this.保险公司信息档案ToolStripMenuItem_Click);
            // 
            // 仓库档案ToolStripMenuItem
            // 
            this.仓库档案ToolStripMenuItem.Name = "仓库档案ToolStripMenuItem";
            this.仓库档案ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.C;
            this.仓库档案ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.仓库档案ToolStripMenuItem.Text = "仓库档案";
            this.仓库档案ToolStripMenuItem.Click += new System.EventHandler(this.仓库档案ToolStripMenuItem_Click);
            // 
            // 车辆档案ToolStripMenuItem
            // 
            this.车辆档案ToolStripMenuItem.Name = "车辆档案ToolStripMenuItem";
            this.车辆档案ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.R;
            this.车辆档案ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.车辆档案ToolStripMenuItem.Text = "车辆档案";
            this.车辆档案ToolStripMenuItem.Click += new System.EventHandler(this.车辆档案ToolStripMenuItem_Click);
            // 
            // 车品牌档案ToolStripMenuItem
            // 
            this.车品牌档案ToolStripMenuItem.Name = "车品牌档案ToolStripMenuItem";
            this.车品牌档案ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.P;
            this.车品牌档案ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.车品牌档案ToolStripMenuItem.Text = "车品牌档案";
            this.车品牌档案ToolStripMenuItem.Click += new System.EventHandler(this.车品牌档案ToolStripMenuItem_Click);
            // 
            // 仓库管理ToolStripMenuItem
            // 
            this.仓库管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.采购订货单ToolStripMenuItem,
            this.采购单ToolStripMenuItem,
            this.采购退货单ToolStripMenuItem});
            this.仓库管理ToolStripMenuItem.Name = "仓库管理ToolStripMenuItem";
            this.仓库管理ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.仓库管理ToolStripMenuItem.Text = "采购管理";
            // 
            // 采购订货单ToolStripMenuItem
            // 
            this.采购订货单ToolStripMenuItem.Name = "采购订货单ToolStripMenuItem";
            this.采购订货单ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D;
            this.采购订货单ToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.采购订货单ToolStripMenuItem.Text = "采购订货单";
            this.采购订货单ToolStripMenuItem.Click += new System.EventHandler(this.采购订货单ToolStripMenuItem_Click);
            // 
            // 采购单ToolStripMenuItem
            // 
            this.采购单ToolStripMenuItem.Name = "采购单ToolStripMenuItem";
            this.采购单ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B;
            this.采购单ToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.采购单ToolStripMenuItem.Text = "采购单";
            this.采购单ToolStripMenuItem.Click += new System.EventHandler(this.采购单ToolStripMenuItem_Click);
            // 
            // 采购退货单ToolStripMenuItem
            // 
            this.采购退货单ToolStripMenuItem.Name = "采购退货单ToolStripMenuItem";
            this.采购退货单ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T;
            this.采购退货单ToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.采购退货单ToolStripMenuItem.Text = "采购退货单";
            this.采购退货单ToolStripMenuItem.Click += new System.EventHandler(this.采购退货单ToolStripMenuItem_Click);
            // 
            // 库存管理ToolStripMenuItem
            // 
            this.库存管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.销售订货单ToolStripMenuItem,
            this.销售单ToolStripMenuItem1,
            this.销售退货单ToolStripMenuItem});
            this.库存管理ToolStripMenuItem.Name = "库存管理ToolStripMenuItem";
            this.库存管理ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.库存管理ToolStripMenuItem.Text = "销售管理";
            // 
            // 销售订货单ToolStripMenuItem
            // 
            this.销售订货单ToolStripMenuItem.Name = "销售订货单ToolStripMenuItem";
            this.销售订货单ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.销售订货单ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.销售订货单ToolStripMenuItem.Text = "销售订货单";
            this.销售订货单ToolStripMenuItem.Click += new System.EventHandler(this.销售订货单ToolStripMenuItem_Click);
            // 
            // 销售单ToolStripMenuItem1
            // 
            this.销售单ToolStripMenuItem1.Name = "销售单ToolStripMenuItem1";
            this.销售单ToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A;
            this.销售单ToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.销售单ToolStripMenuItem1.Text = "销售单";
            this.销售单ToolStripMenuItem1.Click += new System.EventHandler(this.销售单ToolStripMenuItem1_Click);
            // 
            // 销售退货单ToolStripMenuItem
            // 
            this.销售退货单ToolStripMenuItem.Name = "销售退货单ToolStripMenuItem";
            this.销售退货单ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.J;
            this.销售退货单ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.销售退货单ToolStripMenuItem.Text = "销售退货单";
            this.销售退货单ToolStripMenuItem.Click += new System.EventHandler(this.销售退货单ToolStripMenuItem_Click);
            // 
            // 销售管理ToolStripMenuItem
            // 
            this.销售管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.入库单ToolStripMenuItem,
            this.赠送入库单ToolStripMenuItem,
            this.出库单ToolStripMenuItem,
            this.调拨单ToolStripMenuItem1,
            this.库存信息ToolStripMenuItem,
            this.库存调整ToolStripMenuItem});
            this.销售管理ToolStripMenuItem.Name = "销售管理ToolStripMenuItem";
            this.销售管理ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.销售管理ToolStripMenuItem.Text = "库存管理";
            // 
            // 入库单ToolStripMenuItem
            // 
            this.入库单ToolStripMenuItem.Name = "入库单ToolStripMenuItem";
            this.入库单ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R;
            this.入库单ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.入库单ToolStripMenuItem.Text = "入库单";
            this.入库单ToolStripMenuItem.Click += new System.EventHandler(this.入库单ToolStripMenuItem_Click);
            // 
            // 赠送入库单ToolStripMenuItem
            // 
            this.赠送入库单ToolStripMenuItem.Name = "赠送入库单ToolStripMenuItem";
            this.赠送入库单ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.赠送入库单ToolStripMenuItem.Text = "赠送入库单";
            this.赠送入库单ToolStripMenuItem.Click += new System.EventHandler(this.赠送入库单ToolStripMenuItem_Click);
            // 
            // 出库单ToolStripMenuItem
            // 
            this.出库单ToolStripMenuItem.Name = "出库单ToolStripMenuItem";
            this.出库单ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
            this.出库单ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.出库单ToolStripMenuItem.Text = "出库单";
            this.出库单ToolStripMenuItem.Click += new System.EventHandler(this.出库单ToolStripMenuItem_Click);
            // 
            // 调拨单ToolStripMenuItem1
            // 
            this.调拨单ToolStripMenuItem1.Name = "调拨单ToolStripMenuItem1";
            this.调拨单ToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.D;
            this.调拨单ToolStripMenuItem1.Size = new System.Drawing.Size(169, 22);
            this.调拨单ToolStripMenuItem1.Text = "调拨单";
            this.调拨单ToolStripMenuItem1.Click += new System.EventHandler(this.调拨单ToolStripMenuItem1_Click);
            // 
            // 库存信息ToolStripMenuItem
            // 
            this.库存信息ToolStripMenuItem.Name = "库存信息ToolStripMenuItem";
            this.库存信息ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K;
            this.库存信息ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.库存信息ToolStripMenuItem.Text = "库存信息";
            this.库存信息ToolStripMenuItem.Click += new System.EventHandler(this.库存信息ToolStripMenuItem_Click);
            // 
            // 库存调整ToolStripMenuItem
            // 
            this.库存调整ToolStripMenuItem.Name = "库存调整ToolStripMenuItem";
            this.库存调整ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.T;
            this.库存调整ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.库存调整ToolStripMenuItem.Text = "库存调整";
            this.库存调整ToolStripMenuItem.Click += new System.EventHandler(this.库存调整ToolStripMenuItem_Click);
            // 
            // 账款管理ToolStripMenuItem
            // 
            this.账款管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.预付款ToolStripMenuItem,
            this.付款单ToolStripMenuItem,
            this.应付款ToolStripMenuItem,
            this.预收款ToolStripMenuItem,
            this.收款单ToolStripMenuItem,
            this.应收款ToolStripMenuItem,
            this.转账记录ToolStripMenuItem,
            this.其他开支ToolStripMenuItem,
            this.其他收入ToolStripMenuItem});
            this.账款管理ToolStripMenuItem.Name = "账款管理ToolStripMenuItem";
            this.账款管理ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.账款管理ToolStripMenuItem.Text = "账款管理";
            // 
            // 预付款ToolStripMenuItem
            // 
            this.预付款ToolStripMenuItem.Name = "预付款ToolStripMenuItem";
            this.预付款ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D0;
            this.预付款ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.预付款ToolStripMenuItem.Text = "预付款";
            this.预付款ToolStripMenuItem.Click += new System.EventHandler(this.预付款ToolStripMenuItem_Click);
            // 
            // 付款单ToolStripMenuItem
            // 
            this.付款单ToolStripMenuItem.Name = "付款单ToolStripMenuItem";
            this.付款单ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D1;
            this.付款单ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.付款单ToolStripMenuItem.Text = "付款单";
            this.付款单ToolStripMenuItem.Click += new System.EventHandler(this.付款单ToolStripMenuItem_Click);
            // 
            // 应付款ToolStripMenuItem
            // 
            this.应付款ToolStripMenuItem.Name = "应付款ToolStripMenuItem";
            this.应付款ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D2;
            this.应付款ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.应付款ToolStripMenuItem.Text = "应付款";
            this.应付款ToolStripMenuItem.Click += new System.EventHandler(this.应付款ToolStripMenuItem_Click);
            // 
            // 预收款ToolStripMenuItem
            // 
            this.预收款ToolStripMenuItem.Name = "预收款ToolStripMenuItem";
            this.预收款ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D3;
            this.预收款ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.预收款ToolStripMenuItem.Text = "预收款";
            this.预收款ToolStripMenuItem.Click += new System.EventHandler(this.预收款ToolStripMenuItem_Click);
            // 
            // 收款单ToolStripMenuItem
            // 
            this.收款单ToolStripMenuItem.Name = "收款单ToolStripMenuItem";
            this.收款单ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D4;
            this.收款单ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.收款单ToolStripMenuItem.Text = "收款单";
            this.收款单ToolStripMenuItem.Click += new System.EventHandler(this.收款单ToolStripMenuItem_Click);
            // 
            // 应收款ToolStripMenuItem
            // 
            this.应收款ToolStripMenuItem.Name = "应收款ToolStripMenuItem";
            this.应收款ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D5;
            this.应收款ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.应收款ToolStripMenuItem.Text = "应收款";
            this.应收款ToolStripMenuItem.Click += new System.EventHandler(this.应收款ToolStripMenuItem_Click);
            // 
            // 转账记录ToolStripMenuItem
            // 
            this.转账记录ToolStripMenuItem.Name = "转账记录ToolStripMenuItem";
            this.转账记录ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D6;
            this.转账记录ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.转账记录ToolStripMenuItem.Text = "转账记录";
            this.转账记录ToolStripMenuItem.Click += new System.EventHandler(this.转账记录ToolStripMenuItem_Click);
            // 
            // 其他开支ToolStripMenuItem
            // 
            this.其他开支ToolStripMenuItem.Name = "其他开支ToolStripMenuItem";
            this.其他开支ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D7;
            this.其他开支ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.其他开支ToolStripMenuItem.Text = "其他开支";
            this.其他开支ToolStripMenuItem.Click += new System.EventHandler(this.其他开支ToolStripMenuItem_Click);
            // 
            // 其他收入ToolStripMenuItem
            // 
            this.其他收入ToolStripMenuItem.Name = "其他收入ToolStripMenuItem";
            this.其他收入ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D8;
            this.其他收入ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.其他收入ToolStripMenuItem.Text = "其他收入";
            this.其他收入ToolStripMenuItem.Click += new System.EventHandler(this.其他收入ToolStripMenuItem_Click);
            // 
            // 会员管理ToolStripMenuItem1
            // 
            this.会员管理ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.会员管理ToolStripMenuItem,
            this.会员卡充值ToolStripMenuItem,
            this.修改卡密码ToolStripMenuItem,
            this.会员卡管理ToolStripMenuItem,
            this.会员卡类型管理ToolStripMenuItem,
            this.会员卡套餐设置ToolStripMenuItem});
            this.会员管理ToolStripMenuItem1.Name = "会员管理ToolStripMenuItem1";
            this.会员管理ToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D5;
            this.会员管理ToolStripMenuItem1.Size = new System.Drawing.Size(68, 21);
            this.会员管理ToolStripMenuItem1.Text = "会员管理";
            // 
            // 会员管理ToolStripMenuItem
            // 
            this.会员管理ToolStripMenuItem.Name = "会员管理ToolStripMenuItem";
            this.会员管理ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.D3;
            this.会员管理ToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.会员管理ToolStripMenuItem.Text = "会员管理";
            this.会员管理ToolStripMenuItem.Click += new System.EventHandler(this.会员管理ToolStripMenuItem_Click_1);
            // 
            // 会员卡充值ToolStripMenuItem
            // 
            this.会员卡充值ToolStripMenuItem.Name = "会员卡充值ToolStripMenuItem";
            this.会员卡充值ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.D1;
            this.会员卡充值ToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.会员卡充值ToolStripMenuItem.Text = "会员卡充值";
            this.会员卡充值ToolStripMenuItem.Click += new System.EventHandler(this.会员卡充值ToolStripMenuItem_Click);
            // 
            // 修改卡密码ToolStripMenuItem
            // 
            this.修改卡密码ToolStripMenuItem.Name = "修改卡密码ToolStripMenuItem";
            this.修改卡密码ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.D2;
            this.修改卡密码ToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.修改卡密码ToolStripMenuItem.Text = "修改卡密码";
            this.修改卡密码ToolStripMenuItem.Click += new System.EventHandler(this.修改卡密码ToolStripMenuItem_Click);
            // 
            // 会员卡管理ToolStripMenuItem
            // 
            this.会员卡管理ToolStripMenuItem.Name = "会员卡管理ToolStripMenuItem";
            this.会员卡管理ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.D4;
            this.会员卡管理ToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.会员卡管理ToolStripMenuItem.Text = "会员卡管理";
            this.会员卡管理ToolStripMenuItem.Click += new System.EventHandler(this.会员卡管理ToolStripMenuItem_Click_1);
            // 
            // 会员卡类型管理ToolStripMenuItem
            // 
            this.会员卡类型管理ToolStripMenuItem.Name = "会员卡类型管理ToolStripMenuItem";
            this.会员卡类型管理ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.D5;
            this.会员卡类型管理ToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.会员卡类型管理ToolStripMenuItem.Text = "会员卡类型管理";
            this.会员卡类型管理ToolStripMenuItem.Click += new System.EventHandler(this.会员卡类型管理ToolStripMenuItem_Click);
            // 
            // 会员卡套餐设置ToolStripMenuItem
            // 
            this.会员卡套餐设置ToolStripMenuItem.Name = "会员卡套餐设置ToolStripMenuItem";
            this.会员卡套餐设置ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.D6;
            this.会员卡套餐设置ToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.会员卡套餐设置ToolStripMenuItem.Text = "会员卡套餐设置";
            this.会员卡套餐设置ToolStripMenuItem.Click += new System.EventHandler(this.会员卡套餐设置ToolStripMenuItem_Click);
            // 
            // 单据查询ToolStripMenuItem1
            // 
            this.单据查询ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.采购订货查询ToolStripMenuItem,
            this.采购开单查询ToolStripMenuItem,
            this.采购退货查询ToolStripMenuItem,
            this.销售订货查询ToolStripMenuItem,
            this.销售开单查询ToolStripMenuItem,
            this.销售退货查询ToolStripMenuItem,
            this.入库查询ToolStripMenuItem,
            this.赠送入库查询ToolStripMenuItem,
            this.出库查询ToolStripMenuItem,
            this.调拨查询ToolStripMenuItem,
            this.库存调整查询ToolStripMenuItem1});
            this.单据查询ToolStripMenuItem1.Name = "单据查询ToolStripMenuItem1";
            this.单据查询ToolStripMenuItem1.Size = new System.Drawing.Size(44, 21);
            this.单据查询ToolStripMenuItem1.Text = "查询";
            // 
            // 采购订货查询ToolStripMenuItem
            // 
            this.采购订货查询ToolStripMenuItem.Name = "采购订货查询ToolStripMenuItem";
            this.采购订货查询ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F1;
            this.采购订货查询ToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.采购订货查询ToolStripMenuItem.Text = "采购订货";
            this.采购订货查询ToolStripMenuItem.Click += new System.EventHandler(this.采购订货查询ToolStripMenuItem_Click);
            // 
            // 采购开单查询ToolStripMenuItem
            // 
            this.采购开单查询ToolStripMenuItem.Name = "采购开单查询ToolStripMenuItem";
            this.采购开单查询ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F2;
            this.采购开单查询ToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.采购开单查询ToolStripMenuItem.Text = "采购开单";
            this.采购开单查询ToolStripMenuItem.Click += new System.EventHandler(this.采购开单查询ToolStripMenuItem_Click);
            // 
            // 采购退货查询ToolStripMenuItem
            // 
            this.采购退货查询ToolStripMenuItem.Name = "采购退货查询ToolStripMenuItem";
            this.采购退货查询ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F3;
            this.采购退货查询ToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.采购退货查询ToolStripMenuItem.Text = "采购退货";
            this.采购退货查询ToolStripMenuItem.Click += new System.EventHandler(this.采购退货查询ToolStripMenuItem_Click);
            // 
            // 销售订货查询ToolStripMenuItem
            // 
            this.销售订货查询ToolStripMenuItem.Name = "销售订货查询ToolStripMenuItem";
            this.销售订货查询ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F4;
            this.销售订货查询ToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.销售订货查询ToolStripMenuItem.Text = "销售订货";
            this.销售订货查询ToolStripMenuItem.Click += new System.EventHandler(this.销售订货查询ToolStripMenuItem_Click);
            // 
            // 销售开单查询ToolStripMenuItem
            // 
            this.销售开单查询ToolStripMenuItem.Name = "销售开单查询ToolStripMenuItem";
            this.销售开单查询ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F5;
            this.销售开单查询ToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.销售开单查询ToolStripMenuItem.Text = "销售开单";
            this.销售开单查询ToolStripMenuItem.Click += new System.EventHandler(this.销售开单查询ToolStripMenuItem_Click);
            // 
            // 销售退货查询ToolStripMenuItem
            // 
            this.销售退货查询ToolStripMenuItem.Name = "销售退货查询ToolStripMenuItem";
            this.销售退货查询ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F6;
            this.销售退货查询ToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.销售退货查询ToolStripMenuItem.Text = "销售退货";
            this.销售退货查询ToolStripMenuItem.Click += new System.EventHandler(this.销售退货查询ToolStripMenuItem_Click);
            // 
            // 入库查询ToolStripMenuItem
            // 
            this.入库查询ToolStripMenuItem.Name = "入库查询ToolStripMenuItem";
            this.入库查询ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F8;
            this.入库查询ToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.入库查询ToolStripMenuItem.Text = "入库";
            this.入库查询ToolStripMenuItem.Click += new System.EventHandler(this.入库查询ToolStripMenuItem_Click);
            // 
            // 赠送入库查询ToolStripMenuItem
            // 
            this.赠送入库查询ToolStripMenuItem.Name = "赠送入库查询ToolStripMenuItem";
            this.赠送入库查询ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F9;
            this.赠送入库查询ToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.赠送入库查询ToolStripMenuItem.Text = "赠送入库";
            this.赠送入库查询ToolStripMenuItem.Click += new System.EventHandler(this.赠送入库查询ToolStripMenuItem_Click);
            // 
            // 出库查询ToolStripMenuItem
            // 
            this.出库查询ToolStripMenuItem.Name = "出库查询ToolStripMenuItem";
            this.出库查询ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F10;
            this.出库查询ToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.出库查询ToolStripMenuItem.Text = "出库";
            this.出库查询ToolStripMenuItem.Click += new System.EventHandler(this.出库查询ToolStripMenuItem_Click);
            // 
            // 调拨查询ToolStripMenuItem
            // 
            this.调拨查询ToolStripMenuItem.Name = "调拨查询ToolStripMenuItem";
            this.调拨查询ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F11;
            this.调拨查询ToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.调拨查询ToolStripMenuItem.Text = "调拨";
            this.调拨查询ToolStripMenuItem.Click += new System.EventHandler(this.调拨查询ToolStripMenuItem_Click);
            // 
            // 库存调整查询ToolStripMenuItem1
            // 
            this.库存调整查询ToolStripMenuItem1.Name = "库存调整查询ToolStripMenuItem1";
            this.库存调整查询ToolStripMenuItem1.Size = new System.Drawing.Size(179, 22);
            this.库存调整查询ToolStripMenuItem1.Text = "库存调整";
            this.库存调整查询ToolStripMenuItem1.Click += new System.EventHandler(this.库存调整查询ToolStripMenuItem1_Click);
            // 
            // 单据审核ToolStripMenuItem
            // 
            this.单据审核ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.采购订货单审核ToolStripMenuItem,
            this.采购单审核ToolStripMenuItem,
            this.采购退货单审核ToolStripMenuItem1,
            this.出库单审核ToolStripMenuItem1,
            this.调拨单审核ToolStripMenuItem2,
            this.入库单审核ToolStripMenuItem,
            this.销售订货单审核ToolStripMenuItem,
            this.销售单审核ToolStripMenuItem2,
            this.销售退货单审核ToolStripMenuItem1,
            this.赠送入库单审核ToolStripMenuItem1});
            this.单据审核ToolStripMenuItem.Name = "单据审核ToolStripMenuItem";
            this.单据审核ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.单据审核ToolStripMenuItem.Text = "单据审核";
            // 
            // 采购订货单审核ToolStripMenuItem
            // 
            this.采购订货单审核ToolStripMenuItem.Name = "采购订货单审核ToolStripMenuItem";
            this.采购订货单审核ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F1;
            this.采购订货单审核ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.采购订货单审核ToolStripMenuItem.Text = "采购订货单";
            this.采购订货单审核ToolStripMenuItem.Click += new System.EventHandler(this.采购订货单审核ToolStripMenuItem_Click);
            // 
            // 采购单审核ToolStripMenuItem
            // 
            this.采购单审核ToolStripMenuItem.Name = "采购单审核ToolStripMenuItem";
            this.采购单审核ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F2;
            this.采购单审核ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.采购单审核ToolStripMenuItem.Text = "采购单";
            this.采购单审核ToolStripMenuItem.Click += new System.EventHandler(this.采购单审核ToolStripMenuItem_Click);
            // 
            // 采购退货单审核ToolStripMenuItem1
            // 
            this.采购退货单审核ToolStripMenuItem1.Name = "采购退货单审核ToolStripMenuItem1";
            this.采购退货单审核ToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F3;
            this.采购退货单审核ToolStripMenuItem1.Size = new System.Drawing.Size(193, 22);
            this.采购退货单审核ToolStripMenuItem1.Text = "采购退货单";
            this.采购退货单审核ToolStripMenuItem1.Click += new System.EventHandler(this.采购退货单审核ToolStripMenuItem1_Click);
            // 
            // 出库单审核ToolStripMenuItem1
            // 
            this.出库单审核ToolStripMenuItem1.Name = "出库单审核ToolStripMenuItem1";
            this.出库单审核ToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F4;
            this.出库单审核ToolStripMenuItem1.Size = new System.Drawing.Size(193, 22);
            this.出库单审核ToolStripMenuItem1.Text = "出库单";
            this.出库单审核ToolStripMenuItem1.Click += new System.EventHandler(this.出库单审核ToolStripMenuItem1_Click);
            // 
            // 调拨单审核ToolStripMenuItem2
            // 
            this.调拨单审核ToolStripMenuItem2.Name = "调拨单审核ToolStripMenuItem2";
            this.调拨单审核ToolStripMenuItem2.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F5;
            this.调拨单审核ToolStripMenuItem2.Size = new System.Drawing.Size(193, 22);
            this.调拨单审核ToolStripMenuItem2.Text = "调拨单";
            this.调拨单审核ToolStripMenuItem2.Click += new System.EventHandler(this.调拨单审核ToolStripMenuItem2_Click);
            // 
            // 入库单审核ToolStripMenuItem
            // 
            this.入库单审核ToolStripMenuItem.Name = "入库单审核ToolStripMenuItem";
            this.入库单审核ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F6;
            this.入库单审核ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.入库单审核ToolStripMenuItem.Text = "入库单";
            this.入库单审核ToolStripMenuItem.Click += new System.EventHandler(this.入库单审核ToolStripMenuItem_Click);
            // 
            // 销售订货单审核ToolStripMenuItem
            // 
            this.销售订货单审核ToolStripMenuItem.Name = "销售订货单审核ToolStripMenuItem";
            this.销售订货单审核ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F7;
            this.销售订货单审核ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.销售订货单审核ToolStripMenuItem.Text = "销售订货单";
            this.销售订货单审核ToolStripMenuItem.Click += new System.EventHandler(this.销售订货单审核ToolStripMenuItem_Click);
            // 
            // 销售单审核ToolStripMenuItem2
            // 
            this.销售单审核ToolStripMenuItem2.Name = "销售单审核ToolStripMenuItem2";
            this.销售单审核ToolStripMenuItem2.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F8;
            this.销售单审核ToolStripMenuItem2.Size = new System.Drawing.Size(193, 22);
            this.销售单审核ToolStripMenuItem2.Text = "销售单";
            this.销售单审核ToolStripMenuItem2.Click += new System.EventHandler(this.销售单审核ToolStripMenuItem2_Click);
            // 
            // 销售退货单审核ToolStripMenuItem1
            // 
            this.销售退货单审核ToolStripMenuItem1.Name = "销售退货单审核ToolStripMenuItem1";
            this.销售退货单审核ToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F9;
            this.销售退货单审核ToolStripMenuItem1.Size = new System.Drawing.Size(193, 22);
            this.销售退货单审核ToolStripMenuItem1.Text = "销售退货单";
            this.销售退货单审核ToolStripMenuItem1.Click += new System.EventHandler(this.销售退货单审核ToolStripMenuItem1_Click);
            // 
            // 赠送入库单审核ToolStripMenuItem1
            // 
            this.赠送入库单审核ToolStripMenuItem1.Name = "赠送入库单审核ToolStripMenuItem1";
            this.赠送入库单审核ToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F10;
            this.赠送入库单审核ToolStripMenuItem1.Size = new System.Drawing.Size(193, 22);
            this.赠送入库单审核ToolStripMenuItem1.Text = "赠送入库单";
            this.赠送入库单审核ToolStripMenuItem1.Click += new System.EventHandler(this.赠送入库单审核ToolStripMenuItem1_Click);
            // 
            // 报表中心ToolStripMenuItem
            // 
            this.报表中心ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.库存积压报表ToolStripMenuItem,
            this.每单销售利润报表ToolStripMenuItem,
            this.库存不足报表ToolStripMenuItem,
            this.销售排行报表ToolStripMenuItem,
            this.库存查询报表ToolStripMenuItem,
            this.付款单ToolStripMenuItem1,
            this.收款单ToolStripMenuItem1});
            this.报表中心ToolStripMenuItem.Name = "报表中心ToolStripMenuItem";
            this.报表中心ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.报表中心ToolStripMenuItem.Text = "报表";
            // 
            // 库存积压报表ToolStripMenuItem
            // 
            this.库存积压报表ToolStripMenuItem.Name = "库存积压报表ToolStripMenuItem";
            this.库存积压报表ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D1;
            this.库存积压报表ToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.库存积压报表ToolStripMenuItem.Text = "库存积压报表";
            this.库存积压报表ToolStripMenuItem.Click += new System.EventHandler(this.库存积压报表ToolStripMenuItem_Click);
            // 
            // 每单销售利润报表ToolStripMenuItem
            // 
            this.每单销售利润报表ToolStripMenuItem.Name = "每单销售利润报表ToolStripMenuItem";
            this.每单销售利润报表ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D0;
            this.每单销售利润报表ToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.每单销售利润报表ToolStripMenuItem.Text = "每单销售利润报表";
            this.每单销售利润报表ToolStripMenuItem.Click += new System.EventHandler(this.每单销售利润报表ToolStripMenuItem_Click);
            // 
            // 库存不足报表ToolStripMenuItem
            // 
            this.库存不足报表ToolStripMenuItem.Name = "库存不足报表ToolStripMenuItem";
            this.库存不足报表ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D2;
            this.库存不足报表ToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.库存不足报表ToolStripMenuItem.Text = "库存不足报表";
            this.库存不足报表ToolStripMenuItem.Click += new System.EventHandler(this.库存不足报表ToolStripMenuItem_Click);
            // 
            // 销售排行报表ToolStripMenuItem
            // 
            this.销售排行报表ToolStripMenuItem.Name = "销售排行报表ToolStripMenuItem";
            this.销售排行报表ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D5;
            this.销售排行报表ToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.销售排行报表ToolStripMenuItem.Text = "每日销售排行";
            this.销售排行报表ToolStripMenuItem.Click += new System.EventHandler(this.销售排行报表ToolStripMenuItem_Click);
            // 
            // 库存查询报表ToolStripMenuItem
            // 
            this.库存查询报表ToolStripMenuItem.Name = "库存查询报表ToolStripMenuItem";
            this.库存查询报表ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D6;
            this.库存查询报表ToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.库存查询报表ToolStripMenuItem.Text = "库存查询";
            this.库存查询报表ToolStripMenuItem.Click += new System.EventHandler(this.库存查询报表ToolStripMenuItem_Click);
            // 
            // 付款单ToolStripMenuItem1
            // 
            this.付款单ToolStripMenuItem1.Name = "付款单ToolStripMenuItem1";
            this.付款单ToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D7;
            this.付款单ToolStripMenuItem1.Size = new System.Drawing.Size(211, 22);
            this.付款单ToolStripMenuItem1.Text = "付款单";
            this.付款单ToolStripMenuItem1.Click += new System.EventHandler(this.付款单ToolStripMenuItem1_Click);
            // 
            // 收款单ToolStripMenuItem1
            // 
            this.收款单ToolStripMenuItem1.Name = "收款单ToolStripMenuItem1";
            this.收款单ToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D8;
            this.收款单ToolStripMenuItem1.Size = new System.Drawing.Size(211, 22);
            this.收款单ToolStripMenuItem1.Text = "收款单";
            this.收款单ToolStripMenuItem1.Click += new System.EventHandler(this.收款单ToolStripMenuItem1_Click);
            // 
            // 个人中心ToolStripMenuItem
            // 
            this.个人中心ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.修改密码ToolStripMenuItem,
            this.公司信息设置ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.个人中心ToolStripMenuItem.Name = "个人中心ToolStripMenuItem";
            this.个人中心ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.个人中心ToolStripMenuItem.Text = "个人中心";
            // 
            // 修改密码ToolStripMenuItem
            // 
            this.修改密码ToolStripMenuItem.Name = "修改密码ToolStripMenuItem";
            this.修改密码ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U;
            this.修改密码ToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.修改密码ToolStripMenuItem.Text = "修改密码";
            this.修改密码ToolStripMenuItem.Click += new System.EventHandler(this.修改密码ToolStripMenuItem_Click);
            // 
            // 公司信息设置ToolStripMenuItem
            // 
            this.公司信息设置ToolStripMenuItem.Name = "公司信息设置ToolStripMenuItem";
            this.公司信息设置ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F12;
            this.公司信息设置ToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.公司信息设置ToolStripMenuItem.Text = "公司信息设置";
            this.公司信息设置ToolStripMenuItem.Click += new System.EventHandler(this.公司信息设置ToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4;
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.关于ToolStripMenuItem});
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.帮助ToolStripMenuItem.Text = "帮助";
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.关于ToolStripMenuItem.Text = "使用手册";
            this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 589);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(825, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(56, 17);
            this.toolStripStatusLabel1.Text = "欢迎使用";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(432, 44);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(29, 12);
            this.linkLabel1.TabIndex = 7;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "主页";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton8,
            this.toolStripButton1,
            this.toolStripButton5,
            this.toolStripButton4,
            this.toolStripButton3,
            this.toolStripButton2,
            this.toolStripButton6,
            this.toolStripButton7,
            this.toolStripButton9});
            this.toolStrip1.Location = new System.Drawing.Point(0, 25);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(825, 40);
            this.toolStrip1.TabIndex = 23;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(36, 37);
            this.toolStripButton8.Text = "主页";
            this.toolStripButton8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(36, 37);
            this.toolStripButton1.Text = "导航";
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(60, 37);
            this.toolStripButton5.Text = "采购订货";
            this.toolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(60, 37);
            this.toolStripButton4.Text = "采购开单";
            this.toolStripButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(60, 37);
            this.toolStripButton3.Text = "销售订货";
            this.toolStripButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(60, 37);
            this.toolStripButton2.Text = "销售开单";
            this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
            this.toolStripButton6.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(60, 37);
            this.toolStripButton6.Text = "入库开单";
            this.toolStripButton6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(60, 37);
            this.toolStripButton7.Text = "出库开单";
            this.toolStripButton7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton9.Image")));
            this.toolStripButton9.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(36, 37);
            this.toolStripButton9.Text = "退出";
            this.toolStripButton9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 611);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "润颢汽配美容管理系统(试用版)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 基本设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 客户管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 员工管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 供应商管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 商品管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 仓库管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 采购订货单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 采购单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 销售管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 入库单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 赠送入库单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 报表中心ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 个人中心ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改密码ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 部门管理ToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripMenuItem 库存管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 销售订货单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 现金账户管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 保险公司信息档案ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 仓库档案ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 车辆档案ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 车品牌档案ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 采购退货单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 销售单ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 销售退货单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 出库单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 调拨单ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 库存信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 账款管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 预付款ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 付款单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 应付款ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 预收款ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 收款单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 应收款ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 转账记录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 其他开支ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 其他收入ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 每单销售利润报表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 单据查询ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 单据审核ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 库存积压报表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 库存不足报表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 销售排行报表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 库存查询报表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 采购订货查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 采购开单查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 采购退货查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 销售订货查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 销售开单查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 销售退货查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 入库查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 赠送入库查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 出库查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 调拨查询ToolStripMenuItem;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.ToolStripMenuItem 采购订货单审核ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 采购单审核ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 采购退货单审核ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 出库单审核ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 调拨单审核ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 入库单审核ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 销售订货单审核ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 销售单审核ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 销售退货单审核ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 赠送入库单审核ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 库存调整ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 库存调整查询ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 商品和服务类型ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 会员管理ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 会员卡充值ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改卡密码ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 会员管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 会员卡管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 公司信息设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripMenuItem 付款单ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripMenuItem 会员卡类型管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 会员卡套餐设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 收款单ToolStripMenuItem1;
    }
}
