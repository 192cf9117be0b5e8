/*
 * Contract for insurance-company records keyed by bh, searchable by bh or by Corp.
 */
using System.Data;

namespace QuateVex.inter
{
    /// <summary>
    /// Insurance companies (table BaoXianRec).
    /// </summary>
    public interface IBaoXian
    {
        string getBh();
        bool addBaoXianRec(string bh, string Corp, string CorpTel, string Lxr, string Tel, string Bank, string Acc, string Addr, string PostCode, string Des);
        /// <summary>
        /// Unlike the add, Des comes before PostCode here, so callers must pass them in this order.
        /// </summary>
        bool updateBaoXianRec(string Corp, string CorpTel, string Lxr, string Tel, string Bank, string Acc, string Addr, string Des, string PostCode, string bh);
        bool deleteBaoXianRec(string bh);
        DataTable getBaoXianRecByBh(string bh);
        DataTable getBaoXianRecByCorp(string Corp);
    }
}
