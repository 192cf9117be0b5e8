/*
 * Declares create, update, delete and name lookups for records keyed by bh. getSupBhByName returns
 * one key string for a Name, while getSupplierByName returns rows.
 */
using System.Data;

namespace QuateVex.inter
{
    public interface ISupplier
    {
        string getBh(); 
        bool createSupplier(string bh, string Name, string DistrictBh, string SupCategoryBh,  string Tel,string Fax, string Contact, string Mobile,string Address, string YeWuYuan, string FpType, string Email, 
string PostCode, string Bank, string Account, string Tax, string PayType, decimal PayZhouQi, string PayDay,decimal Xyed, decimal ToPay, decimal NoPay, decimal ToPayBefore, string state, string Des);
        /// <summary>
        /// The third parameter is named CusSupCategoryBh here but SupCategoryBh in createSupplier;
        /// both sit in the same position. bh moves from first place to last.
        /// </summary>
        bool updateSupplier(string Name, string DistrictBh, string CusSupCategoryBh, string Tel, string Fax, string Contact, string Mobile, string Address, string YeWuYuan,  string FpType,string Email,
string PostCode, string Bank, string Account, string Tax, string PayType, decimal PayZhouQi, string PayDay, decimal Xyed, decimal ToPay, decimal NoPay, decimal ToPayBefore, string state,  string Des,string bh);
        bool deleteSupplier(string bh);
        DataTable getSupplierByName(string name);
        string getSupBhByName(string Name);
    }
}
