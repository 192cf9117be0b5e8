/*
 * Saves, changes, finds and checks staff records by handing each CommonEmp SQL text and its values
 * to one shared BaseDal. BaseDal binds the values by position, not by name, so each argument list
 * must follow the order of the placeholders in its text; DateTime values such as BirthDay and
 * RuDate are bound as dates.
 */
using System;
using System.Data;
using QuateVex.inter;
using QuateVex.common;

namespace QuateVex.AccessDal
{
    /// <summary>
    /// Data access for staff records and login, on the SQL texts of CommonEmp. Values are bound
    /// in the order each text names them. Failures are reported as false, null or "return_error".
    /// </summary>
    public class EmpAccDal : IEmp
    {
        private readonly BaseDal dal = new BaseDal();

        public string getBh()
        {
            // An empty Emp table gives "Emp-1", a newest bh of "Emp-41" gives "Emp-42", and a
            // newest bh without a '-' gives "return_error".
            return dal.getNewBh(CommonEmp.sql_getNewBh, "Emp");
        }

        public bool createEmp(string bh, string Name, string pwd, string State, string Pic, DateTime BirthDay, string Sex, string XueLi, string JiGuan, string DepartBh, string Pos, DateTime RuDate, string PbType, string IsY, string CangKuBh, string Tel, string PostCode, string HomeTel, string Sfz, string Email, string Addr, decimal Salary, string Des)
        {
            return dal.execute(CommonEmp.sql_createEmp, bh, Name, pwd, State, Pic, BirthDay, Sex, XueLi, JiGuan, DepartBh, Pos, RuDate, PbType, IsY, CangKuBh, Tel, PostCode, HomeTel, Sfz, Email, Addr, Salary, Des);
        }

        public bool deleteEmp(string EmployeeBh)
        {
            return dal.execute(CommonEmp.sql_deleteEmp, EmployeeBh);
        }

        public bool updateEmp(string Name, string State, string Pic, DateTime BirthDay, string Sex, string XueLi, string JiGuan, string DepartBh, string Pos, DateTime RuDate, string PbType, string IsY, string CangKuBh, string Tel, string PostCode, string HomeTel, string Sfz, string Email, string Addr, decimal Salary, string Des, string bh)
        {
            // bh is passed after all the changed fields, so the text must take it in its last
            // placeholder.
            return dal.execute(CommonEmp.sql_updateEmp, Name, State, Pic, BirthDay, Sex, XueLi, JiGuan, DepartBh, Pos, RuDate, PbType, IsY, CangKuBh, Tel, PostCode, HomeTel, Sfz, Email, Addr, Salary, Des, bh);
        }

        /// <summary>
        /// At most 10 employees whose Name contains the text.
        /// </summary>
        public DataTable getEmpByName(string Name)
        {
            return dal.getDataTable(CommonEmp.sql_getEmpByName, Name);
        }

        /// <summary>
        /// Every employee whose Name contains the text.
        /// </summary>
        public DataTable getEmpByName2(string Name)
        {
            // Access joins the wildcards to the bound name, so an empty name matches every row
            // that has a Name.
            return dal.getDataTable("select * from Emp where Name like '%'+@Name+'%' order by id", Name);
        }

        public bool UserLogin(string name, string pwd)
        {
            try
            {
                DataTable dt = dal.getDataTable(CommonEmp.sql_login, name, pwd);
                // The query's first cell is read as a count, and only a count above zero logs in;
                // a failed query (null table), no row, or a cell that cannot be converted gives
                // false.
                return dt != null && dt.Rows.Count > 0 && Convert.ToInt32(dt.Rows[0][0]) > 0;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public bool updatePwd(string newPwd, string Name)
        {
            return dal.execute(CommonEmp.sql_updatePwd, newPwd, Name);
        }
    }
}
