/*
 * Cash account archive: lists every account through IAccount and adds, updates or deletes one from
 * five fields, with 余额 checked as a number.
 */
using System.Data;
using QuateVex.inter;
using QuateVex.AccessDal;

namespace con
{
    public class FormAccount : FormArchive
    {
        private IAccount ia = new AccountAccDal();

        public FormAccount()
        {
            InitializeComponent();
        }

        protected override DataTable Find(string criterion, string text)
        {
            // Ignores both search values and returns all accounts.
            return ia.getAccount();
        }

        protected override bool Create()
        {
            // getBh signals failure with "return_error", and then nothing is added.
            string bh = ia.getBh();
            return bh != "return_error" && ia.addAccount(bh, V("Name"), V("Bank"), V("Acc"), N("je"), V("des"));
        }

        protected override bool Change(string bh)
        {
            return ia.updateAccount(V("Name"), V("Bank"), V("Acc"), N("je"), V("des"), bh);
        }

        protected override bool Delete(string bh)
        {
            return ia.deleteAccount(bh);
        }

        private void InitializeComponent()
        {
            this.Name = "FormAccount";
            this.Text = "现金账户档案";
            this.comboBox1.Visible = false;
            this.textBox1.Visible = false;
            this.button1.Text = "刷新";
            AddColumn("bh", "编号");
            AddColumn("Name", "账户名称", 140);
            AddColumn("Bank", "开户银行", 140);
            AddColumn("Acc", "账号", 160);
            AddColumn("je", "余额");
            AddColumn("des", "备注", 140);
            AddText("Name", "账户名称");
            AddText("Bank", "开户银行");
            AddText("Acc", "账号");
            AddNum("je", "余额");
            AddText("des", "备注");
        }
    }
}
