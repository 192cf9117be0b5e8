/*
 * Keeps BaoXianRec rows on the SQL texts of CommonBaoXianRec. Each method passes its arguments
 * straight through BaseDal in the order of that text's placeholders, so the argument order here
 * has to match those texts.
 */
using System;
using System.Data;
using QuateVex.common;
using QuateVex.inter;

namespace QuateVex.AccessDal
{
    public class BaoXianAccDal : IBaoXian
    {
        private readonly BaseDal dal = new BaseDal();

        public string getBh()
        {
            // The prefix BaoXianRec goes before the number after the '-' of the value sql_getNewBh
            // returns, plus one.
            return dal.getNewBh(CommonBaoXianRec.sql_getNewBh, "BaoXianRec");
        }

        public bool addBaoXianRec(string bh, string Corp, string CorpTel, string Lxr, string Tel, string Bank, string Acc, string Addr, string PostCode, string Des)
        {
            return dal.execute(CommonBaoXianRec.sql_addBaoXianRec, bh, Corp, CorpTel, Lxr, Tel, Bank, Acc, Addr, PostCode, Des);
        }

        public bool updateBaoXianRec(string Corp, string CorpTel, string Lxr, string Tel, string Bank, string Acc, string Addr, string Des, string PostCode, string bh)
        {
            // Des comes before PostCode here but after it in addBaoXianRec. Each order must match
            // its own SQL text, and bh goes last for the where clause.
            return dal.execute(CommonBaoXianRec.sql_updateBaoXianRec, Corp, CorpTel, Lxr, Tel, Bank, Acc, Addr, Des, PostCode, bh);
        }

        public bool deleteBaoXianRec(string bh)
        {
            return dal.execute(CommonBaoXianRec.sql_delBaoXianRec, bh);
        }

        public DataTable getBaoXianRecByBh(string bh)
        {
            return dal.getDataTable(CommonBaoXianRec.sql_getBaoXianRecByBh, bh);
        }

        public DataTable getBaoXianRecByCorp(string Corp)
        {
            return dal.getDataTable(CommonBaoXianRec.sql_getBaoXianRecByCorp, Corp);
        }
    }
}
