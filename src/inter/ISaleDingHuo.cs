/*
 * Declares a header-and-detail record pair, with key generators for each level.
 * addSaleDingHuoDetail links lines to their header through SaleDingHuoBh, and a state update
 * rewrites state and shr. Queries read by date range, either alone or with cus, oper or ywy, and
 * each filter has a second variant.
 */
using System;

namespace QuateVex.inter
{
    public interface ISaleDingHuo
    {
        string getNewBh();
        string getNewBhSaleDingHuoDetail();
        bool addSaleDingHuo(string bh, DateTime zdate, string oper, string ywy, string cusbh, string js,string hy, string fptype, string ht, string bj,DateTime xq,DateTime yj,DateTime yxq, string addr,decimal dje, string bz, string state, string shr, string des);
        bool addSaleDingHuoDetail(string bh, string SaleDingHuoBh, string ItemBh, string ItemName, string gg, string unit,decimal num, decimal price,decimal je,decimal dc, decimal shv,decimal she, string des);
        /// <summary>
        /// The key comes last here, after state and shr, whereas most state updates in these
        /// interfaces take bh first. All three parameters are strings, so a wrong order still
        /// compiles.
        /// </summary>
        bool updateSaleDingHuoState(string state, string shr, string bh);
        System.Data.DataTable getSaleDingHuoByDate(DateTime bd, DateTime ed);
        System.Data.DataTable getSaleDingHuoDetailBySaleDingHuoBh(string SaleDingHuoBh);
        System.Data.DataTable getSaleDingHuoByDateCus(DateTime bd, DateTime ed,string cus);
        System.Data.DataTable getSaleDingHuoByDateOper(DateTime bd, DateTime ed, string oper);
        System.Data.DataTable getSaleDingHuoByDateYwy(DateTime bd, DateTime ed, string ywy);
        System.Data.DataTable getSaleDingHuoByDateCus2(DateTime bd, DateTime ed, string cus);
        System.Data.DataTable getSaleDingHuoByDateOper2(DateTime bd, DateTime ed, string oper);
        System.Data.DataTable getSaleDingHuoByDateYwy2(DateTime bd, DateTime ed, string ywy);
    }
}
