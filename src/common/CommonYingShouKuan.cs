/*
 * SQL text for the YingShouKuan table: insert, delete and lookup by bh, lookup by CusBh, and
 * reading the latest bh.
 */
namespace QuateVex.common
{
    public class CommonYingShouKuan
    {
        public const string sql_addYingShouKuan = "insert into YingShouKuan(bh,zdate,oper,CusBh,ztype,bank,acc,ys,bys,qx,ysdh,des) "
                                                    + "values(@bh,@zdate,@oper,@CusBh,@ztype,@bank,@acc,@ys,@bys,@qx,@ysdh,@des)";

        public const string sql_deleteYingShouKuan = @"delete from YingShouKuan where bh=@bh";

        public const string sql_getYingShouKuanByBh = @"select * from YingShouKuan where bh=@bh";

        public const string sql_getNewBh = @"select top 1 bh from YingShouKuan order by id desc";

        /// <summary>
        /// With no ORDER BY, which ten rows come back for a CusBh with more than ten is not fixed.
        /// </summary>
        public const string sql_getYingShouKuanByCusBh = @"select top 10 * from YingShouKuan where CusBh=@CusBh";
    }
}
