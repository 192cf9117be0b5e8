/*
 * SQL text for the YuFuKuan table: insert, full or state-only update by bh, lookup by danwei,
 * date-range listing and reading the latest bh.
 */
namespace QuateVex.common
{
    public class CommonYuFuKuan
    {
        public const string sql_addYuFuKuan = @"insert into YuFuKuan(bh,zdate,oper,danwei,ztype,bank,acc,wye,yye,byf,FpType,FpHao,JsType,JsAcc,ZpHao,PzHao,state,shr,des) values(@bh,@zdate,@oper,@danwei,@ztype,@bank,@acc,@wye,@yye,@byf,@FpType,@FpHao,@JsType,@JsAcc,@ZpHao,@PzHao,@state,@shr,@des)";
        public const string sql_updateYuFuKuanByBh = @"update YuFuKuan set zdate=@zdate,oper=@oper,danwei=@danwei,ztype=@ztype,bank=@bank,acc=@acc,wye=@wye,yye=@yye,byf=@byf,FpType=@FpType,FpHao=@FpHao,JsType=@JsType,JsAcc=@JsAcc,ZpHao=@ZpHao,PzHao=@PzHao,state=@state,shr=@shr,des=@des where bh=@bh";
        public const string sql_updateYuFuKuanState = @"update YuFuKuan set state=@state,shr=@shr where bh=@bh";
        public const string sql_getYuFuKuanByDanWei = @"select  top 10 * from YuFuKuan where danwei like '%'+@danwei+'%'";
        public const string sql_getYuFuKuanByDate = @"select * from YuFuKuan where zdate>=@bd and zdate<=@ed";
        public const string sql_getNewBh = @"select top 1 bh from YuFuKuan order by id desc";
    }
}
