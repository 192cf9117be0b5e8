/*
 * Holds the Emp table's SQL as const strings with @-named parameters. Delete and update find rows
 * by bh, while login and password change match on Name. sql_updateEmp leaves pwd untouched, so
 * only sql_updatePwd changes it, for every row with that Name.
 */
using System.Linq;

namespace QuateVex.common
{
    /// <summary>
    /// sql_login yields one count, where zero means no row matched that Name and pwd pair.
    /// </summary>
    public class CommonEmp
    {
        /// <summary>
        /// Reads the bh of the highest-id Emp row; an empty table yields no row.
        /// </summary>
        public const string sql_getNewBh = "select top 1 bh from Emp order by id desc";
        //创建新员工
        public const string sql_createEmp = "insert into Emp(bh,Name,pwd,State,Pic,BirthDay,Sex,XueLi,JiGuan,DepartBh,Pos,RuDate,PbType,IsY,CangKuBh,Tel,PostCode,HomeTel,Sfz,Email,Addr,Salary,Des) values(@bh,@Name,@pwd,@State,@Pic,@BirthDay,@Sex,@XueLi,@JiGuan,@DepartBh,@Pos,@RuDate,@PbType,@IsY,@CangKuBh,@Tel,@PostCode,@HomeTel,@Sfz,@Email,@Addr,@Salary,@Des)";

        //删除
        public const string sql_deleteEmp = "delete from Emp where bh=@bh";

        //更新
        public const string sql_updateEmp = "update Emp set Name=@Name,State=@State,Pic=@Pic,BirthDay=@BirthDay,Sex=@Sex," +
            "XueLi=@XueLi,JiGuan=@JiGuan,DepartBh=@DepartBh,Pos=@Pos,RuDate=@RuDate,PbType=@PbType,IsY=@IsY,CangKuBh=@CangKuBh,Tel=@Tel,PostCode=@PostCode,HomeTel=@HomeTel,Sfz=@Sfz,Email=@Email,Addr=@Addr,Salary=@Salary,Des=@Des " +
            "where bh=@bh";

        //获取
        public const string sql_getEmpByName = "select  top 10 * from Emp where Name like '%'+@Name+'%'";

        //登录
        public const string sql_login = "\tselect count(*) from Emp where Name=@Name and (pwd=@pwd)";

        //修改密码

        public const string sql_updatePwd = "update Emp set pwd=@pwd where Name=@Name";
    }
}
