/*
 * Declares several linked record sets, each with its own key generator: main records keyed by bh
 * that also carry a kno, type records, per-type setup lines, per-record lines, and history
 * records. addKaTypeSetup hangs lines off a type through KaTypeBh, and addKaTaoCanYe hangs lines
 * off a main record through KaBh.
 */
using System;

namespace QuateVex.inter
{
    public interface IKa
    {
        string getNewBh();
        string getNewBhKaType();
        string getNewBhKaRec();
        string getNewBhKaTypeSetup();
        string getNewBhKaTaoCanYe();
        bool addKa(string bh, string kno, string name, string pwd, string pz, DateTime fdate, string jsr, string bm, string KType, decimal price, decimal je, DateTime qx,string gw, string kstate, string des);
        /// <summary>
        /// Selects the row by bh, while updateKaJeByKNo selects it by kno; both take a je amount.
        /// </summary>
        bool updateKaJe(string bh, decimal je);
        bool addKaType(string bh, string KaTypeName, string KaName,decimal JpDc, int yxq, decimal price, string des);
        /// <summary>
        /// Takes the key last and has no parameters for KaTypeName or KaName, so this method cannot
        /// change those two fields set by addKaType.
        /// </summary>
        bool updateKaType2(decimal JpDc,int yxq, decimal price, string des, string bh);
        bool deleteKaType(string bh);
        System.Data.DataTable getKaByCusBh(string CusBh);
        System.Data.DataTable getKaType();
        /// <summary>
        /// Each history entry gets its own key from getNewBhKaRec, and getKaRecByKNo reads the
        /// entries back by KaNo.
        /// </summary>
        bool addKaRec(string bh, DateTime zdate, string oper, string KaNo, string KaType, string vname, decimal bje, decimal zje, decimal yje, decimal bnum, decimal ynum,string gw, string state, string shr, string des);
        bool deleteKaRec(string bh);
        System.Data.DataTable getKaByKNo(string kno);
        System.Data.DataTable getKaByKNo2(string kno);
        System.Data.DataTable getKaByPz(string pz);
        System.Data.DataTable getKaByName(string name);
        bool updateKaJeByKNo(string kno, decimal je);
        bool updateKaStateByBh(string kstate, string bh);
        System.Data.DataTable getKaRecByKNo(string KaNo);
        /// <summary>
        /// Selects by kno and takes pwd first, the reverse of the key-first order used by addKa.
        /// </summary>
        bool updateKaPwdByKNo(string pwd, string kno);

        System.Data.DataTable getKaTypeByBh(string bh);
        System.Data.DataTable getKaTypeByKaTypeName(string KaTypeName);
        System.Data.DataTable getKaTypeByKaTypeName2(string KaTypeName);
        System.Data.DataTable getKaTypeByKaTypeNameAndKaName(string KaTypeName,string KaName);
        System.Data.DataTable getKaTypeTaoCan();
        /// <summary>
        /// Lines are attached to a type through KaTypeBh, and getKaTypeSetupByKaTypeBh reads them
        /// back by that same key.
        /// </summary>
        bool addKaTypeSetup(string bh, string KaTypeBh,string ItemBh, decimal num, decimal price,decimal sf,string des);
        bool addKaTaoCanYe(string bh, string KaBh, string ItemBh, decimal num, decimal price, string des);
        System.Data.DataTable getKaTypeSetupByKaTypeBh(string KaTypeBh);
        System.Data.DataTable getKaTaoCanYeByKaBh(string KaBh);
        /// <summary>
        /// This lowers num of the line holding ItemBh on the card KaBh.
        /// </summary>
        bool downKaTaoCanYeByItemBh(decimal num, string ItemBh, string KaBh);
    }
}
