/*
 * Declares operations for two levels of records, item types and items. getBhItemType and getBhItem
 * supply keys, and createItem links an item to its type through ItemTypeBh. Lookups read items by
 * Bm, by name, by key or by type.
 */
using System.Data;

namespace QuateVex.inter
{
    public interface IItem
    {
        string getBhItem();
        string getBhItemType();
        bool createItem(string bh, string ItemTypeBh, string Bm, string tm, string Name, string SupBh, string Unit, decimal Price, decimal Price2, decimal MemberPrice,
        decimal VipPrice, decimal Dc, decimal Lv, string Pp, decimal Gs, string HaveKc, string DepartBh, string DepartName, string Des);
        DataTable getItemByBm(string Bm);
        DataTable getItemByName(string Name);
        DataTable getItemByName2(string Name);
        DataTable getItemByBh(string bh);
        bool updateItemByBh(string ItemTypeBh, string Bm, string tm, string Name, string SupBh, string Unit, decimal Price, decimal Price2, decimal MemberPrice, decimal VipPrice, decimal Dc, decimal Lv, string Pp, decimal Gs, string HaveKc, string DepartBh, string DepartName, string Des, string bh);
        /// <summary>
        /// A narrower update that rewrites only Price and Price2 for one key, leaving every other
        /// column to updateItemByBh.
        /// </summary>
        bool updateItemByBh2(decimal Price, decimal Price2, string bh);
        bool deleteItem(string bh);
        bool addItemType(string bh, string Name, string Bm,string DepartBh, string DepartName, string Des);
        bool updateItemType(string Name, string Bm,  string DepartBh, string DepartName, string Des,string bh);
        bool deleteItemType(string bh);
        DataTable getItemType();
        DataTable getItemByItemTypeBh(string ItemTypeBh);
        DataTable getItemByName3(string name);
        System.Data.DataTable getItemTypeByName(string name);
        /// <summary>
        /// Answers with a bool for one itemBh rather than returning rows.
        /// </summary>
        bool haveKuCun(string itemBh);
    }
}
