/*
 * Declares a header-and-detail record pair. getNewBh and getNewBhZengSongRuKuDetail supply keys,
 * and addZengSongRuKuDetail links each line through ZsRecBh. updateZengSongRuKuState sets state
 * and shr. Headers are read by date range, either alone or with sup, oper or ywy, and each filter
 * has a second variant.
 */
using System;

namespace QuateVex.inter
{
    public interface IZengSongRuKuRec
    {
        string getNewBh();
        string getNewBhZengSongRuKuDetail();
        bool addZengSongRuKuRec(string bh, string supbh, string ckbh, string ysdh, string jsr, DateTime zdate, string state, string oper, string shr, string des);
        /// <summary>
        /// Lines take bm and tm for the goods rather than an item key.
        /// </summary>
        bool addZengSongRuKuDetail(string bh, string ZsRecBh, string bm, string tm, string name, string unit, decimal num, decimal price, string kw, string des);
        bool updateZengSongRuKuState(string bh, string state, string shr);
        System.Data.DataTable getZengSongRuKuDetailByZengSongRuKuBh(string ZengSongRuKuBh);
        System.Data.DataTable getZengSongRuKuByDate(DateTime bd, DateTime ed);
        System.Data.DataTable getZengSongRuKuRecByDateSup(DateTime bd, DateTime ed, string sup);
        System.Data.DataTable getZengSongRuKuRecByDateOper(DateTime bd, DateTime ed, string oper);
        System.Data.DataTable getZengSongRuKuRecByDateYwy(DateTime bd, DateTime ed, string ywy);
        System.Data.DataTable getZengSongRuKuRecByDateSup2(DateTime bd, DateTime ed, string sup);
        System.Data.DataTable getZengSongRuKuRecByDateOper2(DateTime bd, DateTime ed, string oper);
        System.Data.DataTable getZengSongRuKuRecByDateYwy2(DateTime bd, DateTime ed, string ywy);
    }
}
