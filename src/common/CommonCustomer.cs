/*
 * Holds the Customer table's SQL as const strings whose @-named parameters callers must bind. The
 * name search is a substring match capped at 10 rows. sql_getKNoByCusBh reaches Ka rows through
 * the KaBh values of the Vip rows for one CusBh.
 */
using System.Linq;

namespace QuateVex.common
{
    public class CommonCustomer
    {
        /// <summary>
        /// Returns the bh of the row with the largest id, or no row when Customer is empty.
        /// </summary>
        public const string sql_getNewBh = "select top 1 bh from Customer order by id desc";

        //创建新客户
        public const string sql_createCustomer = "insert into Customer(bh,Name,CType,Sq,Addr,Lxr,Tel,VType,Mob,Fax,Sex,Bank1,Acc1,Bank2,Acc2,Bank3,Acc3,Fzr,PostCode,Email,Tx,VBh,VDate,Des) values(@bh,@Name,@CType,@Sq,@Addr,@Lxr,@Tel,@VType,@Mob,@Fax,@Sex,@Bank1,@Acc1,@Bank2,@Acc2,@Bank3,@Acc3,@Fzr,@PostCode,@Email,@Tx,@VBh,@VDate,@Des)";
        //更新
        public const string sql_updateCustomer = "update Customer set Name=@Name,CType=@CType,Sq=@Sq,Addr=@Addr,Lxr=@Lxr,Tel=@Tel,VType=@VType,Mob=@Mob,Fax=@Fax,Sex=@Sex,Bank1=@Bank1,Acc1=@Acc1,Bank2=@Bank2,Acc2=@Acc2,Bank3=@Bank3,Acc3=@Acc3,Fzr=@Fzr,PostCode=@PostCode,Email=@Email,Tx=@Tx,VBh=@VBh,VDate=@VDate,Des=@Des  where bh=@bh";
        //获取
        public const string sql_getCustomerByName = "select  top 10 * from Customer where Name like '%'+@Name+'%'";
        /// <summary>
        /// Exact match with no row cap, unlike the name search.
        /// </summary>
        public const string sql_getCustomerByBh = "select * from Customer where bh=@bh";
        //删除客户
        public const string sql_deleteCustomerByBh = "delete from Customer where bh=@bh";
        //查询卡号
        public const string sql_getKNoByCusBh = "select kno from Ka where bh in (select KaBh from Vip where CusBh =@CusBh)";


    }
}
