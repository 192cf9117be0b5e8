/*
 * Passes QiTaKaiZhi records to and from a BaseDal, taking all SQL text from CommonQiTaKaiZhi. Each
 * method is one call with its values in the order of that SQL's placeholders. That is why bh comes
 * first for the insert but last for the by-bh update.
 */
using System;
using System.Data;
using QuateVex.common;
using QuateVex.inter;

namespace QuateVex.AccessDal
{
    public class QiTaKaiZhiAccDal : IQiTaKaiZhi
    {
        private readonly BaseDal dal = new BaseDal();

        public string getNewBh()
        {
            // Uses the two-argument getNewBh, handing over CommonQiTaKaiZhi's key query along with
            // the table name.
            return dal.getNewBh(CommonQiTaKaiZhi.sql_getNewBh, "QiTaKaiZhi");
        }

        public bool addQiTaKaiZhi(string bh, DateTime zdate, string oper, string danwei, string ztype, string bank, string acc, decimal wy, decimal je, string xm, string FpType, string FpHao, string JsType, string JsAcc, string ZpHao, string PzHao, string wb, string state, string shr, string des)
        {
            // wy and je are both passed as decimals, in that order, between acc and xm.
            return dal.execute(CommonQiTaKaiZhi.sql_addQiTaKaiZhi, bh, zdate, oper, danwei, ztype, bank, acc, wy, je, xm, FpType, FpHao, JsType, JsAcc, ZpHao, PzHao, wb, state, shr, des);
        }

        public bool updateQiTaKaiZhiState(string bh, string state, string shr)
        {
            // The arguments go state, shr, bh, not in the order of the method's parameters.
            return dal.execute(CommonQiTaKaiZhi.sql_updateQiTaKaiZhiState, state, shr, bh);
        }

        public bool updateQiTaKaiZhiByBh(DateTime zdate, string oper, string danwei, string ztype, string bank, string acc, decimal wy, decimal je, string xm, string FpType, string FpHao, string JsType, string JsAcc, string ZpHao, string PzHao, string wb, string state, string shr, string des, string bh)
        {
            // Rewrites every field of the bh record, so fields that are not changing must be
            // passed back with their current values.
            return dal.execute(CommonQiTaKaiZhi.sql_updateQiTaKaiZhiByBh, zdate, oper, danwei, ztype, bank, acc, wy, je, xm, FpType, FpHao, JsType, JsAcc, ZpHao, PzHao, wb, state, shr, des, bh);
        }

        public DataTable getQiTaKaiZhiByDate(DateTime bd, DateTime ed)
        {
            // Both dates go to the shared query as given; what range they cover depends on that
            // SQL.
            return dal.getDataTable(CommonQiTaKaiZhi.sql_getQiTaKaiZhiByDate, bd, ed);
        }
    }
}
