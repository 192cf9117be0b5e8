/*
 * Holds the SQL text for table BaoXianRec as public constants with named placeholders, for
 * whichever code runs them to bind.
 */
namespace QuateVex.common
{
    public class CommonBaoXianRec
    {
        
        #region 保险公司
        #region 添加保险公司
        public const string sql_addBaoXianRec = "insert into BaoXianRec(bh,Corp,CorpTel,Lxr,Tel,Bank,Acc,Addr,PostCode,Des) " +
            "values(@bh,@Corp,@CorpTel,@Lxr,@Tel,@Bank,@Acc,@Addr,@PostCode,@Des)";//添加保险公司
        #endregion
        #region 更新保险公司
        /// <summary>
        /// The SET list ends with Des and then PostCode, unlike the insert. Under OleDb's
        /// positional binding, parameters must be added as Corp, CorpTel, Lxr, Tel, Bank, Acc,
        /// Addr, Des, PostCode, bh.
        /// </summary>
        public const string sql_updateBaoXianRec = "update BaoXianRec set Corp=@Corp,CorpTel=@CorpTel" +
            ",Lxr=@Lxr,Tel=@Tel,Bank=@Bank,Acc=@Acc,Addr=@Addr,Des=@Des,PostCode=@PostCode where bh=@bh";
        #endregion
        #region 删除保险公司
        public const string sql_delBaoXianRec = "delete from BaoXianRec where bh=@bh";//删除保险公司
        #endregion
        #region 获取保险公司
        public const string sql_getBaoXianRecByBh = "select * from BaoXianRec where bh=@bh";//按编号获取保险公司
        /// <summary>
        /// Matches Corp as a substring. With no ORDER BY, the database decides which ten matches
        /// come back.
        /// </summary>
        public const string sql_getBaoXianRecByCorp = "select  top 10 * from BaoXianRec where Corp like '%'+@Corp+'%'";//按名称获取保险公司
        #endregion
        #endregion
        #region 查询最新的单号
        public const string sql_getNewBh = "select top 1 bh from BaoXianRec order by id desc";//查询最新的保险公司单号

        #endregion
    }
}
