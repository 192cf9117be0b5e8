/*
 * Declares a single-level record keyed by bh. getNewBh supplies the key and addQiTaShouRu inserts.
 * Two updates rewrite either just state and shr or every field, and getQiTaShouRuByDate reads rows
 * in a range.
 */
using System;

namespace QuateVex.inter
{
    public interface IQiTaShouRu
    {
        string getNewBh();
        bool addQiTaShouRu(string bh, DateTime zdate, string oper, string danwei, string ztype, string bank, string acc, decimal je, string xm, string FpType,string FpHao,string JsType, string JsAcc, string ZpHao, string PzHao,string Wb, string state, string shr, string des);
        bool updateQiTaShouRuState(string bh, string state,string shr);
        /// <summary>
        /// Same parameter order as the insert, except that bh is moved to the end.
        /// </summary>
        bool updateQiTaShouRuByBh(DateTime zdate, string oper, string danwei, string ztype, string bank, string acc, decimal je, string xm,string FpType, string FpHao, string JsType, string JsAcc, string ZpHao, string PzHao,string Wb, string state, string shr, string des,string bh);
        System.Data.DataTable getQiTaShouRuByDate(DateTime bd, DateTime ed);
    }
}
