/*
 * Declares a single-level record keyed by bh, with a key generator, an insert, a state-and-shr
 * update, a full update and a date-range query.
 */
using System;

namespace QuateVex.inter
{
    public interface IQiTaYingShou
    {
        string getNewBh();
        bool addQiTaYingShou(string bh, DateTime zdate, string oper, string danwei, string ztype, string bank, string acc, decimal wye, decimal yye, decimal ys, DateTime qx, DateTime sdate, string state, string shr, string des);
        bool updateQiTaYingShouState(string bh, string state, string shr);
        /// <summary>
        /// Takes the insert's fields in the same order with bh last; this interface declares no
        /// delete.
        /// </summary>
        bool updateQiTaYingShouByBh(  DateTime zdate, string oper, string danwei, string ztype, string bank, string acc, decimal wye, decimal yye, decimal ys, DateTime qx, DateTime sdate, string state, string shr, string des,string bh);
        System.Data.DataTable getQiTaYingShouByDate(DateTime bd, DateTime ed);
    }
}
