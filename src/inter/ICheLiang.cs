/*
 * Declares the contract for one set of records keyed by a string bh. getBh supplies the next key;
 * addCheLiang, updateCheLiang and deleteCheLiangByBh write by that key and answer with a bool.
 * Four lookups return System.Data.DataTable results, found by bh, CusName, CusBh or pz.
 */
using System;
using System.Data;

namespace QuateVex.inter
{
    public interface ICheLiang
    {
        string getBh();
        bool addCheLiang(string bh, string CusBh, string CusName, string Lxr, string Tel, string Xh, string Pz, string Pp, string Jg, string Ys, string Vin, string FdjBm, string DpBm, string CjBm, string Ltppq, string Ltpph, string Ltggq, string Ltggh, string Yxpp, string Dppp, string Lwppq, string Lwpph, string Lwggq, string Lwggh, string Dpgg, decimal Pql, string Sfyzyx, string Sfyzlw, string Cyltpp, string Cyltgg, decimal Cslc, decimal Ypjlc, DateTime HtDate, DateTime CjDate, DateTime HyDate, string Des);
        /// <summary>
        /// The fields arrive in the same order as addCheLiang, except that bh moves from first
        /// place to the end, where it selects the row to change.
        /// </summary>
        bool updateCheLiang(string CusBh, string CusName, string Lxr, string Tel, string Xh, string Pz, string Pp, string Jg, string Ys, string Vin, string FdjBm, string DpBm, string CjBm, string Ltppq, string Ltpph, string Ltggq, string Ltggh, string Yxpp, string Dppp, string Lwppq, string Lwpph, string Lwggq, string Lwggh, string Dpgg, decimal Pql, string Sfyzyx, string Sfyzlw, string Cyltpp, string Cyltgg, decimal Cslc, decimal Ypjlc, DateTime HtDate, DateTime CjDate, DateTime HyDate, string Des,string bh);
        bool deleteCheLiangByBh(string bh);
        System.Data.DataTable getCheLiangByBh(string bh);
        System.Data.DataTable getCheLiangByCusName(string Name);
        System.Data.DataTable getCheLiangByCusBh(string CusBh);
        System.Data.DataTable getCheLiangByPz(string pz);
    }
}
