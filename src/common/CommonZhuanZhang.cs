/*
 * Holds the SQL text for transfer records in the ZhuanZhang table: adding a record, approving it
 * by setting state and shr, deleting it, finding records by date range or by receiving account,
 * and reading the bh of the newest record by id. Update and delete both find their row by bh.
 */
using System.Linq;
using System.Data.SqlClient;

namespace QuateVex.common
{
    public class CommonZhuanZhang
    {
        /// <summary>
        /// 转账流水添加
        /// </summary>
        public const string sql_addZhuanZhang = "insert into ZhuanZhang(bh,zdate,oper,dtype,jstype,fbank,facc,sbank,sacc,je,zphao,pzhao,state,shr,des) values(@bh,@zdate,@oper,@dtype,@jstype,@fbank,@facc,@sbank,@sacc,@je,@zphao,@pzhao,@state,@shr,@des)";
        /// <summary>
        /// 审核转账流水
        /// </summary>
        public const string sql_updateZhuanZhangState = "update  ZhuanZhang set state=@state,shr=@shr where bh=@bh";
        /// <summary>
        /// 删除转账流水
        /// </summary>
        public const string sql_deleteZhuanZhang = "delete from ZhuanZhang where bh=@bh";
        /// <summary>
        /// 转账流水查询，根据日期段
        /// </summary>
        public const string sql_getZhuanZhangByDate = "select * from ZhuanZhang where zdate>=@bd and zdate<=@ed";
        /// <summary>
        /// 转账流水查询，根据转入帐户
        /// </summary>
        public const string sql_getZhuanZhangBySacc = "select  top 10 * from ZhuanZhang where sacc like '%'+@sacc+'%'";
        /// <summary>
        /// 新转账待审核单号
        /// </summary>
        public const string sql_getNewBh = "select top 1 bh from ZhuanZhang order by id desc";
    }
}
