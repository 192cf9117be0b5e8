/*
 * Declares a header-and-detail record pair, with key generators and date-range reads. The header
 * takes rkbh and ckbh, and detail lines link to it through thbh.
 */
using System;

namespace QuateVex.inter
{
    public interface ITuiHuo
    {
        string getNewBh();
        string getNewBhTuiHuoDetail();
        bool addTuiHuoRec(string bh, string rkbh, string ckbh, string ywy, string oper, DateTime zdate, string supno, string jstype, string fptype, string fphao, string hytype,decimal dc, string addr, DateTime fdate, DateTime jdate, string state, string shr, string des);
        bool addTuiHuoDetail(string thbh, string bm, string tm, string name, decimal price, decimal dc, decimal num, decimal shui, string kw, string des);
        bool updateTuiHuoState(string bh, string state, string shr);
        System.Data.DataTable getTuiHuoRecByDate(DateTime bd, DateTime ed);
        System.Data.DataTable getTuiHuoDetailByBh(string TuiHuoBh);
        /// <summary>
        /// Sets only state by key, whereas updateTuiHuoState also takes shr.
        /// </summary>
        bool updateState(string bh, string state);
    }
}
