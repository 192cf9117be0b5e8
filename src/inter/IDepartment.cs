/*
 * Declares a tree of records. createRoot adds a node with no parent and AddChildDepartment
 * attaches a node under Pbh. The getters read nodes by key, by parent key, by parent name, or all
 * at once.
 */
using System.Data;

namespace QuateVex.inter
{
    public interface IDepartment
    {
        string getBh();
        bool createRoot(string bh, string Name, string Leader, string Des);
        bool AddChildDepartment(string bh, string Name, string Pbh, string Leader, string Des);
        /// <summary>
        /// Takes a parent key, in contrast to deleteDepartmentByBh, which takes the node's own key.
        /// </summary>
        bool deleteDepartmentByPbh(string Pbh);
        int getCount();
        System.Data.DataTable getChildernDepartmentByPbh(string Pbh);
        DataTable getChildernDepartmentByPName(string Name);
        System.Data.DataTable getDepartmentAll();
        System.Data.DataTable getDepartmentNameByBh(string bh);
        System.Data.DataTable getRoot();
        bool updateDepartment(string name, string Leader, string Des, string bh);
        System.Data.DataTable getDepartmentByBh(string bh);
        bool deleteDepartmentByBh(string bh);
    }
}
