/*
 * Declares a header-and-detail record pair, with key generators for each level. The header links
 * back to another record through SaleRecBh, and detail lines link to the header through
 * SaleTuiHuoRecBh. A state update sets state and shr, and date-range queries can be narrowed by
 * cus, oper or ywy.
 */
using System;

namespace QuateVex.inter
{
    public interface ISaleTuiHuoRec
    {
        string getNewBh();
        string getNewBhSaleTuiHuoDetail();
        bool addSaleTuiHuoRec(string bh, string SaleRecBh,string ckbh,string cusbh,DateTime zdate,string oper, string ywy, string JsType, string HyType, string FpType, string FpHao,decimal dc, string addr, DateTime sdate, DateTime qx, string state, string shr, string des);
        /// <summary>
        /// Lines identify goods by ItemBm and name rather than by an item key parameter.
        /// </summary>
        bool addSaleTuiHuoDetail(string bh, string SaleTuiHuoRecBh, string ItemBm, string name, string gg, string unit, decimal num, decimal price, decimal dc, decimal shui, string des);
        /// <summary>
        /// Unlike updateSaleRecState, this method takes the key first.
        /// </summary>
        bool updateSaleTuiHuoState(string bh, string state, string shr);
        System.Data.DataTable getSaleTuiHuoByDate(DateTime bd, DateTime ed);
        System.Data.DataTable getSaleTuiHuoDetailBySaleTuiHuoBh(string SaleTuiHuoBh);
        System.Data.DataTable getSaleTuiHuoByDateCus(DateTime bd, DateTime ed, string cus);
        System.Data.DataTable getSaleTuiHuoByDateOper(DateTime bd, DateTime ed, string oper);
        System.Data.DataTable getSaleTuiHuoByDateYwy(DateTime bd, DateTime ed, string ywy);
        System.Data.DataTable getSaleTuiHuoByDateCus2(DateTime bd, DateTime ed, string cus);
        System.Data.DataTable getSaleTuiHuoByDateOper2(DateTime bd, DateTime ed, string oper);
        System.Data.DataTable getSaleTuiHuoByDateYwy2(DateTime bd, DateTime ed, string ywy);
    }
}
