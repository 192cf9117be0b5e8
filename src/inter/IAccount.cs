/*
 * Contract for account records: getBh returns a string key, add takes it first, update takes the
 * new values with the key last, and delete takes the key alone.
 */
using System.Data;

namespace QuateVex.inter
{
    /// <summary>
    /// Cash and bank accounts (table Account).
    /// </summary>
    public interface IAccount
    {
        string getBh();
        bool addAccount(string bh, string Name, string Bank, string Acc, decimal je, string des);
        bool updateAccount(string Name, string Bank, string Acc, decimal je, string des, string bh);
        bool deleteAccount(string bh);
        DataTable getAccount();
    }
}
