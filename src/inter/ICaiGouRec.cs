using System;
using System.Data;

namespace QuateVex.inter
{
    /// <summary>
    /// Contract for purchase documents (CaiGouRec) and their lines (CaiGouDetail).
    /// The unsuffixed queries list '已审核' documents, the ones ending in 2 list '未审核' ones.
    /// </summary>
    public interface ICaiGouRec
    {
        string getNewBhCaiGouRec();
        string getNewBhCaiGouDetail();
        /// <summary>
        /// sup is the supplier's bh and ck the warehouse's bh.
        /// </summary>
        bool addCaiGouRec(string bh, DateTime zdate, string oper, string sup, string ck, string ywy, string js, string fp, string hy, decimal ckje, decimal yhje, decimal yfje, decimal sfje, decimal yf, DateTime fdate, DateTime xdate, string jsr, string dhbh, string state, string shr, string des);
        bool addCaiGouDetail(string bh, string CaiGouRecBh, string ItemBh, string ItemName, string gg, string unit, decimal num, decimal price, decimal je, decimal dc, decimal shui, string des);
        bool updateCaiGouState(string state, string bh, string shr);
        DataTable getCaiGouByDateSup(DateTime sd, DateTime ed, string sup);
        DataTable getCaiGouByDateOper(DateTime sd, DateTime ed, string oper);
        DataTable getCaiGouByDateYwy(DateTime sd, DateTime ed, string ywy);
        DataTable getCaiGouByDateSup2(DateTime sd, DateTime ed, string sup);
        DataTable getCaiGouByDateOper2(DateTime sd, DateTime ed, string oper);
        DataTable getCaiGouByDateYwy2(DateTime sd, DateTime ed, string ywy);
        DataTable getDetailByCaiGouRecBh(string CaiGouRecBh);
    }
}
