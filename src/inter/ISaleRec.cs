/*
 * Declares a header-and-detail record pair for records that carry CusBh and CusName. getBh and
 * getBhSaleRecDetail supply keys, addSaleRecDetail links lines through SaleRecBh, and
 * updateSaleRecState sets state and shr. Many queries read headers by customer key, by date range,
 * or by both.
 */
using System;
using System.Data;

namespace QuateVex.inter
{
    public interface ISaleRec
    {
        string getBh();
        string getBhSaleRecDetail();
        /// <summary>
        /// Takes both state and state2, yet updateSaleRecState accepts only one state value.
        /// </summary>
        bool addSaleRec(string bh, string oper, string ywy,string CusBh,string CusName, string jsType,string jsKaBh, string gmdh, DateTime sdate, string jbr,  string saler, decimal ckje, decimal yhje, decimal ysje, decimal ssje, string fph, string FpType, 
DateTime SkDate, string FkType, string sz, decimal sj, decimal syjf, decimal ydjf, string jfyt, string bxwx, DateTime zdate, string state,string state2, string shr, string des);
        bool addSaleRecDetail(string bh, string SaleRecBh, string ItemBh, string ItemBm, string ItemName, string SaleType, string unit, decimal num, decimal price,decimal price2, decimal je, string oper, string des);
        /// <summary>
        /// The key is last, after state and shr. These are all strings, so arguments given in
        /// bh-first order would still compile.
        /// </summary>
        bool updateSaleRecState(string state, string shr, string bh);
        DataTable getSaleRecByCusBh(string cusBh);
        DataTable getSaleRecByCusBh2(string cusBh);
        DataTable getSaleRecByDate(DateTime bd, DateTime ed);
        /// <summary>
        /// Takes cusBh before the date range, while getSaleRecByDateCus takes the range first and
        /// the customer filter last.
        /// </summary>
        DataTable getSaleRecByCusBhAndDate(string cusBh,DateTime bd,DateTime ed);
        DataTable getSaleRecByCusBhAndDate2(string cusBh, DateTime bd, DateTime ed);
        DataTable getSaleRecByDateCus(DateTime bd, DateTime ed,string cus);
        DataTable getSaleRecByDateOper(DateTime bd, DateTime ed, string oper);
        DataTable getSaleRecByDateYwy(DateTime bd, DateTime ed, string ywy);
        DataTable getSaleRecDetailBySaleRecBh(string SaleRecBh);
        System.Data.DataTable getSaleRecByDateCus2(DateTime bd, DateTime ed, string cus);
        System.Data.DataTable getSaleRecByDateOper2(DateTime bd, DateTime ed, string oper);
        System.Data.DataTable getSaleRecByDateYwy2(DateTime bd, DateTime ed, string ywy);
    }
}
