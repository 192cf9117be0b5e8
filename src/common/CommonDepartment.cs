/*
 * Collects the SQL text and stored procedure names for the Department table as constants, one
 * string per operation, for use by data access code. Departments form a tree in which Pbh holds
 * the bh of the parent.
 */
namespace QuateVex.common
{
    public class CommonDepartment
    {
        #region sql
        public const string sql_getNewBh = "select top 1 bh from Department order by id desc";

        public const string sp_createDepartment = "createDepartment";

        public const string sp_AddChildDepartment = "AddChildDepartment";

        public const string sql_addDepartment = " insert into Department(bh,Name,Pbh,Leader,Des) values(@bh,@Name,@Pbh,@Leader,@Des)";

        public const string sql_getChildernDepartmentByPbh = "select * from Department where Pbh=@Pbh";

        /// <summary>
        /// Finds children through the parent's name, so the name has to identify one department for
        /// the subquery comparison to work.
        /// </summary>
        public const string sql_getChildernDepartmentByPName = "select * from Department where Pbh=(select bh from Department where Name=@Name)";

        public const string sql_getDepartmentAll = "select * from Department";

        public const string sql_getDepartmentNameByBh = "select Name FROM Department where bh=@bh";

        public const string sql_getDepartmentByBh = "select * FROM Department where bh=@bh";

        public const string sql_getCount = "select count(*) from Department";

        public const string sql_deleteDepartmentByPbh = "delete from Department where bh in (select bh from GetChildern(@Pbh)) or bh=@Pbh";

        public const string sql_deleteDepartmentByBh = "delete from Department where bh like @bh";


        /// <summary>
        /// Roots are rows whose Pbh is null or empty.
        /// </summary>
        public const string sql_getRoot = "select * from Department where Pbh is null  or Pbh =''";


        public const string sql_UpdateDepartment = "update Department set Name=@Name ,Leader=@Leader,Des=@Des where bh=@bh";


        #endregion
    }
}
