/*
 * Reads and writes the fields corp, tel, fax, addr, postcode, bank, acc and des2 through the
 * CommonInfo texts. Neither update takes a key, so which rows change is set by those texts alone.
 */
using System.Data;
using QuateVex.common;
using QuateVex.inter;

namespace QuateVex.AccessDal
{
    public class InfoAccDal : IInfo
    {
        private BaseDal dal = new BaseDal();

        public bool updateInfo(string corp, string tel, string fax, string addr, string postcode, string bank, string acc)
        {
            return dal.execute(CommonInfo.sql_updateInfo, corp, tel, fax, addr, postcode, bank, acc);
        }

        public bool updateInfo2(string des2)
        {
            return dal.execute(CommonInfo.sql_updateInfo2, des2);
        }

        public DataTable getInfo()
        {
            return dal.getDataTable(CommonInfo.sql_getInfo);
        }
    }
}
