/*
 * Declares two related record sets, each with a key generator and a state-and-shr update. Change
 * records store each tracked value as a Before/After pair. Stock rows are keyed by bh but also
 * carry ItemBh and ItemBm. downKuCunNum and upKuCunNum move quantities and select rows by ItemBh
 * rather than by bh.
 */
using System;

namespace QuateVex.inter
{
    public interface IKcChangeRec
    {
        string getNewBhKcChangeRec();
        string getNewBhKuCun();
        /// <summary>
        /// Before and After come as adjacent decimal pairs for Price, Price2, Num, Top and Bottom,
        /// so swapping the two members of a pair still compiles.
        /// </summary>
        bool addKcChangeRec(string bh, DateTime TDate, string CkBh,string Cw, string ItemBh,string ItemBm,string TType, string ItemName, string ItemDes, 
        decimal PriceBefore,decimal PriceAfter,decimal Price2Before,decimal Price2After, decimal NumBefore,decimal NumAfter,
        decimal TopBefore,decimal TopAfter, decimal BottomBefore,decimal BottomAfter,string Reason, string EmpBh,string state,string shr, string Des);
        bool updateKcChangeRecState(string bh,string state,string shr);
        System.Data.DataTable getKcChangeRecByItemName(string ItemName);
        bool addKuCun(string bh, string ItemBh, string ItemBm,decimal Num, decimal Price,decimal Price2, decimal KcTop, decimal KcBottom,decimal Kcbj, string CkBh, string KuWei, string State, string shr, string Des);
        bool updateKuCunState(string bh, string state, string shr);
        bool updateKuCun(string ItemBh, string ItemBm, decimal Num, decimal Price, decimal Price2, decimal KcTop, decimal KcBottom, decimal Kcbj, string CkBh, string KuWei, string State, string shr, string Des, string bh);
        bool updateKuCun2(decimal Price, decimal Price2, string bh);
        System.Data.DataTable getKuCunByItemBm(string ItemBm);
        System.Data.DataTable getKuCunByItemBh(string ItemBh);
        System.Data.DataTable getKcChangeRecByItemNameDate(string ItemName,DateTime bd,DateTime ed);
        System.Data.DataTable getKcChangeRecByEmpDate(string emp, DateTime bd, DateTime ed);
        /// <summary>
        /// Both methods take num first and select by ItemBh, not by the stock row key bh.
        /// </summary>
        bool downKuCunNum(decimal num, string ItemBh);
        bool upKuCunNum(decimal num, string ItemBh);
    }
}
