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
            return newBh("YingShouKuan");
        }

        public bool addYingShouKuan(string bh, DateTime zdate, string oper, string CusBh, string ztype, string bank, string acc, decimal ys, decimal bys, DateTime qx, string ysdh, string des)
        {
            return dal.execute(CommonYingShouKuan.sql_addYingShouKuan, bh, zdate, oper, CusBh, ztype, bank, acc, ys, bys, qx, ysdh, des);
        }

        public bool deleteYingShouKuan(string bh)
        {
            return dal.execute(CommonYingShouKuan.sql_deleteYingShouKuan, bh);
        }

        public DataTable getYingShouKuanByBh(string bh)
        {
            return dal.getDataTable(CommonYingShouKuan.sql_getYingShouKuanByBh, bh);
        }

        public DataTable getYingShouKuanByCusBh(string CusBh)
        {
            return dal.getDataTable(CommonYingShouKuan.sql_getYingShouKuanByCusBh, CusBh);
        }

        private string newBh(string table)
        {
            try
            {
                DataSet ds = dal.getDataSetBySql("select top 1 bh from " + table + " order by id desc");
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                    return table + "-1";
                string[] strs = ds.Tables[0].Rows[0][0].ToString().Split('-');
                return table + "-" + Convert.ToString(Convert.ToInt64(strs[1]) + 1);
            }
            catch (Exception)
            {
                return "return_error";
            }
        }
    }
}
