/*
 * Declares a single-level record keyed by bh. It offers a key generator, an insert, a
 * state-and-shr update, a full update and a date-range query.
 */
using System;

namespace QuateVex.inter
{
    public interface IQiTaKaiZhi
    {
        string getNewBh();
        bool addQiTaKaiZhi(string bh, DateTime zdate, string oper, string danwei, string ztype, string bank, string acc, decimal wy, decimal je,string xm, string FpType, string FpHao, string JsType, string JsAcc, string ZpHao, string PzHao,string wb, string state, string shr, string des);
        bool updateQiTaKaiZhiState(string bh, string state, string shr);
        /// <summary>
        /// Mirrors addQiTaKaiZhi, with bh moved from first to last place; the remaining parameters
        /// keep their order.
        /// </summary>
        bool updateQiTaKaiZhiByBh(DateTime zdate, string oper, string danwei, string ztype, string bank, string acc, decimal wy, decimal je,string xm, string FpType, string FpHao, string JsType, string JsAcc, string ZpHao, string PzHao,string wb, string state, string shr, string des, string bh);
        System.Data.DataTable getQiTaKaiZhiByDate(DateTime bd, DateTime ed);
    }
}
