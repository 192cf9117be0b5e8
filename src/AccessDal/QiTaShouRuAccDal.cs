/*
 * Passes QiTaShouRu records to and from a BaseDal, with every SQL text taken from
 * CommonQiTaShouRu. It has the same shape as QiTaKaiZhiAccDal but carries a single amount, je, and
 * no wy. Values follow the placeholder order, so bh leads the insert and trails the by-bh update.
 */
using System;
using System.Data;
using QuateVex.common;
using QuateVex.inter;

namespace QuateVex.AccessDal
{
    public class QiTaShouRuAccDal : IQiTaShouRu
    {
        private readonly BaseDal dal = new BaseDal();

        public string getNewBh()
        {
            // Two-argument getNewBh: the shared key query plus the table name.
            return dal.getNewBh(CommonQiTaShouRu.sql_getNewBh, "QiTaShouRu");
        }

        public bool addQiTaShouRu(string bh, DateTime zdate, string oper, string danwei, string ztype, string bank, string acc, decimal je, string xm, string FpType, string FpHao, string JsType, string JsAcc, string ZpHao, string PzHao, string Wb, string state, string shr, string des)
        {
            // je is the only decimal; all other values are strings or the zdate DateTime.
            return dal.execute(CommonQiTaShouRu.sql_addQiTaShouRu, bh, zdate, oper, danwei, ztype, bank, acc, je, xm, FpType, FpHao, JsType, JsAcc, ZpHao, PzHao, Wb, state, shr, des);
        }

        public bool updateQiTaShouRuState(string bh, string state, string shr)
        {
            // state, shr, then bh, to match the shared update rather than the parameter list.
            return dal.execute(CommonQiTaShouRu.sql_updateQiTaShouRuState, state, shr, bh);
        }

        public bool updateQiTaShouRuByBh(DateTime zdate, string oper, string danwei, string ztype, string bank, string acc, decimal je, string xm, string FpType, string FpHao, string JsType, string JsAcc, string ZpHao, string PzHao, string Wb, string state, string shr, string des, string bh)
        {
            // Overwrites every field of the bh record; pass current values for fields that stay
            // the same.
            return dal.execute(CommonQiTaShouRu.sql_updateQiTaShouRuByBh, zdate, oper, danwei, ztype, bank, acc, je, xm, FpType, FpHao, JsType, JsAcc, ZpHao, PzHao, Wb, state, shr, des, bh);
        }

        public DataTable getQiTaShouRuByDate(DateTime bd, DateTime ed)
        {
            return dal.getDataTable(CommonQiTaShouRu.sql_getQiTaShouRuByDate, bd, ed);
        }
    }
}
