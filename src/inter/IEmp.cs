/*
 * Declares create, update and delete for records keyed by bh, plus two lookups by Name. Two
 * credential operations complete the set: UserLogin takes a name and password and answers with a
 * bool, and updatePwd takes a new password and a Name.
 */
using System;
using System.Data;

namespace QuateVex.inter
{
    public interface IEmp
    {
        string getBh(); 
        bool createEmp(string bh, string Name, string pwd, string State,string Pic, DateTime BirthDay, string Sex, string XueLi, string JiGuan, string DepartBh, string Pos, DateTime RuDate, string PbType, string IsY, string CangKuBh, string Tel, string PostCode, string HomeTel, string Sfz, string Email, string Addr, decimal Salary, string Des);
        bool deleteEmp(string EmployeeBh);
        /// <summary>
        /// Has no pwd parameter, so through this interface a password changes only by way of
        /// updatePwd.
        /// </summary>
        bool updateEmp(string Name, string State,string Pic, DateTime BirthDay, string Sex, string XueLi, string JiGuan, string DepartBh, string Pos, DateTime RuDate, string PbType, string IsY, string CangKuBh, string Tel, string PostCode, string HomeTel, string Sfz, string Email, string Addr, decimal Salary, string Des, string bh);
        System.Data.DataTable getEmpByName(string Name);
        System.Data.DataTable getEmpByName2(string Name);
        bool UserLogin(string name, string pwd);
        bool updatePwd(string newPwd, string Name);
    }
}
