/*
 * Holds SQL constants for orders in SaleDingHuo and their detail rows in SaleDingHuoDetail, linked
 * through SaleDingHuoBh. The inserts, the state update and the plain date query touch SaleDingHuo
 * alone. The six filtered queries join Customer to show its Name, return at most 20 rows each, and
 * are split by state into 已审核 and 未审核.
 */
namespace QuateVex.common
{
    public class CommonSaleDingHuo
    {
      
            #region 添加销售订货记录
            /// <summary>
            /// Nineteen columns. The customer is stored only as cusbh, which the filtered queries
            /// below resolve against Customer.bh.
            /// </summary>
            public const string sql_addSaleDingHuo = "insert into SaleDingHuo(bh,zdate,oper,ywy,cusbh,js,hy,fptype,ht,bj,xq,yj,yxq,addr,dje,bz,state,shr,des) values(@bh,@zdate,@oper,@ywy,@cusbh,@js,@hy,@fptype,@ht,@bj,@xq,@yj,@yxq,@addr,@dje,@bz,@state,@shr,@des)";
            #endregion
            #region 添加销售订货详细订单
            /// <summary>
            /// Each detail row stores je beside num and price; nothing in this statement computes
            /// or checks je from them.
            /// </summary>
            public const string sql_addSaleDingHuoDetail = "insert into SaleDingHuoDetail(bh,SaleDingHuoBh,ItemBh,ItemName,gg,unit,num,price,je,dc,shv,she,des) values(@bh,@SaleDingHuoBh,@ItemBh,@ItemName,@gg,@unit,@num,@price,@je,@dc,@shv,@she,@des)";
            #endregion
            #region 更新订单审核状态
            /// <summary>
            /// Changes state and shr on rows matching bh. Parameters go in the order state, shr,
            /// bh.
            /// </summary>
            public const string sql_updateSaleDingHuoState = "update SaleDingHuo set state=@state,shr=@shr where bh=@bh";
            #endregion
            #region 按日期获取销售订货记录
            public const string sql_getSaleDingHuoByDate = "select * from SaleDingHuo where zdate>=@bd and zdate<=@ed";
            #endregion
            #region 按单号获取销售订货详细
            /// <summary>
            /// Returns all detail rows of one order, selected by that order's bh.
            /// </summary>
            public const string sql_getSaleDingHuoDetailBySaleDingHuoBh = "select * from SaleDingHuoDetail where SaleDingHuoBh=@SaleDingHuoBh";
            #endregion
            #region 查询最新单号
            /// <summary>
            /// Highest-id row of each table, so orders and their detail rows keep separate bh
            /// sequences.
            /// </summary>
            public const string sql_getNewBh = "select top 1 bh from SaleDingHuo order by id desc";
            public const string sql_getNewBhSaleDingHuoDetail = "select top 1 bh from SaleDingHuoDetail order by id desc";
            #endregion
            #region 查询销售订单
            /// <summary>
            /// The inner join drops any order whose cusbh has no Customer row. The aliases rename
            /// columns, for example fptype comes back as fp and Customer.Name as cus, so readers of
            /// the result must use these names. Without ORDER BY, which 20 rows return is not
            /// fixed.
            /// </summary>
            public const string sql_getSaleDingHuoByDateCus = "select top 20 a.bh as bh,a.oper as  oper,a.zdate as  zdate,b.Name as  cus,a.ywy  as ywy,a.js as  js,a.fptype as  fp,a.hy as  hy,a.ht as  ht,a.bj as bj,a.xq as  xq,a.yj as  yj,a.yxq as yxq,a.addr as  addr,a.dje as  dje,a.bz as  bz,a.des as  des from SaleDingHuo a inner join Customer b on a.cusbh= b.bh where a.zdate>=@bd and a.zdate<=@ed and b.Name like '%'+@name+'%' and a.state='已审核'";//客户名称查询
            public const string sql_getSaleDingHuoByDateOper = "select  top 20 a.bh as  bh,a.oper as  oper,a.zdate as  zdate,b.Name as  cus,a.ywy as  ywy,a.js as  js,a.fptype as  fp,a.hy as  hy,a.ht as  ht,a.bj as bj,a.xq as  xq,a.yj  as yj,a.yxq as yxq,a.addr as  addr,a.dje as  dje,a.bz as  bz,a.des as  des from SaleDingHuo a inner join Customer b on a.cusbh= b.bh where a.zdate>=@bd and a.zdate<=@ed and a.oper like '%'+@oper+'%' and a.state='已审核'";//操作员查询
            /// <summary>
            /// Filters on ywy; otherwise identical to the two queries above.
            /// </summary>
            public const string sql_getSaleDingHuoByDateYwy = "select  top 20 a.bh as  bh,a.oper as  oper,a.zdate as  zdate,b.Name as  cus,a.ywy as  ywy,a.js as  js,a.fptype as  fp,a.hy as  hy,a.ht  as ht,a.bj as bj,a.xq as  xq,a.yj  as  yj,a.yxq as yxq,a.addr as  addr,a.dje  as dje,a.bz as  bz,a.des as  des from SaleDingHuo a inner join Customer b on a.cusbh= b.bh where a.zdate>=@bd and a.zdate<=@ed and a.ywy like '%'+@ywy+'%' and a.state='已审核'";//业务员查询
            #endregion
            #region 查询未审核销售订单
            /// <summary>
            /// Mirrors the three queries above for state 未审核; the result columns and aliases are
            /// unchanged.
            /// </summary>
            public const string sql_getSaleDingHuoByDateCus2 = "select top 20 a.bh as bh,a.oper as  oper,a.zdate as  zdate,b.Name as  cus,a.ywy  as ywy,a.js as  js,a.fptype as  fp,a.hy as  hy,a.ht as  ht,a.bj as bj,a.xq as  xq,a.yj as  yj,a.yxq as yxq,a.addr as  addr,a.dje as  dje,a.bz as  bz,a.des as  des from SaleDingHuo a inner join Customer b on a.cusbh= b.bh where a.zdate>=@bd and a.zdate<=@ed and b.Name like '%'+@name+'%' and a.state='未审核'";//客户名称查询
            public const string sql_getSaleDingHuoByDateOper2 = "select  top 20 a.bh as  bh,a.oper as  oper,a.zdate as  zdate,b.Name as  cus,a.ywy as  ywy,a.js as  js,a.fptype as  fp,a.hy as  hy,a.ht as  ht,a.bj as bj,a.xq as  xq,a.yj  as yj,a.yxq as yxq,a.addr as  addr,a.dje as  dje,a.bz as  bz,a.des as  des from SaleDingHuo a inner join Customer b on a.cusbh= b.bh where a.zdate>=@bd and a.zdate<=@ed and a.oper like '%'+@oper+'%' and a.state='未审核'";//操作员查询
            public const string sql_getSaleDingHuoByDateYwy2 = "select  top 20 a.bh as  bh,a.oper as  oper,a.zdate as  zdate,b.Name as  cus,a.ywy as  ywy,a.js as  js,a.fptype as  fp,a.hy as  hy,a.ht  as ht,a.bj as bj,a.xq as  xq,a.yj  as  yj,a.yxq as yxq,a.addr as  addr,a.dje  as dje,a.bz as  bz,a.des as  des from SaleDingHuo a inner join Customer b on a.cusbh= b.bh where a.zdate>=@bd and a.zdate<=@ed and a.ywy like '%'+@ywy+'%' and a.state='未审核'";//业务员查询
            #endregion

            
    }

    
}
