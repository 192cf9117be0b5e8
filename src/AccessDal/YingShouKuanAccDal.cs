/*
 * Mirrors YingFuKuanAccDal for YingShouKuan rows keyed by CusBh, but takes all SQL from
 * CommonYingShouKuan and gets keys through the two-argument getNewBh.
 */
using System;
using System.Data;
using QuateVex.common;
using QuateVex.inter;

namespace QuateVex.AccessDal
{
    public class YingShouKuanAccDal : IYingShouKuan
    {
        private readonly BaseDal dal = new BaseDal();

        public string getNewBh()
        {
            return dal.getNewBh(CommonYingShouKuan.sql_getNewBh, "YingShouKuan");
        }

        public bool addYingShouKuan(string bh, DateTime zdate, string oper, string CusBh, string ztype, string bank, string acc, decimal ys, decimal bys, DateTime qx, string ysdh, string des)
        {
            // ys and bys are decimals; the values go in the order that CommonYingShouKuan's insert
            // expects.
            return dal.execute(CommonYingShouKuan.sql_addYingShouKuan, bh, zdate, oper, CusBh, ztype, bank, acc, ys, bys, qx, ysdh, des);
        }

        public bool deleteYingShouKuan(string bh)
        {
            // Deletes by bh alone, with no state check here.
            return dal.execute(CommonYingShouKuan.sql_deleteYingShouKuan, bh);
        }

        public DataTable getYingShouKuanByBh(string bh)
        {
            // A DataTable that may be empty; check Rows.Count.
            return dal.getDataTable(CommonYingShouKuan.sql_getYingShouKuanByBh, bh);
        }

        public DataTable getYingShouKuanByCusBh(string CusBh)
        {
            // Every record for one CusBh, in whatever order the shared query returns them.
            return dal.getDataTable(CommonYingShouKuan.sql_getYingShouKuanByCusBh, CusBh);
        }
    }
}
