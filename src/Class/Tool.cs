using System.Windows.Forms;

namespace QuateVex.Class
{
    public class Tool
    {
        /// <summary>
        /// Text columns from pairs of DataPropertyName and header; an empty header hides the column.
        /// </summary>
        public static void addColumns(DataGridView grid, params string[] pairs)
        {
            for (int i = 0; i + 1 < pairs.Length; i += 2)
            {
                DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
                c.Name = c.DataPropertyName = pairs[i];
                c.HeaderText = pairs[i + 1];
                c.Visible = pairs[i + 1] != "";
                grid.Columns.Add(c);
            }
        }

        public static decimal MyConvertDecimal(string s)
        {
            decimal d;
            return decimal.TryParse(s, out d) ? d : 0;
        }
    }
}
