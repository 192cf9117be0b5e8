/*
 * SQL text for the Info table; both updates have no WHERE clause, so they change every row.
 */
namespace QuateVex.common
{
    public class CommonInfo
    {
        public const string sql_updateInfo = @" update Info set corp=@corp,tel=@tel,fax=@fax,addr=@addr,postcode=@postcode,bank=@bank,acc=@acc";
        public const string sql_updateInfo2 = @" update Info set des2=@des2 ";
        public const string sql_getInfo = @"select * from Info";
    }
}
