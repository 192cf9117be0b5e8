/*
 * Holds the SQL text used to write and query sales records: SaleRec holds one header row per sale
 * and SaleRecDetail holds its lines, tied to the header by SaleRecBh equal to the header's bh.
 * Every @name placeholder must be bound as a parameter by the caller, and each insert needs all of
 * its listed parameters. The number lookups return the bh of the row with the highest id. The
 * approval update keys on bh and sets state and shr together. Balance queries treat a record as
 * owing when ysje exceeds ssje, and the detail-list query returns that difference under the name
 * ysje. Date ranges include both ends.
 */
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using QuateVex.common;

namespace QuateVex.common
{
    /// <summary>
    /// 销售过账通用常量
    /// </summary>
    public class CommonSaleRec
    {
        /// <summary>
        /// 销售单号
        /// </summary>
        public const string sql_getBh = "select top 1 bh from SaleRec order by id desc";
        /// <summary>
        /// 销售单明细最新单号
        /// </summary>
        public const string sql_getBhSaleRecDetail = "select top 1 bh from SaleRecDetail order by id desc";
        /// <summary>
        /// 过帐-销售单添加
        /// </summary>
        public const string sql_addSaleRec = "insert into SaleRec(bh,oper,ywy,CusBh,CusName,jsType,jsKaBh,gmdh,sdate,jbr,saler,ckje,yhje,ysje,ssje,fph,FpType,SkDate,FkType,sz,sj,syjf,ydjf,jfyt,bxwx,zdate,state,state2,shr,des) values(@bh,@oper,@ywy,@CusBh,@CusName,@jsType,@jsKaBh,@gmdh,@sdate,@jbr,@saler,@ckje,@yhje,@ysje,@ssje,@fph,@FpType,@SkDate,@FkType,@sz,@sj,@syjf,@ydjf,@jfyt,@bxwx,@zdate,@state,@state2,@shr,@des)";
        /// <summary>
        /// 过账-销售单详细添加
        /// </summary>
        public const string sql_addSaleRecDetail = "insert into SaleRecDetail(bh,SaleRecBh,ItemBh,ItemBm,ItemName,SaleType,unit,num,price,price2,je,oper,des) values(@bh,@SaleRecBh,@ItemBh,@ItemBm,@ItemName,@SaleType,@unit,@num,@price,@price2,@je,@oper,@des)";
        /// <summary>
        /// 过账-销售单更新状态
        /// </summary>
        public const string sql_updateSaleRecState = "update SaleRec set state =@state,shr=@shr where bh=@bh";
        /// <summary>
        /// 客户根据客户代码，查询最新5笔单据
        /// </summary>
        public const string sql_getSaleRecByCusBh = "select top 5 * from SaleRec where CusBh =@CusBh order by id desc";
        /// <summary>
        /// 销售单详细单，根据销售单单号查询
        /// </summary>
        public const string sql_getSaleRecDetailBySaleRecBh = "select * from SaleRecDetail where SaleRecBh=@SaleRecBh";
        /// <summary>
        /// 客户根据客户代码，查询欠款的最近5笔单据
        /// </summary>
        public const string sql_getSaleRecByCusBh2 = "select top 5 * from SaleRec where CusBh =@CusBh and ysje>ssje order by id desc";
        /// <summary>
        /// 售货单查询，按销售单日期查询
        /// </summary>
        public const string sql_getSaleRecByDate = "select  * from SaleRec where sdate >=@bd and sdate <=@ed";
        /// <summary>
        /// 售货单查询，按日期和客户代码查询
        /// </summary>
        public const string sql_getSaleRecByCusBhAndDate = "select  * from SaleRec where CusBh=@CusBh and sdate >=@bd and sdate <=@ed";
        /// <summary>
        /// 售货单查询-明细表，按日期和客户代码查询
        /// </summary>
        public const string sql_getSaleRecByCusBhAndDate2 = "select  bh,sdate,jbr,ckje,ysje-ssje as ysje from SaleRec where CusBh=@CusBh and sdate >=@bd and sdate <=@ed and ssje < ysje";

        /// <summary>
        /// SaleOrder-查询销售订单系统-已审核-按客户名称查询
        /// </summary>
        public const string sql_getSaleRecByDateCus = "select top 20 a.*,b.Name as cus from [SaleRec] a inner join Customer b on a.CusBh=b.bh where  a.zdate >= @bd and  a.zdate <=@ed and b.Name like '%'+@name+'%' and a.state='已审核'";
        /// <summary>
        /// SaleOrder-查询销售订单系统-已审核-按帐套操作员代码查询
        /// </summary>
        public const string sql_getSaleRecByDateOper = "select  top 20 a.*,b.Name as cus from SaleRec a inner join Customer b on a.CusBh= b.bh where a.zdate>=@bd and a.zdate<=@ed and a.oper like '%'+@oper+'%' and a.state='已审核'";
        /// <summary>
        /// SaleOrder-查询销售订单系统-已审核-按帐套业务员代码查询
        /// </summary>
        public const string sql_getSaleRecByDateYwy = "select  top 20 a.*,b.Name as cus from SaleRec a inner join Customer b on a.CusBh= b.bh where a.zdate>=@bd and a.zdate<=@ed and a.ywy like '%'+@ywy+'%' and a.state='已审核'";

        public const string sql_getSaleRecByDateCus2 = "select top 20 a.*,b.Name as cus from [SaleRec] a inner join Customer b on a.CusBh=b.bh where  a.zdate >= @bd and  a.zdate <=@ed and b.Name like '%'+@name+'%' and a.state='未审核'";
        /// <summary>
        /// SaleOrder-查询销售订单系统-未审核-按帐套操作员代码查询
        /// </summary>
        public const string sql_getSaleRecByDateOper2 = "select  top 20 a.*,b.Name as cus from SaleRec a inner join Customer b on a.CusBh= b.bh where a.zdate>=@bd and a.zdate<=@ed and a.oper like '%'+@oper+'%' and a.state='未审核'";
        /// <summary>
        /// SaleOrder-查询销售订单系统-未审核-按帐套业务员代码查询
        /// </summary>
        public const string sql_getSaleRecByDateYwy2 = "select  top 20 a.*,b.Name as cus from SaleRec a inner join Customer b on a.CusBh= b.bh where a.zdate>=@bd and a.zdate<=@ed and a.ywy like '%'+@ywy+'%' and a.state='未审核'";
    }
}
