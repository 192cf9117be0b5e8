/*
 * Declares records keyed by bh and tied to CusBh. It offers a key generator, an insert, a delete,
 * and reads by key or by CusBh; no update method is declared.
 */
using System;

namespace QuateVex.inter
{
    public interface IYingShouKuan
    {
        string getNewBh();
        bool addYingShouKuan(string bh, DateTime zdate, string oper, string CusBh, string ztype, string bank, string acc, decimal ys,decimal bys, DateTime qx,string ysdh,string des);
        bool deleteYingShouKuan(string bh);
        System.Data.DataTable getYingShouKuanByBh(string bh);
        System.Data.DataTable getYingShouKuanByCusBh(string CusBh);
    }
}
