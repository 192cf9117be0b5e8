/*
 * Declares a header-and-detail record pair. getNewBh and getNewBhRuKuDetail supply keys, and
 * addRuKuDetail ties a line to its header through RuKuRecBh. updateRuKuState rewrites state and
 * shr. The queries filter headers by date range, either alone or with sqr, oper or ywy.
 */
using System;

namespace QuateVex.inter
{
    public interface IRuKu
    {
        string getNewBh();
        string getNewBhRuKuDetail();
        /// <summary>
        /// Argument order differs from the sibling header methods: zdate comes fourth, after res
        /// and oper, and shr precedes state. Both of those are strings, so swapping them still
        /// compiles.
        /// </summary>
        bool addRuKuRec(string bh,string res, string oper, DateTime zdate, string ckbh, string ywy, string ysdh, string sqr, string shr, string state, string des);
        bool addRuKuDetail(string bh, string RuKuRecBh, string ItemBh, string ItemName, string CangWei, decimal price, decimal num, string des);
        bool updateRuKuState(string bh, string state, string shr);
        System.Data.DataTable getRuKuRecByDate(DateTime bd, DateTime ed);
        System.Data.DataTable getDetailByRuKuRecBh(string RuKuRecBh);
        System.Data.DataTable getRuKuByDateSqr(DateTime bd, DateTime ed,string sqr);
        System.Data.DataTable getRuKuByDateOper(DateTime bd, DateTime ed, string oper);
        System.Data.DataTable getRuKuByDateYwy(DateTime bd, DateTime ed, string ywy);
        System.Data.DataTable getRuKuByDateSqr2(DateTime bd, DateTime ed, string sqr);
        System.Data.DataTable getRuKuByDateOper2(DateTime bd, DateTime ed, string oper);
        System.Data.DataTable getRuKuByDateYwy2(DateTime bd, DateTime ed, string ywy);
    }
}
