using System.Data;
using System.Windows.Forms;
using QuateVex.inter;
using QuateVex.AccessDal;

namespace QuateVex.cun
{
    // What the stock entry screens share on top of FormDocEntry: a warehouse list and an editable 仓位 column on the lines.
    public class FormCunEntry : QuateVex.Class.FormDocEntry
    {
        protected ComboBox addWarehouse(string label)
        {
            ICangKu ick = new CangKuAccDal();
            return addCombo(label, ick.getCkByName(""), "name", "bh");
        }

        protected void addLocation()
        {
            lines.Columns.Add("CangWei");
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.Name = c.DataPropertyName = "CangWei";
            c.HeaderText = "仓位";
            dataGridView1.Columns.Insert(3, c);
            dataGridView1.ReadOnly = false;
            foreach (DataGridViewColumn col in dataGridView1.Columns)
                col.ReadOnly = col != c;
        }
    }
}
