/*
 * Declares a header-and-detail record pair, with a key generator for each level. addDiaoBoDetail
 * ties a line to its header through DiaoBoBh, and updateDiaoBoState rewrites state and shr by key.
 * The queries filter headers by a date range, either alone or combined with sqr, oper or ywy.
 */
using System;

namespace QuateVex.inter
{
    public interface IDiaoBo
    {
        string getNewBh();
        string getBhDiaoBoDetail();
        bool addDiaoBoRec(string bh, DateTime zdate, string oper, string ywy, string sqr, string cck, string rck, string state, string shr, string des);
        bool addDiaoBoDetail(string bh, string DiaoBoBh, string ItemBh, string ItemName, string gg, string unit, decimal price, decimal num, string cx, string des);
        bool updateDiaoBoState(string bh, string state, string shr);
        System.Data.DataTable getDiaoBoRecByDate(DateTime bd, DateTime ed);
        System.Data.DataTable getDiaoBoDetailByBh(string DiaoBoBh);
        System.Data.DataTable getDiaoBoByDateSqr(DateTime bd, DateTime ed,string sqr);
        System.Data.DataTable getDiaoBoByDateOper(DateTime bd, DateTime ed, string oper);
        System.Data.DataTable getDiaoBoByDateYwy(DateTime bd, DateTime ed, string ywy);
        /// <summary>
        /// Each of the three filters has a second variant with an identical signature, so the
        /// parameter list alone does not tell the two apart.
        /// </summary>
        System.Data.DataTable getDiaoBoByDateSqr2(DateTime bd, DateTime ed, string sqr);
        System.Data.DataTable getDiaoBoByDateOper2(DateTime bd, DateTime ed, string oper);
        System.Data.DataTable getDiaoBoByDateYwy2(DateTime bd, DateTime ed, string ywy);
    }
}
