/*
 * Declares records keyed by bh. It offers a key generator, an insert, a full update with the key
 * moved last, a state-and-shr update, and reads by danwei or by date range.
 */
using System;

namespace QuateVex.inter
{
    public interface IYuShouKuan
    {
        string getNewBh();
        bool addYuShouKuan(string bh, DateTime zdate, string oper, string danwei, string ztype, string bank, string acc,
decimal wye, decimal yye,  decimal ye, string FpType, string FpHao, string JsType, string JsAcc, string ZpHao, string PzHao, string state, string shr, string Des);
        bool updateYuShouKuanByBh(DateTime zdate, string oper, string danwei, string ztype, string bank, string acc,
decimal wye, decimal yye,  decimal ye, string FpType, string FpHao, string JsType, string JsAcc, string ZpHao, string PzHao, string state, string shr, string Des,string bh);
        /// <summary>
        /// Takes bh first, unlike updateYuShouKuanByBh, which takes it last; both are strings, so
        /// mixing the orders compiles.
        /// </summary>
        bool updateYuShouKuanState(string bh, string state, string shr);
        System.Data.DataTable getYuShouKuanByDanWei(string dw);
        System.Data.DataTable getYuShouKuanByDate(DateTime bd, DateTime ed);
    }
}
