/*
 * Holds SQL constants for records in FuKuanRec and their detail rows in FuKuanDetail, linked
 * through FkBh, which holds the parent's bh.
 */
namespace QuateVex.common
{
    public class CommonFuKuanRec
    {
        #region 记录
            #region 添加记录
            /// <summary>
            /// Nineteen columns with placeholders in matching order; callers that bind by position
            /// must follow this order exactly.
            /// </summary>
            public const string sql_addFuKuanRec = "insert into FuKuanRec(bh,zdate,oper,ztype,danwei,bank,acc,yf,yc,mf,FpType,FpHao,JsType,JsAcc,ZpHao,PzHao,state,shr,des) values(@bh,@zdate,@oper,@ztype,@danwei,@bank,@acc,@yf,@yc,@mf,@FpType,@FpHao,@JsType,@JsAcc,@ZpHao,@PzHao,@state,@shr,@des)";//添加供应商付款记录
            #endregion
            #region 添加详细记录
            public const string sql_addFuKuanDetail = "insert into FuKuanDetail(bh,FkBh,dtype,dbh,ddate,DjJe,yf,sf,mf,des) values(@bh,@FkBh,@dtype,@dbh,@ddate,@DjJe,@yf,@sf,@mf,@des)";//添加供应商付款详细
            #endregion
            #region 更新状态
            public const string sql_updateFuKuanState = "update FuKuanRec set state=@state,shr=@shr where bh=@bh";//审核供应商付款记录
            #endregion
            #region 删除记录
            public const string sql_deleteFuKuanRecByBh = "delete from FuKuanRec where bh=@bh";//按编号删除供应商付款记录
            #endregion
            #region 根据时间获取记录
            public const string sql_getFuKuanRecByDate = "select * from FuKuanRec where zdate>=@bd and zdate<=@ed";//按日期查询供应商付款记录
            #endregion
            #region 按过滤条件查询
            /// <summary>
            /// Adds a substring match on danwei to the inclusive date range. The next constant does
            /// the same on oper.
            /// </summary>
            public const string sql_getFuKuanRecByDateDanWei = "select * from FuKuanRec where zdate>=@bd and zdate<=@ed and danwei like '%'+@danwei+'%'";
            public const string sql_getFuKuanRecByDateOper = "select * from FuKuanRec where zdate>=@bd and zdate<=@ed and oper like '%'+@oper+'%'";
            #endregion

        #endregion
            #region 记录详细
            #region 获取记录详细
            /// <summary>
            /// Returns every detail row whose FkBh equals the given record bh, in no set order.
            /// </summary>
            public const string sql_getFuKuanDetailByFuKuanBh = "select * from FuKuanDetail where FkBh=@FkBh";//按编号查找供应商付款详细
            #endregion
        #endregion
        #region 查询最新单号
            /// <summary>
            /// Each reads the bh of the highest-id row in its own table, so records and detail rows
            /// are numbered independently.
            /// </summary>
            public const string sql_getNewBh = "select top 1 bh from FuKuanRec order by id desc";//查询最新的付款记录单号
            public const string sql_getNewBhFuKuanDetail = "select top 1 bh from FuKuanDetail order by id desc";//添加付款详细时查询最新的单号
        #endregion

    }
}
