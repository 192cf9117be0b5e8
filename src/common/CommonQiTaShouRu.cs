/*
 * Holds the SQL text for the QiTaShouRu table as constants: an insert, a full update and a state
 * update keyed by bh, an inclusive date-range query, and a lookup of the bh with the highest id
 * for numbering.
 */
using System.Linq;

namespace QuateVex.common
{
    public class CommonQiTaShouRu
    {
        #region sql

        public const string sql_addQiTaShouRu = "insert into QiTaShouRu(bh,zdate,oper,danwei,ztype,bank,acc,je,xm,FpType,FpHao,JsType,JsAcc,ZpHao,PzHao,wb,state,shr,des) " +
            "values(@bh,@zdate,@oper,@danwei,@ztype,@bank,@acc,@je,@xm,@FpType,@FpHao,@JsType,@JsAcc,@ZpHao,@PzHao,@wb,@state,@shr,@des)";

        public const string sql_updateQiTaShouRuState = "update QiTaShouRu set state=@state,shr=@shr where bh=@bh";

        /// <summary>
        /// bh comes last here, after the set columns, while the insert binds it first.
        /// </summary>
        public const string sql_updateQiTaShouRuByBh = "update QiTaShouRu set zdate=@zdate,oper=@oper,danwei=@danwei,ztype=@ztype,bank=@bank,acc=@acc," +
            "je=@je,xm=@xm,FpType=@FpType,FpHao=@FpHao,JsType=@JsType,JsAcc=@JsAcc,ZpHao=@ZpHao,PzHao=@PzHao,wb=@wb,state=@state,shr=@shr,des=@des " +
            " where bh=@bh";

        public const string sql_getQiTaShouRuByDate = "select * from QiTaShouRu where zdate>=@bd and zdate<=@ed";

        public const string sql_getNewBh = "select top 1 bh from QiTaShouRu order by id desc";

        #endregion
    }
}
