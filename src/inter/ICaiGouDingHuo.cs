using System;
using System.Data;

namespace QuateVex.inter
{
    /// <summary>
    /// Contract for purchase orders (CaiGouDingHuo) and their lines (CaiGouDingHuoDetail), shaped as
    /// ISaleDingHuo with the supplier's bh (supbh) in the customer's place. Unsuffixed queries list
    /// '已审核' orders, the ones ending in 2 '未审核' ones.
    /// </summary>
    public interface ICaiGouDingHuo
    {
        string getNewBh();
        string getNewBhCaiGouDingHuoDetail();
        bool addCaiGouDingHuo(string bh, DateTime zdate, string oper, string ywy, string supbh, string js, string hy, string fptype, string ht, string bj, DateTime xq, DateTime yj, DateTime yxq, string addr, decimal dje, string bz, string state, string shr, string des);
        bool addCaiGouDingHuoDetail(string bh, string CaiGouDingHuoBh, string ItemBh, string ItemName, string gg, string unit, decimal num, decimal price, decimal je, decimal dc, decimal shv, decimal she, string des);
        bool updateCaiGouDingHuoState(string state, string shr, string bh);
        DataTable getCaiGouDingHuoByDate(DateTime bd, DateTime ed);
        DataTable getCaiGouDingHuoDetailByCaiGouDingHuoBh(string CaiGouDingHuoBh);
        DataTable getCaiGouDingHuoByDateSup(DateTime bd, DateTime ed, string sup);
        DataTable getCaiGouDingHuoByDateOper(DateTime bd, DateTime ed, string oper);
        DataTable getCaiGouDingHuoByDateYwy(DateTime bd, DateTime ed, string ywy);
        DataTable getCaiGouDingHuoByDateSup2(DateTime bd, DateTime ed, string sup);
        DataTable getCaiGouDingHuoByDateOper2(DateTime bd, DateTime ed, string oper);
        DataTable getCaiGouDingHuoByDateYwy2(DateTime bd, DateTime ed, string ywy);
    }
}
