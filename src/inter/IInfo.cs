/*
 * Declares two writes for one record that take no key, and one read returning that record as a
 * DataTable.
 */
namespace QuateVex.inter
{
    public interface IInfo
    {
        bool updateInfo(string corp, string tel, string fax, string addr, string postcode, string bank, string acc);
        bool updateInfo2(string des2);
        System.Data.DataTable getInfo();
    }
}
