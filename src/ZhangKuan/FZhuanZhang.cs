/*
 * Form for transfers between two accounts. query lists transfers by date or by receiving account.
 * save validates the input and adds one unapproved transfer. approve and delete act on a transfer
 * number.
 */
using System;
using System.Data;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.common;
using QuateVex.Class;

namespace QuateVex.ZhangKuan
{
    public class FZhuanZhang : FormZhangKuan
    {
        private IZhuanZhang dal = new ZhuanZhangAccDal();
        private ComboBox comboFrom;
        private ComboBox comboTo;
        private TextBox textJe;
        private TextBox textType;
        private TextBox textJs;
        private TextBox textZp;
        private TextBox textPz;
        private TextBox textDes;

        public FZhuanZhang()
        {
            InitializeComponent();
        }

        protected override DataTable query(DateTime start, DateTime end, string text)
        {
            // An empty filter text searches the date range; any other text is looked up as a
            // receiving account, and then the dates are ignored.
            return text == "" ? dal.getZhuanZhangByDate(start, end) : dal.getZhuanZhangBySacc(text);
        }

        protected override bool? save()
        {
            decimal je;
            if (!need(comboFrom.Text, "转出账户") || !need(comboTo.Text, "转入账户") || !number(textJe.Text, "金额", out je))
                return null;
            // This compares list positions. When neither combo has a selected item both are -1, so
            // such a pair is rejected as well.
            if (comboFrom.SelectedIndex == comboTo.SelectedIndex)
            {
                MessageBox.Show("转出账户和转入账户不能相同！", "提示");
                return null;
            }
            // A new transfer is stored unapproved with an empty approver. A null result above
            // means a check failed, while false here is the data layer's answer.
            return dal.addZhuanZhang(dal.getNewBh(), dateZ.Value, Common.UserName, textType.Text, textJs.Text, account(comboFrom, "Bank"), account(comboFrom, "Acc"),
                account(comboTo, "Bank"), account(comboTo, "Acc"), je, textZp.Text, textPz.Text, "未审核", "", textDes.Text);
        }

        protected override bool approve(string bh)
        {
            return dal.updateZhuanZhangState(bh, "已审核", Common.UserName);
        }

        protected override bool delete(string bh)
        {
            return dal.deleteZhuanZhang(bh);
        }

        /// <summary>
        /// Both button4 and button5 are enabled here, as in the other forms that override both
        /// approve and delete.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboFrom = addAccount("转出账户：", null);
            this.comboTo = addAccount("转入账户：", null);
            this.textJe = addText("金额：", null);
            this.textType = addText("转账类型：", null);
            this.textJs = addText("结算方式：", null);
            this.textZp = addText("支票号：", null);
            this.textPz = addText("凭证号：", null);
            this.textDes = addText("备注：", null);
            Tool.addColumns(dataGridView1, "fbank", "转出银行", "facc", "转出账号", "sbank", "转入银行", "sacc", "转入账号", "je", "金额", "dtype", "转账类型",
                "jstype", "结算方式", "zdate", "日期", "oper", "操作员", "state", "状态", "shr", "审核人", "des", "备注");
            filter(true, "转入账号：");
            this.button4.Enabled = true;
            this.button5.Enabled = true;
            this.Name = "FZhuanZhang";
            this.Text = "转账记录";
        }
    }
}
