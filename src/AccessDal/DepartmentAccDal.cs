/*
 * Keeps the department tree in Department, where each row points to its parent through Pbh and a
 * root is written with an empty Pbh. Most calls forward to CommonDepartment texts.
 * deleteDepartmentByPbh walks the tree itself and deletes children before their parent.
 */
using System;
using System.Data;
using QuateVex.inter;
using QuateVex.common;

namespace QuateVex.AccessDal
{
    /// <summary>
    /// Data access for the department tree, on the SQL texts of CommonDepartment; the stored
    /// procedures and GetChildern are done here in C#.
    /// </summary>
    public class DepartmentAccDal : IDepartment
    {
        private readonly BaseDal dal = new BaseDal();

        public string getBh()
        {
            // Numbered as Department-N from the value sql_getNewBh returns.
            return dal.getNewBh(CommonDepartment.sql_getNewBh, "Department");
        }

        public bool createRoot(string bh, string Name, string Leader, string Des)
        {
            // A root is an ordinary insert whose parent number is the empty string.
            return AddChildDepartment(bh, Name, "", Leader, Des);
        }

        public bool AddChildDepartment(string bh, string Name, string Pbh, string Leader, string Des)
        {
            return dal.execute(CommonDepartment.sql_addDepartment, bh, Name, Pbh, Leader, Des);
        }

        /// <summary>
        /// Deletes the node Pbh and, depth first, every department below it.
        /// </summary>
        public bool deleteDepartmentByPbh(string Pbh)
        {
            // For example, if A has children B and C and B has D, the calls delete D, then B, then
            // C, then A.
            DataTable dt = getChildernDepartmentByPbh(Pbh);
            // A failed child query stops the delete before anything at this level is removed.
            if (dt == null)
                return false;
            foreach (DataRow r in dt.Rows)
            {
                // Stops at the first failing subtree. Rows already deleted stay deleted, because
                // each execute runs on its own connection with no transaction.
                if (!deleteDepartmentByPbh(r["bh"].ToString()))
                    return false;
            }
            return dal.execute("delete from Department where bh=@bh", Pbh);
        }

        public int getCount()
        {
            DataTable dt = dal.getDataTable(CommonDepartment.sql_getCount);
            // A failed query gives 0; otherwise the first cell of the first row is the count.
            return dt == null ? 0 : Convert.ToInt32(dt.Rows[0][0]);
        }

        public DataTable getChildernDepartmentByPbh(string Pbh)
        {
            return dal.getDataTable(CommonDepartment.sql_getChildernDepartmentByPbh, Pbh);
        }

        public DataTable getChildernDepartmentByPName(string Name)
        {
            return dal.getDataTable(CommonDepartment.sql_getChildernDepartmentByPName, Name);
        }

        public DataTable getDepartmentAll()
        {
            return dal.getDataTable(CommonDepartment.sql_getDepartmentAll);
        }

        public DataTable getDepartmentNameByBh(string bh)
        {
            return dal.getDataTable(CommonDepartment.sql_getDepartmentNameByBh, bh);
        }

        public DataTable getRoot()
        {
            return dal.getDataTable(CommonDepartment.sql_getRoot);
        }

        public bool updateDepartment(string name, string Leader, string Des, string bh)
        {
            return dal.execute(CommonDepartment.sql_UpdateDepartment, name, Leader, Des, bh);
        }

        public DataTable getDepartmentByBh(string bh)
        {
            return dal.getDataTable(CommonDepartment.sql_getDepartmentByBh, bh);
        }

        public bool deleteDepartmentByBh(string bh)
        {
            return dal.execute(CommonDepartment.sql_deleteDepartmentByBh, bh);
        }
    }
}
