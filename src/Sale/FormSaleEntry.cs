/*
 * Gives sales forms a customer pair; subclasses call addCustomer first, so it takes the first two
 * header slots.
 */
using System;
using System.Data;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;
using QuateVex.Class;

namespace QuateVex.Sale
{
    // Sales entry layout: FormDocEntry plus a customer picked by part of its name (textCus filters comboCus).
    public class FormSaleEntry : FormDocEntry
    {
        protected TextBox textCus;
        protected ComboBox comboCus;

        protected void addCustomer()
        {
            textCus = addText("客户名称：");
            comboCus = addCombo("客户：", null, "Name", "bh");
            textCus.TextChanged += new EventHandler(this.textCus_TextChanged);
            // Fills comboCus once before any typing, querying with the empty name.
            textCus_TextChanged(null, null);
        }

        protected void textCus_TextChanged(object sender, EventArgs e)
        {
            ICustomer cus = new CustomerAccDal();
            DataTable dt = cus.getCustomerByName(textCus.Text);
            // A null result keeps the previous list.
            if (dt != null)
                comboCus.DataSource = dt;
        }
    }
}
