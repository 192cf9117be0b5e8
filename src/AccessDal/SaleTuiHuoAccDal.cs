/*
 * Moves sales-return headers and their lines between callers and a BaseDal, never writing SQL
 * itself. Each method is one call whose values follow the placeholders of the matching constant,
 * so any change to a constant must be matched here. The queries come in pairs by cus, oper and
 * ywy, and the methods ending in 2 use a second constant for each.
 */
using System;
using System.Data;
using QuateVex.inter;
using QuateVex.common;

namespace QuateVex.AccessDal
{
    /// <summary>
    /// Data access for sales returns (SaleTuiHuoRec) and their lines (SaleTuiHuoDetail), on
    /// CommonSaleTuiHuoRec's SQL. Failures come back as false, null or "return_error".
    /// </summary>
    public class SaleTuiHuoAccDal : ISaleTuiHuoRec
    {
        private readonly BaseDal dal = new BaseDal();

        public string getNewBh()
        {
            // Both key methods use the two-argument getNewBh, each with its own key query.
            return dal.getNewBh(CommonSaleTuiHuoRec.sql_getNewBh, "SaleTuiHuoRec");
        }

        public string getNewBhSaleTuiHuoDetail()
        {
            return dal.getNewBh(CommonSaleTuiHuoRec.sql_getNewBhSaleTuiHuoDetail, "SaleTuiHuoDetail");
        }

        public bool addSaleTuiHuoRec(string bh, string SaleRecBh, string ckbh, string cusbh, DateTime zdate, string oper, string ywy, string JsType, string HyType, string FpType, string FpHao, decimal dc, string addr, DateTime sdate, DateTime qx, string state, string shr, string des)
        {
            // Holds SaleRecBh with the other header fields. The argument order must match the
            // placeholders of sql_addSaleTuiHuoRec.
            return dal.execute(CommonSaleTuiHuoRec.sql_addSaleTuiHuoRec, bh, SaleRecBh, ckbh, cusbh, zdate, oper, ywy, JsType, HyType, FpType, FpHao, dc, addr, sdate, qx, state, shr, des);
        }

        public bool addSaleTuiHuoDetail(string bh, string SaleTuiHuoRecBh, string ItemBm, string name, string gg, string unit, decimal num, decimal price, decimal dc, decimal shui, string des)
        {
            // A line takes ItemBm, with num, price, dc and shui as decimals. Nothing here updates
            // stock.
            return dal.execute(CommonSaleTuiHuoRec.sql_addSaleTuiHuoDetail, bh, SaleTuiHuoRecBh, ItemBm, name, gg, unit, num, price, dc, shui, des);
        }

        public bool updateSaleTuiHuoState(string bh, string state, string shr)
        {
            // state, shr, then bh, matching the update's placeholders rather than the parameter
            // list.
            return dal.execute(CommonSaleTuiHuoRec.sql_updateSaleTuiHuoState, state, shr, bh);
        }

        public DataTable getSaleTuiHuoByDate(DateTime bd, DateTime ed)
        {
            return dal.getDataTable(CommonSaleTuiHuoRec.sql_getSaleTuiHuoByDate, bd, ed);
        }

        public DataTable getSaleTuiHuoDetailBySaleTuiHuoBh(string SaleTuiHuoBh)
        {
            // Lines of one return are looked up by the header's bh.
            return dal.getDataTable(CommonSaleTuiHuoRec.sql_getSaleTuiHuoDetailBySaleTuiHuoBh, SaleTuiHuoBh);
        }

        public DataTable getSaleTuiHuoByDateCus(DateTime bd, DateTime ed, string cus)
        {
            // bd, ed, then the search text. This holds for the plain and the 2 variants alike;
            // only the constant differs.
            return dal.getDataTable(CommonSaleTuiHuoRec.sql_getSaleTuiHuoByDateCus, bd, ed, cus);
        }

        public DataTable getSaleTuiHuoByDateOper(DateTime bd, DateTime ed, string oper)
        {
            return dal.getDataTable(CommonSaleTuiHuoRec.sql_getSaleTuiHuoByDateOper, bd, ed, oper);
        }

        public DataTable getSaleTuiHuoByDateYwy(DateTime bd, DateTime ed, string ywy)
        {
            return dal.getDataTable(CommonSaleTuiHuoRec.sql_getSaleTuiHuoByDateYwy, bd, ed, ywy);
        }

        public DataTable getSaleTuiHuoByDateCus2(DateTime bd, DateTime ed, string cus)
        {
            return dal.getDataTable(CommonSaleTuiHuoRec.sql_getSaleTuiHuoByDateCus2, bd, ed, cus);
        }

        public DataTable getSaleTuiHuoByDateOper2(DateTime bd, DateTime ed, string oper)
        {
            return dal.getDataTable(CommonSaleTuiHuoRec.sql_getSaleTuiHuoByDateOper2, bd, ed, oper);
        }

        public DataTable getSaleTuiHuoByDateYwy2(DateTime bd, DateTime ed, string ywy)
        {
            return dal.getDataTable(CommonSaleTuiHuoRec.sql_getSaleTuiHuoByDateYwy2, bd, ed, ywy);
        }
    }
}
