/*
 * Declares a header-and-detail record pair. getNewBh and getNewBhShouKuanDetail supply keys, and
 * addShouKuanDetail links each line to its header through ShouKuanBh while recording DjType, DjBh
 * and DjDate. Headers are read by date range, optionally with danwei or oper.
 */
using System;

namespace QuateVex.inter
{
    public interface IShouKuanRec
    {
        string getNewBh();
        string getNewBhShouKuanDetail();
        bool addShouKuanRec(string bh,DateTime zdate, string oper,  string jbr,  string ztype, string danwei, string bz, string bank, string acc, decimal je, decimal mf, string FpType, string FpHao, string JsType, string JsAcc, string ZpHao, string PzHao, string ysdh, string state, string shr, string des);
        bool addShouKuanDetail(string bh, string ShouKuanBh, string DjType, string DjBh,DateTime DjDate, decimal DjJe, decimal ys, decimal ss, decimal ms, string des);
        /// <summary>
        /// Takes bh first, then the new state and shr, matching the order used by the sibling state
        /// updates.
        /// </summary>
        bool updateShouKuanState(string bh , string state,string shr);
        System.Data.DataTable getShouKuanRecByDate(DateTime bd, DateTime ed);
        System.Data.DataTable getShouKuanDetailByShouKuanBh(string ShouKuanBh);
        System.Data.DataTable getShouKuanRecByDateDanWei(DateTime bd, DateTime ed, string danwei);
        System.Data.DataTable getShouKuanRecByDateOper(DateTime bd, DateTime ed, string oper);
    }
}
