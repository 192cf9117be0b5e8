/*
 * Declares a single-level record keyed by bh, with a key generator, an insert, a state-and-shr
 * update, a delete by key and a date-range query. It declares no full update.
 */
using System;

namespace QuateVex.inter
{
    public interface IQiTaYingFu
    {
        string getNewBh();
        bool addQiTaYingFu(string bh, DateTime zdate, string oper, string danwei, string ztype, string bank, string acc, decimal wye, decimal yye,decimal bye, DateTime qx, DateTime fdate, string state, string shr, string des);
        bool updateQiTaYingFuState(string bh, string state, string shr);
        bool deleteQiTaYingFuByBh(string bh);
        System.Data.DataTable getQiTaYingFuByDate(DateTime bd, DateTime ed);
    }
}
