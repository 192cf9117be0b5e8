/*
 * Manages warehouse rows by forwarding each call's arguments, in placeholder order, to the
 * matching CommonCangKu text through BaseDal. Writes report false on failure and reads report
 * null.
 */
using System;
using System.Data;
using QuateVex.inter;
using QuateVex.common;

namespace QuateVex.AccessDal
{
    /// <summary>
    /// Data access for warehouses, on the CangKu texts of CommonCangKu.
    /// </summary>
    public class CangKuAccDal : ICangKu
    {
        private readonly BaseDal dal = new BaseDal();

        public string getBh()
        {
            // Takes the number after the '-' in the value sql_getNewBh returns and adds one, under
            // the prefix CangKu.
            return dal.getNewBh(CommonCangKu.sql_getNewBh, "CangKu");
        }

        public bool addCk(string bh, string name, string addr, string fzr, string tel, string fax, string des)
        {
            return dal.execute(CommonCangKu.sql_addck, bh, name, addr, fzr, tel, fax, des);
        }

        public DataTable getCkByName(string name)
        {
            return dal.getDataTable(CommonCangKu.sql_getCkByName, name);
        }

        public DataTable getCkByAddr(string addr)
        {
            return dal.getDataTable(CommonCangKu.sql_getCkByAddr, addr);
        }

        public DataTable getCkByFzr(string fzr)
        {
            return dal.getDataTable(CommonCangKu.sql_getCkByFzr, fzr);
        }

        public bool updateCk(string name, string addr, string fzr, string tel, string fax, string des, string bh)
        {
            // bh is bound last, after the fields it updates.
            return dal.execute(CommonCangKu.sql_updateCk, name, addr, fzr, tel, fax, des, bh);
        }

        public bool delCk(string bh)
        {
            return dal.execute(CommonCangKu.sql_delCk, bh);
        }

        public string getBhByName(string name)
        {
            // Returns the first column of the first row, or an empty string when no row matches or
            // the query fails, so callers cannot tell those two cases apart.
            DataTable dt = dal.getDataTable(CommonCangKu.sql_getBhByName, name);
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }
    }
}
