/*
 * Declares records keyed by bh and tied to a supplier through SupBh. It offers a key generator, an
 * insert, a delete, and reads by key or by SupBh; no update is declared.
 */
using System;

namespace QuateVex.inter
{
    public interface IYingFuKuan
    {
        string getNewBh();
        bool addYingFuKuan(string bh, DateTime zdate, string oper, string SupBh, string ztype, string bank, string acc, decimal yf,decimal byf, DateTime qx, string ysdh, string des);
        bool deleteYingFuKuan(string bh);
        System.Data.DataTable getYingFuKuanByBh(string bh);
        System.Data.DataTable getYingFuKuanBySupBh(string SupBh);
    }
}
