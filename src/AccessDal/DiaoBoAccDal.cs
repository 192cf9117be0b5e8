/*
 * Records transfer documents and their lines, with every call forwarded to a CommonDiaoBoRec text
 * through BaseDal, which binds the values in placeholder order. The search methods pair a date
 * range with one text filter. Those ending in 2 use the texts whose names also end in 2.
 */
using System;
using System.Data;
using QuateVex.inter;
using QuateVex.common;

namespace QuateVex.AccessDal
{
    /// <summary>
    /// Data access for transfers (DiaoBoRec) and their lines (DiaoBoDetail), on CommonDiaoBoRec's SQL.
    /// </summary>
    public class DiaoBoAccDal : IDiaoBo
    {
        private readonly BaseDal dal = new BaseDal();

        public string getNewBh()
        {
            // Takes the number after the '-' of the value sql_getNewBh returns, plus one, under
            // the prefix DiaoBoRec. Lines use their own sequence from sql_getNewBhDiaoBoDetail.
            return dal.getNewBh(CommonDiaoBoRec.sql_getNewBh, "DiaoBoRec");
        }

        public string getBhDiaoBoDetail()
        {
            return dal.getNewBh(CommonDiaoBoRec.sql_getNewBhDiaoBoDetail, "DiaoBoDetail");
        }

        public bool addDiaoBoRec(string bh, DateTime zdate, string oper, string ywy, string sqr, string cck, string rck, string state, string shr, string des)
        {
            return dal.execute(CommonDiaoBoRec.sql_addDiaoBoRec, bh, zdate, oper, ywy, sqr, cck, rck, state, shr, des);
        }

        public bool addDiaoBoDetail(string bh, string DiaoBoBh, string ItemBh, string ItemName, string gg, string unit, decimal price, decimal num, string cx, string des)
        {
            // price is passed before num, unlike the purchase lines, and this order must match
            // sql_addDiaoBoDetail.
            return dal.execute(CommonDiaoBoRec.sql_addDiaoBoDetail, bh, DiaoBoBh, ItemBh, ItemName, gg, unit, price, num, cx, des);
        }

        public bool updateDiaoBoState(string bh, string state, string shr)
        {
            // bh arrives first but is bound last, after state and shr, to follow the statement's
            // placeholders.
            return dal.execute(CommonDiaoBoRec.sql_updateDiaoBoState, state, shr, bh);
        }

        public DataTable getDiaoBoRecByDate(DateTime bd, DateTime ed)
        {
            // bd and ed are bound as dates exactly as given, with no widening to whole days.
            return dal.getDataTable(CommonDiaoBoRec.sql_getDiaoBoRecByDate, bd, ed);
        }

        public DataTable getDiaoBoDetailByBh(string DiaoBoBh)
        {
            // Lines are found through the transfer's number, DiaoBoBh.
            return dal.getDataTable(CommonDiaoBoRec.sql_getDiaoBoDetailByBh, DiaoBoBh);
        }

        public DataTable getDiaoBoByDateSqr(DateTime bd, DateTime ed, string sqr)
        {
            return dal.getDataTable(CommonDiaoBoRec.sql_getDiaoBoByDateSqr, bd, ed, sqr);
        }

        public DataTable getDiaoBoByDateOper(DateTime bd, DateTime ed, string oper)
        {
            return dal.getDataTable(CommonDiaoBoRec.sql_getDiaoBoByDateOper, bd, ed, oper);
        }

        public DataTable getDiaoBoByDateYwy(DateTime bd, DateTime ed, string ywy)
        {
            return dal.getDataTable(CommonDiaoBoRec.sql_getDiaoBoByDateYwy, bd, ed, ywy);
        }

        public DataTable getDiaoBoByDateSqr2(DateTime bd, DateTime ed, string sqr)
        {
            return dal.getDataTable(CommonDiaoBoRec.sql_getDiaoBoByDateSqr2, bd, ed, sqr);
        }

        public DataTable getDiaoBoByDateOper2(DateTime bd, DateTime ed, string oper)
        {
            return dal.getDataTable(CommonDiaoBoRec.sql_getDiaoBoByDateOper2, bd, ed, oper);
        }

        public DataTable getDiaoBoByDateYwy2(DateTime bd, DateTime ed, string ywy)
        {
            return dal.getDataTable(CommonDiaoBoRec.sql_getDiaoBoByDateYwy2, bd, ed, ywy);
        }
    }
}
