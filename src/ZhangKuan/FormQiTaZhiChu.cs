/*
 * Form for other expenses. save either adds an unapproved record or, when one is loaded, updates
 * it. approve marks a record approved. query uses only the date range.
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
    public class FormQiTaZhiChu : FormZhangKuan
    {
        private IQiTaKaiZhi dal = new QiTaKaiZhiAccDal();
        private TextBox textDw;
        private TextBox textXm;
        private ComboBox comboAcc;
        private TextBox textJe;
        private TextBox textDes;

        public FormQiTaZhiChu()
        {
            InitializeComponent();
        }

        protected override DataTable query(DateTime start, DateTime end, string text)
        {
            return dal.getQiTaKaiZhiByDate(start, end);
        }

        protected override bool? save()
        {
            decimal je;
            if (!need(textDw.Text, "单位") || !number(textJe.Text, "金额", out je))
                return null;
            // No loaded record (empty bh) means a fresh number and an unapproved record; the zero
            // before je is written the same way on add and update.
            if (bh == "")
                return dal.addQiTaKaiZhi(dal.getNewBh(), dateZ.Value, Common.UserName, textDw.Text, "", account(comboAcc, "Bank"), account(comboAcc, "Acc"),
                    0, je, textXm.Text, fpType.Text, fpHao.Text, jsType.Text, jsAcc.Text, zpHao.Text, pzHao.Text, "", "未审核", "", textDes.Text);
            // State and approver are copied from the loaded row, so saving an edit does not undo
            // an earlier approval.
            return dal.updateQiTaKaiZhiByBh(dateZ.Value, Common.UserName, textDw.Text, "", account(comboAcc, "Bank"), account(comboAcc, "Acc"),
                0, je, textXm.Text, fpType.Text, fpHao.Text, jsType.Text, jsAcc.Text, zpHao.Text, pzHao.Text, "", current["state"].ToString(), current["shr"].ToString(), textDes.Text, bh);
        }

        protected override bool approve(string bh)
        {
            return dal.updateQiTaKaiZhiState(bh, "已审核", Common.UserName);
        }

        /// <summary>
        /// The second argument of each add call names the grid column the field mirrors, matching
        /// canChange being set and save having an update branch.
        /// </summary>
        private void InitializeComponent()
        {
            this.textDw = addText("单位：", "danwei");
            this.textXm = addText("项目：", "xm");
            this.comboAcc = addAccount("账户：", "acc");
            this.textJe = addText("金额：", "je");
            addBill();
            this.textDes = addText("备注：", "des");
            Tool.addColumns(dataGridView1, "danwei", "单位", "xm", "项目", "je", "金额", "bank", "银行", "acc", "账号", "FpType", "发票类型", "FpHao", "发票号",
                "JsType", "结算方式", "zdate", "日期", "oper", "操作员", "state", "状态", "shr", "审核人", "des", "备注");
            filter(true, null);
            this.canChange = true;
            this.button4.Enabled = true;
            this.Name = "FormQiTaZhiChu";
            this.Text = "其他开支";
        }
    }
}
