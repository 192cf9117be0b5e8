/*
 * Adds, deletes and reads YingFuKuan rows by bh or SupBh through one BaseDal with inline SQL, with
 * no update method.
 */
using System;
using System.Data;
using QuateVex.inter;

namespace QuateVex.AccessDal
{
    public class YingFuKuanAccDal : IYingFuKuan
    {
        private readonly BaseDal dal = new BaseDal();

        public string getNewBh()
        {
            return dal.getNewBh("YingFuKuan");
        }

        public bool addYingFuKuan(string bh, DateTime zdate, string oper, string SupBh, string ztype, string bank, string acc, decimal yf, decimal byf, DateTime qx, string ysdh, string des)
        {
            // yf and byf go as decimals and qx as a DateTime, in column order.
            return dal.execute("insert into YingFuKuan(bh,zdate,oper,SupBh,ztype,bank,acc,yf,byf,qx,ysdh,des) values(@bh,@zdate,@oper,@SupBh,@ztype,@bank,@acc,@yf,@byf,@qx,@ysdh,@des)",
                bh, zdate, oper, SupBh, ztype, bank, acc, yf, byf, qx, ysdh, des);
        }

        public bool deleteYingFuKuan(string bh)
        {
            return dal.execute("delete from YingFuKuan where bh=@bh", bh);
        }

        public DataTable getYingFuKuanByBh(string bh)
        {
            // Returns a table, not a row; read Rows.Count before Rows[0].
            return dal.getDataTable("select * from YingFuKuan where bh=@bh", bh);
        }

        public DataTable getYingFuKuanBySupBh(string SupBh)
        {
            // All rows of one supplier, oldest id first.
            return dal.getDataTable("select * from YingFuKuan where SupBh=@SupBh order by id", SupBh);
        }
    }
}
