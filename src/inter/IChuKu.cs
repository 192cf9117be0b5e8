/*
 * Declares a header-and-detail record pair. getBh and getBhChuKuDetail supply keys for the two
 * levels, and addChuKuDetail ties each line to its header through ChuKuRecBh. Headers are read
 * back as DataTables by date range, optionally narrowed by oper.
 */
using System;

namespace QuateVex.inter
{
    public interface IChuKu
    {
        string getBh();
        string getBhChuKuDetail();
        bool addChuKuRec(string bh, string ckType, string oper, DateTime cdate, string ckbh, DateTime zdate, string state, string shr, string des);
        bool addChuKuDetail(string bh, string ChuKuRecBh, string ItemBh, string ItemName, string CangWei, decimal Price, decimal num, string des);
        /// <summary>
        /// Rewrites only the state and shr values that addChuKuRec first set, selecting the header
        /// by bh.
        /// </summary>
        bool updateChuKuState(string bh, string state, string shr);
        System.Data.DataTable getChuKuRecByDate(DateTime bd, DateTime ed);
        System.Data.DataTable getChuKuDetailByChuKuBh(string ChuKuBh);
        System.Data.DataTable getChuKuByDateOper(DateTime bd, DateTime ed,string oper);
        System.Data.DataTable getChuKuByDateOper2(DateTime bd, DateTime ed, string oper);
    }
}
