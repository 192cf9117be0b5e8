/*
 * Declares a contract for ZhuanZhang records keyed by bh: creating them, changing their state,
 * deleting them, and querying them as DataTable rows.
 */
using System;using System.Data;
namespace QuateVex.inter
{
    public interface IZhuanZhang
    {
        string getNewBh();
        bool addZhuanZhang(string bh,DateTime zdate,string oper,string dtype,string jstype,string fbank,string facc,string sbank,string sacc,decimal je,string zphao,string pzhao,string state,string shr,string des);
        bool updateZhuanZhangState(string bh, string state, string shr);
        bool deleteZhuanZhang(string bh);
        /// <summary>
        /// Returns the records between bd and ed; each implementation decides whether the bounds
        /// are inclusive.
        /// </summary>
        DataTable getZhuanZhangByDate(DateTime bd,DateTime ed);
        DataTable getZhuanZhangBySacc(string sacc);
    }
}
