/*
 * Declares create, update, delete and lookup operations for records keyed by a string Bh.
 * getKNoByCusBh maps a CusBh to a single string rather than to a table of rows.
 */
using System;
using System.Data;

namespace QuateVex.inter
{
    public interface ICustomer
    {
        string getBh(); 
        bool createCustomer(string Bh, string Name, string CType, string Sq, string Addr, string Lxr, string Tel, string VType, string Mob, string Fax,  string Sex, string Bank1, string Acc1, string Bank2, string Acc2, string Bank3, string Acc3, string Fzr, string PostCode, string Email, string Tx, string VBh, DateTime VDate, string Des);
        /// <summary>
        /// Takes the same fields as createCustomer minus Bh, which moves to the end and selects the
        /// row to change.
        /// </summary>
        bool updateCustomer(string Name, string CType, string Sq, string Addr, string Lxr, string Tel, string VType, string Mob, string Fax, string Sex, string Bank1, string Acc1, string Bank2, string Acc2, string Bank3, string Acc3, string Fzr, string PostCode, string Email, string Tx, string VBh, DateTime VDate, string Des,string Bh);
        DataTable getCustomerByName(string Name);
        System.Data.DataTable getCustomerByBh(string bh);
        bool deleteCustomer(string bh);
        string getKNoByCusBh(string CusBh);
    }
}
