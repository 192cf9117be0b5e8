/*
 * Holds parameterized SQL text for sales-return headers (SaleTuiHuoRec) and their line items
 * (SaleTuiHuoDetail). Callers bind the @-named parameters on a SqlCommand. A detail row points to
 * its header through SaleTuiHuoRecBh, which must equal the header's bh. The lookup queries join
 * headers to Customer and filter by state.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QuateVex.common
{
    public class CommonSaleTuiHuoRec
    {
        //销售退货,明细
        public const string sql_addSaleTuiHuoRec = "insert into SaleTuiHuoRec(bh,SaleRecBh,ckbh,cusbh,zdate,oper,ywy,JsType,HyType,FpType,FpHao,dc,addr,sdate,qx,state,shr,des) values(@bh,@SaleRecBh,@ckbh,@cusbh,@zdate,@oper,@ywy,@JsType,@HyType,@FpType,@FpHao,@dc,@addr,@sdate,@qx,@state,@shr,@des)";
        /// <summary>
        /// SaleTuiHuoRecBh must hold the header's bh so the detail-by-header query below can find
        /// these rows.
        /// </summary>
        public const string sql_addSaleTuiHuoDetail = "insert into SaleTuiHuoDetail(bh,SaleTuiHuoRecBh,ItemBm,name,gg,unit,num,price,dc,shui,des) values(@bh,@SaleTuiHuoRecBh,@ItemBm,@name,@gg,@unit,@num,@price,@dc,@shui,@des)";
        /// <summary>
        /// Changes only state and shr on the header matched by bh; detail rows are left as they
        /// are.
        /// </summary>
        public const string sql_updateSaleTuiHuoState = "update SaleTuiHuoRec set state=@state,shr=@shr where bh=@bh";

        /// <summary>
        /// Both date bounds are inclusive.
        /// </summary>
        public const string sql_getSaleTuiHuoByDate = "select * from SaleTuiHuoRec where zdate>=@bd and zdate<=@ed";
        public const string sql_getSaleTuiHuoDetailBySaleTuiHuoBh = "select * from SaleTuiHuoDetail where SaleTuiHuoRecBh=@SaleTuiHuoRecBh";


        /// <summary>
        /// Returns the bh of the row with the highest id, or no row when the table is empty.
        /// </summary>
        public const string sql_getNewBh = "select top 1 bh from SaleTuiHuoRec order by id desc";
        public const string sql_getNewBhSaleTuiHuoDetail = "select top 1 bh from SaleTuiHuoDetail order by id desc";

        /// <summary>
        /// The inner join drops returns whose cusbh has no matching Customer row. With no ORDER BY,
        /// which 20 rows come back is not fixed.
        /// </summary>
        public const string sql_getSaleTuiHuoByDateCus = "select top 20 a.*,b.Name as cus from SaleTuiHuoRec a inner join Customer b on a.cusbh=b.bh where  a.zdate >= @bd and  a.zdate <=@ed and b.Name like '%'+@name+'%' and a.state='已审核'";
        public const string sql_getSaleTuiHuoByDateOper = "select  top 20 a.*,b.Name as cus from SaleTuiHuoRec a inner join Customer b on a.cusbh= b.bh where a.zdate>=@bd and a.zdate<=@ed and a.oper like '%'+@oper+'%' and a.state='已审核'";
        public const string sql_getSaleTuiHuoByDateYwy = "select  top 20 a.*,b.Name as cus from SaleTuiHuoRec a inner join Customer b on a.cusbh= b.bh where a.zdate>=@bd and a.zdate<=@ed and a.ywy like '%'+@ywy+'%' and a.state='已审核'";

        /// <summary>
        /// Identical to the queries above except for the state literal compared.
        /// </summary>
        public const string sql_getSaleTuiHuoByDateCus2 = "select top 20 a.*,b.Name as cus from SaleTuiHuoRec a inner join Customer b on a.cusbh=b.bh where  a.zdate >= @bd and  a.zdate <=@ed and b.Name like '%'+@name+'%' and a.state='未审核'";
        public const string sql_getSaleTuiHuoByDateOper2 = "select  top 20 a.*,b.Name as cus from SaleTuiHuoRec a inner join Customer b on a.cusbh= b.bh where a.zdate>=@bd and a.zdate<=@ed and a.oper like '%'+@oper+'%' and a.state='未审核'";
        public const string sql_getSaleTuiHuoByDateYwy2 = "select  top 20 a.*,b.Name as cus from SaleTuiHuoRec a inner join Customer b on a.cusbh= b.bh where a.zdate>=@bd and a.zdate<=@ed and a.ywy like '%'+@ywy+'%' and a.state='未审核'";

    }
}
