/*
 * Holds SQL text and stored-procedure names as string constants for code elsewhere to run against
 * CangKu, RuKuRec, ChuKuRec and their detail tables. Nothing here opens a connection or runs a
 * query. Each value goes in as an @-named parameter, so callers must bind every name the text
 * uses. The name searches wrap the parameter in % wildcards for a substring match and return at
 * most 10 rows in no set order, while the two date-span reports have no row cap. Detail rows point
 * at their header row through RuKuRecID or ChuKuRecID, the column the reports join on.
 */
using System.Linq;

namespace QuateVex.common
{
    public class CommonCangKu
    {
        #region "仓库模块"
        #region "sql"
        #region "CangKu"

        #region "Add"
        //添加新的
        public const string sql_addck = "insert into CangKu(bh,name,addr,fzr,tel,fax,des) values(@bh,@name,@addr,@fzr,@tel,@fax,@des)";
        #endregion

        #region "Get"
        //sql_getCkByAddr
        public const string sql_getCkByAddr = "select top 10  * from CangKu where addr like '%'+@addr+'%'";
        //sql_getCkByName
        public const string sql_getCkByName = "select top 10  * from CangKu where name like '%'+@name+'%'";
        //sql_getCkByFzr
        public const string sql_getCkByFzr = "select  top 10 * from CangKu where fzr like '%'+@fzr+'%'";
        #endregion

        #region "update"
        /// <summary>
        /// Uses bh only to find the row and never changes it. All six listed columns are set at
        /// once, so callers must bind seven parameters, current values included. A bh with no row
        /// updates nothing.
        /// </summary>
        public const string sql_updateCk = "update CangKu set name=@name,addr=@addr,fzr=@fzr,tel=@tel,fax=@fax,des=@des where bh=@bh";
        #endregion

        #region "Del"
        public const string sql_delCk = "delete from CangKu where bh=@bh";
        #endregion

        #endregion

        #region "ruKuRec"
        //得到最新的仓库编号
        public const string sql_getNewBh = "select top 1 bh from CangKu order by id desc";
        //添加入库记录
        public const string sp_addRuKuRec = "addRuKuRec";

        //出库记录
        public const string sp_addChuKuRec = "addChuKuRec";
        #endregion
        #region "ruKuRecDetail"
        //入库明细
        public const string sql_addRuKuDetail = "insert into RuKuRecDetail(RuKuRecID,RDate,RType,SupID,ItemID,ItemBm,ItemType,CkID,CangWei,Price,Num,Jsr,Des) values(@RuKuRecID,@RDate,@RType,@SupID,@ItemID,@ItemBm,@ItemType,@CkID,@CangWei,@Price,@Num,@Jsr,@Des)";

        #endregion
        #region "ChuKuRecDetail"
        //出库明细
        public const string sql_addChuKuDetail = "insert into ChuKuRecDetail(ChuKuRecID,CDate,CType,SupID,ItemID,ItemBm,ItemType,CkID,CangWei,Price,Num,Jsr,Des) values(@ChuKuRecID,@CDate,@CType,@SupID,@ItemID,@ItemBm,@ItemType,@CkID,@CangWei,@Price,@Num,@Jsr,@Des)";

        #endregion

        #region "gatherRuKuInfoByDateSpan"
        //汇总某阶段的入库信息
        public const string sql_getRuKuInfoByDateSpan = "select a.Bh,a.RDate,a.RkType,c.Name supName,b.ItemBm,b.CkID,b.CangWei,d.Name itemName,b.Price,b.Num,b.Jsr from RuKuRec a inner join RuKuRecDetail b on a.id=b.RuKuRecID inner join Supplier c on b.SupID=c.id inner join Item d on b.ItemID=d.id where a.RDate>=@RDate and a.RDate<=@RDate2";
        //汇总某个经手人的单子
        public const string sql_getRuKuInfoByJsr = "select top 10  a.Bh,a.RDate,a.RkType,c.Name supName,b.ItemBm,b.CkID,b.CangWei,d.Name itemName,b.Price,b.Num,b.Jsr from RuKuRec a inner join RuKuRecDetail b on a.id=b.RuKuRecID inner join Supplier c on b.SupID=c.id inner join Item d on b.ItemID=d.id where b.Jsr like '%'+@Jsr+'%'";
        //汇总某个物品的全部单子
        public const string sql_getRuKuInfoByItemName = "select  top 10 a.Bh,a.RDate,a.RkType,c.Name supName,b.ItemBm,b.CkID,b.CangWei,d.Name itemName,b.Price,b.Num,b.Jsr from RuKuRec a inner join RuKuRecDetail b on a.id=b.RuKuRecID inner join Supplier c on b.SupID=c.id inner join Item d on b.ItemID=d.id where d.Name like '%'+@ItemName+'%'";
        #endregion

        #region "gatherChuKuInfoByDateSpan"
        //汇总某阶段的出库信息
        public const string sql_getChuKuInfoByDateSpan = "select a.Bh,a.CDate,a.CkType,c.Name supName,b.ItemBm,b.CkID,b.CangWei,d.Name itemName,b.Price,b.Num,b.Jsr from ChuKuRec a inner join ChuKuRecDetail b on a.id=b.ChuKuRecID inner join Supplier c on b.SupID=c.id inner join Item d on b.ItemID=d.id where a.CDate>=@CDate and a.CDate<=@CDate2";
        //汇总某个经手人的单子
        public const string sql_getChuKuInfoByJsr = "select  top 10 a.Bh,a.CDate,a.CkType,c.Name supName,b.ItemBm,b.CkID,b.CangWei,d.Name itemName,b.Price,b.Num,b.Jsr from ChuKuRec a inner join ChuKuRecDetail b on a.id=b.ChuKuRecID inner join Supplier c on b.SupID=c.id inner join Item d on b.ItemID=d.id where b.Jsr like '%'+@Jsr+'%'";
        //汇总某个物品的全部单子
        public const string sql_getChuKuInfoByItemName = "select  top 10 a.Bh,a.CDate,a.CkType,c.Name supName,b.ItemBm,b.CkID,b.CangWei,d.Name itemName,b.Price,b.Num,b.Jsr from ChuKuRec a inner join ChuKuRecDetail b on a.id=b.ChuKuRecID inner join Supplier c on b.SupID=c.id inner join Item d on b.ItemID=d.id where d.Name like '%'+@ItemName+'%'";
        #endregion 
        /**根据仓库的名称查询编号*/
        public const string sql_getBhByName = "select bh from CangKu where name =@name";
        #endregion
        #endregion
    }

}
