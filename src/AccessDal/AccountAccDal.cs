/*
 * Stores bank accounts in the Account table through BaseDal, which binds values by position, so
 * each argument list follows its placeholders. Failures come back as false or null rather than as
 * exceptions.
 */
using System;
using System.Data;
using QuateVex.inter;

namespace QuateVex.AccessDal
{
    public class AccountAccDal : IAccount
    {
        private readonly BaseDal dal = new BaseDal();

        public string getBh()
        {
            // Numbers follow the newest row by id: a latest bh of Account-7 gives Account-8, and
            // an empty table gives Account-1.
            return dal.getNewBh("Account");
        }

        public bool addAccount(string bh, string Name, string Bank, string Acc, decimal je, string des)
        {
            return dal.execute("insert into Account(bh,Name,Bank,Acc,je,des) values(@bh,@Name,@Bank,@Acc,@je,@des)", bh, Name, Bank, Acc, je, des);
        }

        public bool updateAccount(string Name, string Bank, string Acc, decimal je, string des, string bh)
        {
            // bh goes last because its placeholder sits in the where clause, after the fields
            // being set.
            return dal.execute("update Account set Name=@Name,Bank=@Bank,Acc=@Acc,je=@je,des=@des where bh=@bh", Name, Bank, Acc, je, des, bh);
        }

        public bool deleteAccount(string bh)
        {
            return dal.execute("delete from Account where bh=@bh", bh);
        }

        public DataTable getAccount()
        {
            return dal.getDataTable("select * from Account order by id");
        }
    }
}
