/*
 * Acts as the main window: a maximized MDI container whose menu bar, toolbar and navigation page
 * each turn a click into a handler that opens one business screen, nearly always as a fresh modal
 * dialog. The constructor shows the login dialog before the window can appear. Load then writes
 * the welcome text and adds the navigation page as the only non-modal MDI child. wireStart gives
 * the navigation page's twelve buttons the same handlers used by the toolbar and the button-named
 * methods, and it must run for every new page instance. Both exit paths ask for confirmation, and
 * both home entries start an external process with a fixed web address.
 */
using System;
using System.Windows.Forms;
using QuateVex.cun;
using QuateVex.Sale;
using QuateVex.ZhangKuan;
using QuateVex.q;
using QuateVex.report;
using QuateVex.ShenHe;
using QuateVex.setup;
using system;
using con;

namespace QuateVex
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The login dialog is shown modally from the constructor and owned by this form, so it
        /// opens and closes before this window can first be shown and before Form1_Load fires;
        /// whatever Common.UserName holds when it closes is what Load displays.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            FormLogin frmLogin = new FormLogin();
            frmLogin.ShowDialog(this);
        }
 
        #region 客户信息
        private void 客户管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Customer records open from the base settings menu (Alt+K). Each click builds a new
            // form instance, and ShowDialog blocks the main window until that form closes; this
            // handler keeps no reference to it afterwards, and the handlers below follow the same
            // pattern.
            FormCustomer frm = new FormCustomer();
            frm.ShowDialog();
        }
        #endregion

        #region 部门设置
        private void 部门管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Department records open with Alt+B; the menu caption reads as records rather than
            // management.
            FormDepartment frm = new FormDepartment();
            frm.ShowDialog();
        }
        #endregion

        #region 员工设置
        private void 员工管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Employee list opens with Alt+Y.
            FormEmpList frm = new FormEmpList();
            frm.ShowDialog();
        }
        #endregion

        #region 商品档案
        private void 商品管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Goods records open with Alt+S.
            FormItem frm = new FormItem();
            frm.ShowDialog();
        }
        #endregion
        private void 测试ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FRuKu frm = new FRuKu();
            frm.ShowDialog();
        }
        #region 供应商档案
        private void 供应商管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Supplier list opens with Alt+G.
            FormSupplierList frm = new FormSupplierList();
            frm.ShowDialog();
        }
        #endregion

        #region 现金账户管理
        private void 现金账户管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cash account records open with Alt+X.
            FormAccount frm = new FormAccount();
            frm.ShowDialog();
        }
        #endregion

        #region 保险公司信息档案
        private void 保险公司信息档案ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Insurer records open with Alt+I.
            FormBaoXian frm = new FormBaoXian();
            frm.ShowDialog();
        }
        #endregion

        #region 仓库设置
        private void 仓库档案ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Warehouse records open with Alt+C.
            FormCangKu frm = new FormCangKu();
            frm.ShowDialog();
        }
        #endregion

        #region 车辆档案
        private void 车辆档案ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Vehicle records open with Alt+R; the car brand records below use Alt+P.
            FormCar frm = new FormCar();
            frm.ShowDialog();
        }
        #endregion
        #region 车品牌管理
        private void 车品牌档案ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormCarPinPai frm = new FormCarPinPai();
            frm.ShowDialog();
        }
        #endregion
        #region 采购订货单
        /// <summary>
        /// toolStripButton5 opens the same form.
        /// </summary>
        private void 采购订货单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ctrl+D opens this from the purchase menu. The navigation page's first button also
            // reaches this form through toolStripButton5_Click, so any change to how it opens
            // belongs in both handlers.
            QuateVex.jin.FormCaiGouDingHuo frm = new QuateVex.jin.FormCaiGouDingHuo();
            frm.ShowDialog();
        }
        #endregion

        #region 采购单
        private void 采购单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ctrl+B; toolStripButton4_Click opens the same FormCaiGou for the toolbar and for
            // navigation button 2.
            QuateVex.jin.FormCaiGou frm = new QuateVex.jin.FormCaiGou();
            frm.ShowDialog();
        }
        #endregion

        #region 采购退货单
        private void 采购退货单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ctrl+T; button3_Click opens the same purchase return form from navigation button 3.
            QuateVex.jin.FormCaiGouTuiHuo frm = new QuateVex.jin.FormCaiGouTuiHuo();
            frm.ShowDialog();
        }
        #endregion

        #region 销售订货单
        private void 销售订货单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The sales order form opens with Ctrl+S. toolStripButton3_Click and button6_Click
            // open the same form from the toolbar and from navigation button 6.
            QuateVex.Sale.FormXiaoShouDingHuo frm = new QuateVex.Sale.FormXiaoShouDingHuo();
            frm.ShowDialog();
        }
        #endregion

        #region 销售单
        private void 销售单ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The sales form opens with Ctrl+A. toolStripButton2_Click and button5_Click open it
            // from the toolbar and from navigation button 5.
            QuateVex.Sale.FormSale frm = new QuateVex.Sale.FormSale();
            frm.ShowDialog();
        }
        #endregion

        #region 销售退货单
        private void 销售退货单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ctrl+J; button4_Click opens the same sales return form from navigation button 4.
            QuateVex.Sale.FormXiaoShouTuiHuo frm = new QuateVex.Sale.FormXiaoShouTuiHuo();
            frm.ShowDialog();
        }
        #endregion

        #region 入库单
        private void 入库单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ctrl+R; button12_Click opens FRuKu too, and toolStripButton6_Click names it fully as
            // QuateVex.cun.FRuKu.
            FRuKu frm = new FRuKu();
            frm.ShowDialog();
        }
        #endregion


        #region 赠送入库单
        private void 赠送入库单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The gifted inbound entry is the only stock menu item with no shortcut key.
            FZengSongRuKu frm = new FZengSongRuKu();
            frm.ShowDialog();
        }
        #endregion

        #region 出库单
        private void 出库单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ctrl+C; button11_Click and toolStripButton7_Click open the same outbound form.
            FChuKu frm = new FChuKu();
            frm.ShowDialog();
        }
        #endregion

        #region 调拨单
        private void 调拨单ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Ctrl+Shift+D; button10_Click opens the same transfer form from navigation button 10.
            FDiaoBo frm = new FDiaoBo();
            frm.ShowDialog();
        }
        #endregion

        #region 应收款
        private void 应收款ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The accounts menu assigns Ctrl+D0 through Ctrl+D8 in menu order; receivables is
            // Ctrl+D5.
            FormYingShouKuan frm = new FormYingShouKuan();
            frm.ShowDialog();
        }
        #endregion

        #region 应付款
        private void 应付款ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Payables, Ctrl+D2.
            FormYingFuKuan frm = new FormYingFuKuan();
            frm.ShowDialog();
        }
        #endregion

        #region 付款单
        private void 付款单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Payment documents, Ctrl+D1; the report menu's payment entry opens a separate query
            // form instead.
            FormFuKuan frm = new FormFuKuan();
            frm.ShowDialog();
        }
        #endregion

        #region 预付款
        private void 预付款ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Prepayments, Ctrl+D0.
            FormYuFuKuan frm = new FormYuFuKuan();
            frm.ShowDialog();
        }
        #endregion

        #region 预收款
        private void 预收款ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Advance receipts, Ctrl+D3.
            FormYuShouKuan frm = new FormYuShouKuan();
            frm.ShowDialog();
        }
        #endregion

        #region 收款单
        private void 收款单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Receipt documents, Ctrl+D4; the report menu's receipt entry opens FormShouKuanQuery
            // instead.
            FormShouKuan frm = new FormShouKuan();
            frm.ShowDialog();
        }
        #endregion

        #region 转账记录
        private void 转账记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Transfer records, Ctrl+D6.
            FZhuanZhang frm = new FZhuanZhang();
            frm.ShowDialog();
        }
        #endregion

        #region 其他开支
        private void 其他开支ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Other expenses, Ctrl+D7; navigation button 7 reaches the same form through
            // button7_Click.
            FormQiTaZhiChu frm = new FormQiTaZhiChu();
            frm.ShowDialog();
        }
        #endregion

        #region 其他收入
        private void 其他收入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Other income, Ctrl+D8; navigation button 8 reaches the same form through
            // button8_Click.
            FormQiTaShouRu frm = new FormQiTaShouRu();
            frm.ShowDialog();
        }
        #endregion

        #region 退出
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu exit (Alt+F4 shortcut) offers Yes, No and Cancel. Only Yes ends the run
            // through Application.Exit, which closes every open form, while No and Cancel both
            // leave the window as it was.
            DialogResult dialogresult = MessageBox.Show("确定要退出吗？","提示",MessageBoxButtons.YesNoCancel);
            if (dialogresult == DialogResult.Yes || dialogresult == DialogResult.OK)
            {
                Application.Exit();
            }
        }
        #endregion

        #region 会员管理
        private void 会员管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuateVex.q.FormVipQuery frm=new QuateVex.q.FormVipQuery();
            frm.ShowDialog();
        }
        #endregion

        #region 会员卡管理
        private void 会员卡管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuateVex.q.FormKaQuery frm = new QuateVex.q.FormKaQuery();
            frm.ShowDialog();
        }
        #endregion

        private void Form1_Load(object sender, EventArgs e)
        {
            // The designer's placeholder status text is replaced here with a greeting built from
            // Common.UserName, read after the login dialog has closed.
            this.toolStripStatusLabel1.Text = "欢迎您:" + QuateVex.common.Common.UserName+"!";
            this.LayoutMdi(MdiLayout.TileHorizontal);
            // The navigation page is wired before it is shown, then attached as an MDI child
            // maximized inside this window. Setting MdiParent works only because the designer
            // marks this form IsMdiContainer.
            FormStart frm = new FormStart();
            wireStart(frm);
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }


        #region 修改密码
        private void 修改密码ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Password change, Ctrl+U from the personal menu.
            FormUpdatePwd frm = new FormUpdatePwd();
            frm.ShowDialog();
        }
        #endregion

        private void 采购日报ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        private void 采购订货查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The query menu maps Shift+F1 to Shift+F6 onto purchase and sales document queries
            // and Shift+F8 to Shift+F11 onto stock movement queries. Shift+F7 is unused, and the
            // stock adjustment query has no shortcut. Each handler opens a new modal form from the
            // q namespace.
            QuateVex.q.FormCaiGouDingHuoQuery frm = new QuateVex.q.FormCaiGouDingHuoQuery();
            frm.ShowDialog();
        }

        private void 采购开单查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuateVex.q.FormCaiGouQuery frm = new QuateVex.q.FormCaiGouQuery();
            frm.ShowDialog();
        }

        private void 采购退货查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuateVex.q.FormCaiGouTuiHuoQuery frm = new QuateVex.q.FormCaiGouTuiHuoQuery();
            frm.ShowDialog();
        }

        private void 销售订货查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
             QuateVex.q.FormSaleDingHuoQuery frm = new QuateVex.q.FormSaleDingHuoQuery();
             frm.ShowDialog();
        }

        private void 销售开单查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuateVex.q.FormSaleQuery frm = new QuateVex.q.FormSaleQuery();
            frm.ShowDialog();
        }

        private void 销售退货查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
             QuateVex.q.FormSaleTuiHuoQuery frm = new QuateVex.q.FormSaleTuiHuoQuery();
             frm.ShowDialog();
        }

        private void 入库查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuateVex.q.FormRuKuQuery frm = new QuateVex.q.FormRuKuQuery();
            frm.ShowDialog();
        }

        private void 赠送入库查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuateVex.q.FormZengSongRuKuQuery frm = new QuateVex.q.FormZengSongRuKuQuery();
            frm.ShowDialog();
        }

        private void 出库查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
             QuateVex.q.FormChuKuQuery frm = new QuateVex.q.FormChuKuQuery();
             frm.ShowDialog();
        }

        private void 调拨查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuateVex.q.FormDiaoBoQuery frm = new QuateVex.q.FormDiaoBoQuery();
            frm.ShowDialog();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Process.Start hands the address to the shell to open, normally in the default
                // browser. Any exception is caught and dropped, so the main window stays unchanged
                // if nothing can open it.
                System.Diagnostics.Process.Start("http://www.lorlavex.com");
            }catch(Exception ex)
            {
                
            }
        }
        #region 库存
        private void 库存ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        #endregion 
        #region 采购订货单
        private void 采购订货单审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The review menu gives Ctrl+F1 through Ctrl+F10 in menu order: purchase order,
            // purchase, purchase return, outbound, transfer, inbound, sales order, sales, sales
            // return and gifted inbound. Each opens the ShenHe form for that document type.
            QuateVex.ShenHe.FormCaiGouDingHuoShenHe frm = new QuateVex.ShenHe.FormCaiGouDingHuoShenHe();
            frm.ShowDialog();
        }
        #endregion
        #region 采购单
        private void 采购单审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuateVex.ShenHe.FormCaiGouShenHe frm = new QuateVex.ShenHe.FormCaiGouShenHe();
            frm.ShowDialog();
        }
        #endregion
        #region 采购退货单
        private void 采购退货单审核ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            QuateVex.ShenHe.FormCaiGouTuiHuoShenHe frm = new QuateVex.ShenHe.FormCaiGouTuiHuoShenHe();
            frm.ShowDialog();
        }
        #endregion
        #region 出库单
        private void 出库单审核ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Inside namespace QuateVex, ShenHe.FormChuKuShenHe resolves to QuateVex.ShenHe, so
            // the two names on this line denote one type; the review handlers below rely on the
            // same lookup.
            QuateVex.ShenHe.FormChuKuShenHe frm = new ShenHe.FormChuKuShenHe();
            frm.ShowDialog();
        }
        #endregion
        #region 调拨单
        private void 调拨单审核ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            QuateVex.ShenHe.FormDiaoBoShenHe frm = new ShenHe.FormDiaoBoShenHe();
            frm.ShowDialog();
        }
        #endregion
        #region 入库单
        private void 入库单审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuateVex.ShenHe.FormRuKuShenHe frm = new ShenHe.FormRuKuShenHe();
            frm.ShowDialog();
        }
        #endregion
        #region 销售订货单
        private void 销售订货单审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuateVex.ShenHe.FormSaleDingHuoShenHe frm = new ShenHe.FormSaleDingHuoShenHe();
            frm.ShowDialog();
        }
        #endregion
        #region 销售单
        private void 销售单审核ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            QuateVex.ShenHe.FormSaleShenHe frm = new ShenHe.FormSaleShenHe();
            frm.ShowDialog();
        }
        #endregion
        #region 销售退货单
        private void 销售退货单审核ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            QuateVex.ShenHe.FormSaleTuiHuoShenHe frm = new ShenHe.FormSaleTuiHuoShenHe();
            frm.ShowDialog();
        }
        #endregion
        #region 赠送入库单
        private void 赠送入库单审核ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            QuateVex.ShenHe.FormZengSongRuKuShenHe frm = new ShenHe.FormZengSongRuKuShenHe();
            frm.ShowDialog();
        }
        #endregion

         #region 库存信息
        private void 库存信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stock information (Ctrl+K) and the report menu's stock query (Alt+D6) both open
            // report.FormKuCun.
            QuateVex.report.FormKuCun frm = new report.FormKuCun();
            frm.ShowDialog();
        }
        #endregion

        #region 库存调整
        private void 库存调整ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ctrl+Shift+T; button9_Click opens the same adjustment form from navigation button 9.
            QuateVex.cun.FormKuCunChange frm = new cun.FormKuCunChange();
            frm.ShowDialog();
        }

        private void 库存调整查询ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            QuateVex.q.FormKuCunChangeQuery frm = new q.FormKuCunChangeQuery();
            frm.ShowDialog();
        }
        #endregion


        private void 库存积压报表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Overstock report, Alt+D1; the report menu uses Alt+D0 to Alt+D8 but not in menu
            // order.
            QuateVex.report.FormKuCunJiYa frm = new QuateVex.report.FormKuCunJiYa();
            frm.ShowDialog();
        }

        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The help menu's single entry has no shortcut and opens FormAbout.
            FormAbout frm = new FormAbout();
            frm.ShowDialog();
        }

        private void 库存不足报表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
             // Low stock report, Alt+D2.
             QuateVex.report.FormKuCunBuZu frm = new QuateVex.report.FormKuCunBuZu();
             frm.ShowDialog();
        }

        private void 每单销售利润报表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Per-order profit report, Alt+D0.
            QuateVex.report.FormMeiDanLiRun frm = new QuateVex.report.FormMeiDanLiRun();
            frm.ShowDialog();
        }

        private void button3_Click(object sender, EventArgs e)
        {
             // The designer does not attach the button-named handlers from here to button7_Click
             // to any control. wireStart hooks them to navigation buttons 3 to 12, and each
             // repeats the menu handler for the same form.
             QuateVex.jin.FormCaiGouTuiHuo frm = new QuateVex.jin.FormCaiGouTuiHuo();
             frm.ShowDialog();
        }

        private void button6_Click(object sender, EventArgs e)
        {
             QuateVex.Sale.FormXiaoShouDingHuo frm = new QuateVex.Sale.FormXiaoShouDingHuo();
             frm.ShowDialog();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            QuateVex.Sale.FormSale frm = new QuateVex.Sale.FormSale();
            frm.ShowDialog();
        }

        private void button4_Click(object sender, EventArgs e)
        {
             QuateVex.Sale.FormXiaoShouTuiHuo frm = new QuateVex.Sale.FormXiaoShouTuiHuo();
             frm.ShowDialog();
        }

        private void button12_Click(object sender, EventArgs e)
        {
            FRuKu frm = new FRuKu();
            frm.ShowDialog();
        }

        private void button11_Click(object sender, EventArgs e)
        {
            FChuKu frm = new FChuKu();
            frm.ShowDialog();
        }

        private void button10_Click(object sender, EventArgs e)
        {
            FDiaoBo frm = new FDiaoBo();
            frm.ShowDialog();
        }

        private void button9_Click(object sender, EventArgs e)
        {
             QuateVex.cun.FormKuCunChange frm = new QuateVex.cun.FormKuCunChange();
             frm.ShowDialog();
        }

        private void button8_Click(object sender, EventArgs e)
        {
            FormQiTaShouRu frm = new FormQiTaShouRu();
            frm.ShowDialog();
        }

        private void button7_Click(object sender, EventArgs e)
        {
            FormQiTaZhiChu frm = new FormQiTaZhiChu();
            frm.ShowDialog();
        }
        #region 商品和服务类型
        private void 商品和服务类型ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Alt+F from base settings opens the item type query form rather than an edit form.
            QuateVex.q.FormItemTypeQuery frm = new QuateVex.q.FormItemTypeQuery();
            frm.ShowDialog();
        }
        #endregion

        #region 会员卡充值
        private void 会员卡充值ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Card top-up, Ctrl+Shift+D1; the membership menu continues Ctrl+Shift+D2 to D6 in
            // menu order.
            QuateVex.vip.FormChongZhi frm = new vip.FormChongZhi();
            frm.ShowDialog();
        }
        #endregion

        #region 修改卡密码
        private void 修改卡密码ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuateVex.vip.FormChangeKaPwd frm = new vip.FormChangeKaPwd();
            frm.ShowDialog();
        }
        #endregion

        #region 会员管理
        private void 会员管理ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // Bound to the membership menu entry (Ctrl+Shift+D3) through the _1 name the designer
            // uses.
            QuateVex.q.FormVipQuery frm=new QuateVex.q.FormVipQuery();
            frm.ShowDialog();
        }
        #endregion

        #region 会员卡管理
        private void 会员卡管理ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // Bound to the card management entry (Ctrl+Shift+D4) through the _1 name.
            QuateVex.q.FormKaQuery frm = new QuateVex.q.FormKaQuery();
            frm.ShowDialog();
        }
        #endregion

        #region 公司信息设置
        private void 公司信息设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Company information setup, Ctrl+F12.
            QuateVex.setup.FormAddInfo frm = new QuateVex.setup.FormAddInfo();
            frm.ShowDialog();
        }
        #endregion

        #region 库存查询
        private void 库存查询报表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same form as 库存信息ToolStripMenuItem_Click; only the menu path and the Alt+D6 shortcut
            // differ.
            QuateVex.report.FormKuCun frm = new report.FormKuCun();
            frm.ShowDialog();
        }
        #endregion

        #region 销售排行报表
        private void 销售排行报表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
             // Daily sales ranking, Alt+D5.
             QuateVex.report.FormMeiRiSalePaiHang frm = new QuateVex.report.FormMeiRiSalePaiHang();
             frm.ShowDialog();
        }
        #endregion

        #region 采购订货单
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            // Toolbar purchase order button; wireStart also attaches this handler to navigation
            // button 1.
            QuateVex.jin.FormCaiGouDingHuo frm = new QuateVex.jin.FormCaiGouDingHuo();
            frm.ShowDialog();
        }
        #endregion

        #region 采购单
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // Toolbar purchase button; wireStart also attaches it to navigation button 2.
            QuateVex.jin.FormCaiGou frm = new QuateVex.jin.FormCaiGou();
            frm.ShowDialog();
        }
        #endregion

        #region 销售订货单
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Toolbar sales order button, the toolbar-only twin of the Ctrl+S menu handler.
            QuateVex.Sale.FormXiaoShouDingHuo frm = new QuateVex.Sale.FormXiaoShouDingHuo();
            frm.ShowDialog();
        }
        #endregion

        #region 销售单
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Toolbar sales button, the twin of the Ctrl+A menu handler.
            QuateVex.Sale.FormSale frm = new QuateVex.Sale.FormSale();
            frm.ShowDialog();
        }
        #endregion

        #region 入库单
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            // Toolbar inbound button; it names the cun namespace explicitly, where the menu
            // handler relies on the using directive.
            QuateVex.cun.FRuKu frm = new QuateVex.cun.FRuKu();
            frm.ShowDialog();
        }
        #endregion

        #region 出库单
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            // Toolbar outbound button, the twin of the Ctrl+C menu handler.
            QuateVex.cun.FChuKu frm = new QuateVex.cun.FChuKu();
            frm.ShowDialog();
        }

        #endregion

        #region 判断该窗口是否已经被打开
        private bool HaveOpened(Form myMdi, string windowName)
        {
            // Returns true when no MDI child of myMdi has a Name equal to windowName, which lets
            // the caller open a new one. On the first match it brings that child to the front and
            // returns false. The comparison is case-sensitive ordinal equality. With no children
            // the loop never runs and the result is true.
            bool flag = true;
            for (int i = 0; i < myMdi.MdiChildren.Length; i++)
            {
                if (myMdi.MdiChildren[i].Name == windowName)
                {
                    myMdi.MdiChildren[i].BringToFront();
                    flag = false;
                    break;
                }
            }
            return flag;
        }

        #endregion
        #region 导航
        /// <summary>
        /// Hands the navigation page's buttons the handlers that open the document screens.
        /// </summary>
        private void wireStart(FormStart frm)
        {
            // Handlers attach per FormStart instance, so every new navigation page must pass
            // through here or its buttons do nothing. Running this twice on one instance would
            // attach each handler twice and open each dialog twice in a row. FormStart's buttons
            // must be reachable from this class for these lines to compile.
            frm.button1.Click += toolStripButton5_Click;
            frm.button2.Click += toolStripButton4_Click;
            frm.button3.Click += button3_Click;
            frm.button4.Click += button4_Click;
            frm.button5.Click += button5_Click;
            frm.button6.Click += button6_Click;
            frm.button7.Click += button7_Click;
            frm.button8.Click += button8_Click;
            frm.button9.Click += button9_Click;
            frm.button10.Click += button10_Click;
            frm.button11.Click += button11_Click;
            frm.button12.Click += button12_Click;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // A new page is built and wired before the check. If a child named FormStart is
            // already open, HaveOpened brings it forward and returns false, and the new instance
            // is never shown.
            FormStart frm = new FormStart();
            wireStart(frm);
            if (HaveOpened(this, "FormStart"))
            {
                frm.MdiParent = this;
                frm.Show();
            }
        }
        #endregion

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            try
            {
                // The toolbar home button opens the same address as the link label, with the same
                // exception handling.
                System.Diagnostics.Process.Start("http://www.lorlavex.com");
            }
            catch (Exception ex)
            {

            }
        }

        #region 付款单
        private void 付款单ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Payment query from the report menu, Alt+D7.
            QuateVex.q.FormFuKuanQuery frm = new QuateVex.q.FormFuKuanQuery();
            frm.ShowDialog();
        }
        #endregion

        #region 退出
        private void toolStripButton9_Click(object sender, EventArgs e)
        {     
            // The toolbar exit offers only Yes and No; Yes ends the run through Application.Exit,
            // and any other answer leaves the window open.
            DialogResult dialogresult = MessageBox.Show("确定要退出系统吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dialogresult == DialogResult.Yes || dialogresult == DialogResult.OK)
            {
                Application.Exit();
            }
        }
        #endregion

        #region 会员卡类型管理
        private void 会员卡类型管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Card type management, Ctrl+Shift+D5.
            QuateVex.vip.FormKaType frm=new QuateVex.vip.FormKaType();
            frm.ShowDialog();
        }
        #endregion

        #region 会员卡套餐设置
        private void 会员卡套餐设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Card package setup, Ctrl+Shift+D6.
            QuateVex.vip.FormKaSetup frm = new QuateVex.vip.FormKaSetup();
            frm.ShowDialog();
        }
        #endregion

        #region 收款单
        private void 收款单ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Receipt query from the report menu, Alt+D8.
            QuateVex.q.FormShouKuanQuery frm = new QuateVex.q.FormShouKuanQuery();
            frm.ShowDialog();
        }
        #endregion
    }

   
}
