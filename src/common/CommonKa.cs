/*
 * Holds parameterized SQL text for cards (Ka), card types (KaType), their item setups
 * (KaTypeSetup), per-card item balances (KaTaoCanYe) and card records (KaRec); nothing here runs a
 * query. Callers bind the @-named parameters. Child rows link to a parent's bh through
 * KaTypeSetup.KaTypeBh and KaTaoCanYe.KaBh.
 */
using System.Linq;

namespace QuateVex.common
{
    public class CommonKa
    {

        #region 
        /// <summary>
        /// The column and parameter lists match one for one, so all fifteen parameters must be
        /// bound.
        /// </summary>
        public const string sql_addKa = "insert into Ka(bh,kno,name,pwd,pz,fdate,jsr,bm,KType,price,je,qx,gw,kstate,des) values(@bh,@kno,@name,@pwd,@pz,@fdate,@jsr,@bm,@KType,@price,@je,@qx,@gw,@kstate,@des)";
        /// <summary>
        /// je is overwritten, not added to, so callers pass the new total; sql_updateKaJeByKNo does
        /// the same keyed by card number.
        /// </summary>
        public const string sql_updateKaJe = "update Ka set je=@je where bh=@bh";
        public const string sql_updateKaJeByKNo = "update Ka set je=@je where kno=@kno";

        public const string sql_getKaByCusBh = "select * from Ka where CusBh=@CusBh";
        /// <summary>
        /// Returns the bh of the row with the largest id, or no row when the table is empty; the
        /// other getNewBh queries do the same for their tables.
        /// </summary>
        public const string sql_getNewBh = "select top 1 bh from Ka order by id desc";
        public const string sql_getNewBhKaType = "select top 1 bh from KaType order by id desc";
        public const string sql_getNewBhKaTypeSetup = "select top 1 bh from KaTypeSetup order by id desc";
        public const string sql_getNewBhKaTaoCanYe = "select top 1 bh from KaTaoCanYe order by id desc";

        public const string sql_getKaTypeByKaTypeName = "select * from KaType where KaTypeName =@KaTypeName";
        public const string sql_getKaTypeByBh = "select * from KaType where bh=@bh";
        /// <summary>
        /// The value is wrapped in % on both sides, so "ab" matches a name such as "xaby".
        /// </summary>
        public const string sql_getKaTypeByKaTypeName2 = "select * from KaType where KaTypeName like '%'+@KaTypeName+'%'";
        public const string sql_getKaTypeByKaTypeNameAndKaName = "select * from KaType where KaTypeName =@KaTypeName and KaName=@KaName";

        public const string sql_addKaType = "insert into KaType(bh,KaTypeName,KaName,JpDc,yxq,price,des) values(@bh,@KaTypeName,@KaName,@JpDc,@yxq,@price,@des)";
        /// <summary>
        /// KaTypeName and KaName stay unchanged; only the price and terms are rewritten.
        /// </summary>
        public const string sql_updateKaType2 = "update KaType set JpDc=@JpDc,yxq=@yxq,price=@price,des=@des where bh=@bh";
        public const string sql_getKaType = "select * from KaType";
        public const string sql_deleteKaType = "delete from KaType where bh=@bh";
        public const string sql_addKaTypeSetup = "insert into KaTypeSetup(bh,KaTypeBh,ItemBh,num,price,sf,des) values(@bh,@KaTypeBh,@ItemBh,@num,@price,@sf,@des)";
        /// <summary>
        /// Lists the item setup rows of one card type, found through the type's bh.
        /// </summary>
        public const string sql_getKaTypeSetupByKaTypeBh = "select * from KaTypeSetup where KaTypeBh = @KaTypeBh";

        public const string sql_addKaTaoCanYe = "insert into KaTaoCanYe(bh,KaBh,ItemBh,num,price,des) values(@bh,@KaBh,@ItemBh,@num,@price,@des)";
        /// <summary>
        /// Lowers the item's line of one card (KaBh); nothing here stops num going below zero.
        /// </summary>
        public const string sql_downKaTaoCanYeByItemBh = "update KaTaoCanYe set num=num-@num where ItemBh =@ItemBh and KaBh=@KaBh";
        public const string sql_getKaTaoCanYeByKaBh = "select * from KaTaoCanYe where KaBh=@KaBh";

        public const string sql_getNewBhKaRec = "select top 1 bh from KaRec order by id desc";
        public const string sql_addKaRec = "insert into KaRec(bh,zdate,oper,KaNo,KaType,vname,bje,zje,yje,bnum,ynum,gw,state,shr,des) values(@bh,@zdate,@oper,@KaNo,@KaType,@vname,@bje,@zje,@yje,@bnum,@ynum,@gw,@state,@shr,@des)";
        public const string sql_deleteKaRec = "delete from KaRec where bh=@bh";

        public const string sql_getKaByKNo = "select * from Ka where kno like '%'+@kno+'%'";
        /// <summary>
        /// Unlike sql_getKaByKNo, the caller supplies any wildcards; without them this works as an
        /// exact match.
        /// </summary>
        public const string sql_getKaByKNo2 = "select * from Ka where kno like @kno";
        public const string sql_getKaByPz = "select * from Ka where pz like '%'+@pz+'%'";
        public const string sql_getKaByName = "select * from Ka where name like '%'+@name+'%'";
        public const string sql_updateKaStateByBh = "update Ka set kstate=@kstate where bh=@bh ";
        public const string sql_updateKaPwdByKNo = "update Ka set pwd=@pwd where kno=@kno ";
        /// <summary>
        /// The caller supplies any wildcards here too.
        /// </summary>
        public const string sql_getKaRecByKNo = "select * from KaRec where KaNo like @KaNo";
        /// <summary>
        /// The pattern has no wildcard, so only KaType rows whose name equals the literal are
        /// returned.
        /// </summary>
        public const string sql_getKaTypeTaoCan = "select * from KaType where KaTypeName like '套餐卡'";

        #endregion
    }
}
