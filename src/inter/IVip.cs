/*
 * Declares records keyed by bh that also carry CusBh, KaType and KaBh. getNewBh supplies the key,
 * and two updates rewrite either every field or just KaType and KaBh. Rows are found by name or by
 * pz.
 */
using System;

namespace QuateVex.inter
{
    public interface IVip
    {
        string getNewBh();
        bool addVip(string bh, string CusBh, string name, string pz, string pp, string cx, string CPrice, string sex, string tel, string mob, string sfz,DateTime birth,
DateTime NjDate, string depart, decimal jf,  string KaType, string KaBh, DateTime bd, DateTime ed, string state, string des);
        bool updateVipByBh(string CusBh, string name, string pz, string pp, string cx,string CPrice, string sex, string tel, string mob, string sfz, DateTime birth, DateTime NjDate, string depart, decimal jf, string KaType, string KaBh, DateTime bd, DateTime ed, string state, string des,string bh);
        /// <summary>
        /// Changes only KaType and KaBh for one bh, leaving every other field to updateVipByBh.
        /// </summary>
        bool updateVipByBh2(string KaType, string KaBh, string bh);
        bool deleteVipByBh(string bh);
        System.Data.DataTable getVipByName(string name);
        System.Data.DataTable getVipByPz(string pz);
    }
}
