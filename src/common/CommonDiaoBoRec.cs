/*
 * Holds SQL constants for records in DiaoBoRec and their detail rows in DiaoBoDetail, which point
 * back to a record through DiaoBoRecBh. The six filtered queries return at most 20 rows each and
 * show CangKu.Name in place of the stored cck and rck values.
 */
namespace QuateVex.common
{
    public class CommonDiaoBoRec
    {

        #region 针对记录的操作
        #region 添加记录
        public const string sql_addDiaoBoRec = "insert into DiaoBoRec(bh,zdate,oper,ywy,sqr,cck,rck,state,shr,des) values(@bh,@zdate,@oper,@ywy,@sqr,@cck,@rck,@state,@shr,@des)";//添加调拨记录
        #endregion
        #region 添加详细记录
        /// <summary>
        /// Each detail row carries its own bh plus DiaoBoRecBh, the bh of its parent DiaoBoRec row,
        /// which sql_getDiaoBoDetailByBh filters on.
        /// </summary>
        public const string sql_addDiaoBoDetail = "insert into DiaoBoDetail(bh,DiaoBoRecBh,ItemBh,ItemName,gg,unit,price,num,cx,des) values(@bh,@DiaoBoRecBh,@ItemBh,@ItemName,@gg,@unit,@price,@num,@cx,@des)";//添加调拨纪录详细
        #endregion
        #region 更新记录状态
        public const string sql_updateDiaoBoState = "update DiaoBoRec set state=@state,shr=@shr where bh=@bh";//更新调拨纪录的状态
        #endregion
        #region 按日期获取记录
        /// <summary>
        /// The range is inclusive at both ends and compares full date-time values.
        /// </summary>
        public const string sql_getDiaoBoRecByDate = "select * from DiaoBoRec where zdate>=@bd and zdate<=@ed";//按日期获取调拨纪录
        #endregion

        #endregion
        #region 针对记录详细的操作

        #region 获取调拨记录详细
        public const string sql_getDiaoBoDetailByBh = "select * from DiaoBoDetail where DiaoBoRecBh=@DiaoBoRecBh";//按编号获取调拨纪录详细
        #endregion
        #region 查询记录
        #region 查询最新单号
        /// <summary>
        /// Both read the bh of the row with the highest id in their own table, so records and
        /// detail rows keep separate bh sequences.
        /// </summary>
        public const string sql_getNewBh = "select top 1 bh from DiaoBoRec order by id desc";//查询最新的调拨记录单号
        public const string sql_getNewBhDiaoBoDetail = "select top 1 bh from DiaoBoDetail order by id desc";//查询最新的调拨详细单号
        #endregion
        #region 查询已审核的记录
        //已审核
        public const string sql_getDiaoBoByDateSqr = "select top 20 a.bh,a.zdate,a.oper,a.ywy,a.sqr,(select Name from CangKu where bh=a.cck) as cck,(select Name from CangKu where bh=a.rck) as rck,a.des from DiaoBoRec a where a.zdate>=@bd and a.zdate<=@ed and a.sqr like '%'+@name+'%' and a.state='已审核'";
        public const string sql_getDiaoBoByDateOper = "select top 20 a.bh,a.zdate,a.oper,a.ywy,a.sqr,(select Name from CangKu where bh=a.cck) as cck,(select Name from CangKu where bh=a.rck) as rck,a.des from DiaoBoRec a where a.zdate>=@bd and a.zdate<=@ed and a.oper like '%'+@oper+'%' and a.state='已审核'";
        public const string sql_getDiaoBoByDateYwy = "select top 20 a.bh,a.zdate,a.oper,a.ywy,a.sqr,(select Name from CangKu where bh=a.cck) as cck,(select Name from CangKu where bh=a.rck) as rck,a.des from DiaoBoRec a where a.zdate>=@bd and a.zdate<=@ed and a.ywy like '%'+@ywy+'%' and a.state='已审核'";
        #endregion
        #region 查询未审核的记录
        //未审核
        public const string sql_getDiaoBoByDateSqr2 = "select top 20 a.bh,a.zdate,a.oper,a.ywy,a.sqr,(select Name from CangKu where bh=a.cck) as cck,(select Name from CangKu where bh=a.rck) as rck,a.des from DiaoBoRec a where a.zdate>=@bd and a.zdate<=@ed and a.sqr like '%'+@name+'%' and a.state='未审核'";
        public const string sql_getDiaoBoByDateOper2 = "select top 20 a.bh,a.zdate,a.oper,a.ywy,a.sqr,(select Name from CangKu where bh=a.cck) as cck,(select Name from CangKu where bh=a.rck) as rck,a.des from DiaoBoRec a where a.zdate>=@bd and a.zdate<=@ed and a.oper like '%'+@oper+'%' and a.state='未审核'";
        public const string sql_getDiaoBoByDateYwy2 = "select top 20 a.bh,a.zdate,a.oper,a.ywy,a.sqr,(select Name from CangKu where bh=a.cck) as cck,(select Name from CangKu where bh=a.rck) as rck,a.des from DiaoBoRec a where a.zdate>=@bd and a.zdate<=@ed and a.ywy like '%'+@ywy+'%' and a.state='未审核'";
        #endregion
        #endregion

        #endregion
    }
}
