using System.Data;

namespace QuateVex.inter
{
    /// <summary>
    /// Contract for warehouse records, keyed by bh.
    /// </summary>
    public interface ICangKu
    {
        string getBh();
        bool addCk(string bh, string name, string addr, string fzr, string tel, string fax, string des);
        /// <summary>
        /// At most ten warehouses whose name contains the text; "" lists the first ten.
        /// </summary>
        DataTable getCkByName(string name);
        DataTable getCkByAddr(string addr);
        DataTable getCkByFzr(string fzr);
        bool updateCk(string name, string addr, string fzr, string tel, string fax, string des, string bh);
        bool delCk(string bh);
        /// <summary>
        /// The bh of the warehouse with exactly this name; "" when none.
        /// </summary>
        string getBhByName(string name);
    }
}
