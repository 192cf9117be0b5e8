/*
 * SQL text for the QiTaKaiZhi table, bound through named @ parameters: insert, full or state-only
 * update by bh, date-range listing and reading the latest bh.
 */
namespace QuateVex.common
{
    public class CommonQiTaKaiZhi
    {
        public const string sql_addQiTaKaiZhi = @"insert into QiTaKaiZhi(bh,zdate,oper,danwei,ztype,bank,acc,wy,je,xm,FpType,FpHao,JsType,JsAcc,ZpHao,PzHao,wb,state,shr,des) values(@bh,@zdate,@oper,@danwei,@ztype,@bank,@acc,@wy,@je,@xm,@FpType,@FpHao,@JsType,@JsAcc,@ZpHao,@PzHao,@wb,@state,@shr,@des)";
        public const string sql_updateQiTaKaiZhiState = @"update QiTaKaiZhi set state=@state,shr=@shr where bh=@bh";
        public const string sql_updateQiTaKaiZhiByBh = @"update QiTaKaiZhi set zdate=@zdate,oper=@oper,danwei=@danwei,ztype=@ztype,bank=@bank,acc=@acc,wy=@wy,je=@je,xm=@xm,FpType=@FpType,FpHao=@FpHao,JsType=@JsType,JsAcc=@JsAcc,ZpHao=@ZpHao,PzHao=@PzHao,wb=@wb,state=@state,shr=@shr,des=@des where bh=@bh";
        public const string sql_getQiTaKaiZhiByDate = @"select * from QiTaKaiZhi where zdate>=@bd and zdate<=@ed";
        /// <summary>
        /// Reads bh from the row with the largest id; an empty table returns no row.
        /// </summary>
        public const string sql_getNewBh = @"select top 1 bh from QiTaKaiZhi order by id desc";
    }
}
