/*
 * Declares a header-and-detail record pair. getNewBh and getNewBhFuKuanDetail supply keys, and
 * addFuKuanDetail links each line to its header through FkBh. Headers are read by date range,
 * optionally narrowed by dw or oper.
 */
using System;

namespace QuateVex.inter
{
    public interface IFuKuanRec
    {
        string getNewBh();
        string getNewBhFuKuanDetail();
        bool addFuKuanRec(string bh, DateTime zdate, string oper, string ztype, string danwei, string bank, string acc, decimal yf, decimal yc, decimal mf, string FpType, string FpHao, string JsType, string JsAcc, string ZpHao, string PzHao, string state, string shr, string des);
        bool addFuKuanDetail(string bh, string FkBh, string dtype, string dbh, DateTime ddate, decimal DjJe, decimal yf, decimal sf, decimal mf, string des);
        bool updateFuKuanState(string bh, string state, string shr);
        /// <summary>
        /// Delete is offered for headers only; the interface declares no operation that removes
        /// detail lines.
        /// </summary>
        bool deleteFuKuanRecByBh(string bh);
        System.Data.DataTable getFuKuanRecByDate(DateTime bd, DateTime ed);
        System.Data.DataTable getFuKuanRecByDateDanWei(DateTime bd, DateTime ed,string dw);
        System.Data.DataTable getFuKuanRecByDateOper(DateTime bd, DateTime ed, string oper);
        System.Data.DataTable getFuKuanDetailByFuKuanBh(string FuKuanBh);
    }
}
