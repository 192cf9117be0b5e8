/*
 * Keeps YuFuKuan records through one BaseDal, taking all SQL from CommonYuFuKuan. A record is
 * added, rewritten by bh, or moved to a new state along with shr. Reads go by danwei or by date
 * range. Argument order follows the shared SQL, so bh comes first for the insert and last for the
 * other writes.
 */
using System;
using System.Data;
using QuateVex.common;
using QuateVex.inter;

namespace QuateVex.AccessDal
{
    public class YuFuKuanAccDal : IYuFuKuan
    {
        private readonly BaseDal dal = new BaseDal();

        public string getNewBh()
        {
            // Two-argument getNewBh, using the shared key query.
            return dal.getNewBh(CommonYuFuKuan.sql_getNewBh, "YuFuKuan");
        }

        public bool addYuFuKuan(string bh, DateTime zdate, string oper, string danwei, string ztype, string bank, string acc,
        decimal wye, decimal yye, decimal byf, string FpType, string FpHao, string JsType, string JsAcc, string ZpHao, string PzHao, string state, string shr, string des)
        {
            // wye, yye and byf go as three decimals, in that order.
            return dal.execute(CommonYuFuKuan.sql_addYuFuKuan, bh, zdate, oper, danwei, ztype, bank, acc, wye, yye, byf, FpType, FpHao, JsType, JsAcc, ZpHao, PzHao, state, shr, des);
        }

        public bool updateYuFuKuanByBh(DateTime zdate, string oper, string danwei, string ztype, string bank, string acc,
        decimal wye, decimal yye, decimal byf, string FpType, string FpHao, string JsType, string JsAcc, string ZpHao, string PzHao, string state, string shr, string des, string bh)
        {
            // Rewrites every field, so pass current values for fields that are not changing.
            return dal.execute(CommonYuFuKuan.sql_updateYuFuKuanByBh, zdate, oper, danwei, ztype, bank, acc, wye, yye, byf, FpType, FpHao, JsType, JsAcc, ZpHao, PzHao, state, shr, des, bh);
        }

        public bool updateYuFuKuanState(string bh, string state, string shr)
        {
            // state, shr, then bh, not in the order of the method's parameters.
            return dal.execute(CommonYuFuKuan.sql_updateYuFuKuanState, state, shr, bh);
        }

        public DataTable getYuFuKuanByDanWei(string dw)
        {
            // dw is the only argument; how it is matched depends on the shared SQL.
            return dal.getDataTable(CommonYuFuKuan.sql_getYuFuKuanByDanWei, dw);
        }

        public DataTable getYuFuKuanByDate(DateTime bd, DateTime ed)
        {
            return dal.getDataTable(CommonYuFuKuan.sql_getYuFuKuanByDate, bd, ed);
        }
    }
}
