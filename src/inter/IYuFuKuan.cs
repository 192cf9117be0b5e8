/*
 * Declares records keyed by bh. It offers a key generator, an insert, a full update with the key
 * moved last, a state-and-shr update, and reads by danwei or by date range.
 */
using System;

namespace QuateVex.inter
{
    public interface IYuFuKuan
    {
        string getNewBh();
        bool addYuFuKuan(string bh, DateTime zdate, string oper,string danwei,string ztype, string bank, string acc, 
        decimal wye, decimal yye, decimal byf, string FpType, string FpHao, string JsType, string JsAcc, string ZpHao, string PzHao,string state,string shr, string des);
        bool updateYuFuKuanByBh(DateTime zdate, string oper, string danwei, string ztype, string bank, string acc,
        decimal wye, decimal yye, decimal byf, string FpType, string FpHao, string JsType, string JsAcc, string ZpHao, string PzHao, string state, string shr, string des,string bh);
        /// <summary>
        /// Takes bh first, unlike updateYuFuKuanByBh, which takes it last; both are strings, so
        /// mixing the orders compiles.
        /// </summary>
        bool updateYuFuKuanState(string bh, string state, string shr);
        System.Data.DataTable getYuFuKuanByDanWei(string dw);
        System.Data.DataTable getYuFuKuanByDate(DateTime bd, DateTime ed);
    }
}
