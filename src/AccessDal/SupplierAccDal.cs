/*
 * Adds, changes, removes and finds suppliers through one BaseDal, with the SQL written inline. A
 * new row takes its key from getBh, and update and delete then address it by bh. Name lookups come
 * in two kinds: a containment list for searching, and an exact match that returns just the bh.
 */
using System;
using System.Data;
using QuateVex.inter;

namespace QuateVex.AccessDal
{
    /// <summary>
    /// Data access for suppliers (table Supplier), keyed by bh.
    /// </summary>
    public class SupplierAccDal : ISupplier
    {
        private readonly BaseDal dal = new BaseDal();

        public string getBh()
        {
            // Next Supplier bh, to pass as bh to createSupplier.
            return dal.getNewBh("Supplier");
        }

        public bool createSupplier(string bh, string Name, string DistrictBh, string SupCategoryBh, string Tel, string Fax, string Contact, string Mobile, string Address, string YeWuYuan, string FpType, string Email,
string PostCode, string Bank, string Account, string Tax, string PayType, decimal PayZhouQi, string PayDay, decimal Xyed, decimal ToPay, decimal NoPay, decimal ToPayBefore, string state, string Des)
        {
            // Values run in column order, bh first. Xyed, ToPay, NoPay, ToPayBefore and PayZhouQi
            // go as decimals, and PayDay goes as a string.
            return dal.execute("insert into Supplier(bh,Name,DistrictBh,SupCategoryBh,Tel,Fax,Contact,Mobile,Address,YeWuYuan,FpType,Email,PostCode,Bank,Account,Tax,PayType,PayZhouQi,PayDay,Xyed,ToPay,NoPay,ToPayBefore,state,Des) " +
                "values(@bh,@Name,@DistrictBh,@SupCategoryBh,@Tel,@Fax,@Contact,@Mobile,@Address,@YeWuYuan,@FpType,@Email,@PostCode,@Bank,@Account,@Tax,@PayType,@PayZhouQi,@PayDay,@Xyed,@ToPay,@NoPay,@ToPayBefore,@state,@Des)",
                bh, Name, DistrictBh, SupCategoryBh, Tel, Fax, Contact, Mobile, Address, YeWuYuan, FpType, Email, PostCode, Bank, Account, Tax, PayType, PayZhouQi, PayDay, Xyed, ToPay, NoPay, ToPayBefore, state, Des);
        }

        public bool updateSupplier(string Name, string DistrictBh, string CusSupCategoryBh, string Tel, string Fax, string Contact, string Mobile, string Address, string YeWuYuan, string FpType, string Email,
string PostCode, string Bank, string Account, string Tax, string PayType, decimal PayZhouQi, string PayDay, decimal Xyed, decimal ToPay, decimal NoPay, decimal ToPayBefore, string state, string Des, string bh)
        {
            // The parameter CusSupCategoryBh fills the SupCategoryBh column, and bh is last
            // because it sits in the where clause. Every column is overwritten, so pass current
            // values for fields that are not changing.
            return dal.execute("update Supplier set Name=@Name,DistrictBh=@DistrictBh,SupCategoryBh=@SupCategoryBh,Tel=@Tel,Fax=@Fax,Contact=@Contact,Mobile=@Mobile,Address=@Address,YeWuYuan=@YeWuYuan,FpType=@FpType,Email=@Email," +
                "PostCode=@PostCode,Bank=@Bank,Account=@Account,Tax=@Tax,PayType=@PayType,PayZhouQi=@PayZhouQi,PayDay=@PayDay,Xyed=@Xyed,ToPay=@ToPay,NoPay=@NoPay,ToPayBefore=@ToPayBefore,state=@state,Des=@Des where bh=@bh",
                Name, DistrictBh, CusSupCategoryBh, Tel, Fax, Contact, Mobile, Address, YeWuYuan, FpType, Email, PostCode, Bank, Account, Tax, PayType, PayZhouQi, PayDay, Xyed, ToPay, NoPay, ToPayBefore, state, Des, bh);
        }

        public bool deleteSupplier(string bh)
        {
            // Removes the row only; nothing here looks for records that still refer to this bh.
            return dal.execute("delete from Supplier where bh=@bh", bh);
        }

        /// <summary>
        /// Every supplier whose Name contains the text; "" lists all.
        /// </summary>
        public DataTable getSupplierByName(string name)
        {
            return dal.getDataTable("select * from Supplier where Name like '%'+@Name+'%' order by id", name);
        }

        /// <summary>
        /// The bh of the supplier with exactly this name; "" when none.
        /// </summary>
        public string getSupBhByName(string Name)
        {
            // Exact equality, so "North" does not find "North Depot".
            DataTable dt = dal.getDataTable("select bh from Supplier where Name=@Name", Name);
            // A null table from a failed read and an empty table both yield "". When several
            // suppliers share the name, the first row returned wins, and with no order by that
            // choice is not fixed. A null bh reads as "".
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }
    }
}
