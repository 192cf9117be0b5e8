/*
 * Stores and searches the Vip table. It inherits BaseDal rather than holding an instance, so
 * execute, getDataTable and the one-argument getNewBh are called on itself. Rows are keyed by bh,
 * and full rewrites, card-only rewrites and deletes each target one bh.
 */
using System;
using System.Data;
using QuateVex.inter;

namespace QuateVex.AccessDal
{
    public class VipAccDal : BaseDal, IVip
    {
        public string getNewBh()
        {
            // Calls the inherited getNewBh with the table name; overload resolution picks the
            // one-string version, not this method.
            return getNewBh("Vip");
        }

        public bool addVip(string bh, string CusBh, string name, string pz, string pp, string cx, string CPrice, string sex, string tel, string mob, string sfz, DateTime birth,
DateTime NjDate, string depart, decimal jf, string KaType, string KaBh, DateTime bd, DateTime ed, string state, string des)
        {
            // Values follow the column list. CPrice goes as a string, jf as a decimal, and birth,
            // NjDate, bd and ed as DateTime.
            return execute("insert into Vip(bh,CusBh,name,pz,pp,cx,CPrice,sex,tel,mob,sfz,birth,NjDate,depart,jf,KaType,KaBh,bd,ed,state,des) values(@bh,@CusBh,@name,@pz,@pp,@cx,@CPrice,@sex,@tel,@mob,@sfz,@birth,@NjDate,@depart,@jf,@KaType,@KaBh,@bd,@ed,@state,@des)",
                bh, CusBh, name, pz, pp, cx, CPrice, sex, tel, mob, sfz, birth, NjDate, depart, jf, KaType, KaBh, bd, ed, state, des);
        }

        public bool updateVipByBh(string CusBh, string name, string pz, string pp, string cx, string CPrice, string sex, string tel, string mob, string sfz, DateTime birth, DateTime NjDate, string depart, decimal jf, string KaType, string KaBh, DateTime bd, DateTime ed, string state, string des, string bh)
        {
            // Overwrites every field of the bh row, so fields that stay the same must be passed
            // back with their current values.
            return execute("update Vip set CusBh=@CusBh,name=@name,pz=@pz,pp=@pp,cx=@cx,CPrice=@CPrice,sex=@sex,tel=@tel,mob=@mob,sfz=@sfz,birth=@birth,NjDate=@NjDate,depart=@depart,jf=@jf,KaType=@KaType,KaBh=@KaBh,bd=@bd,ed=@ed,state=@state,des=@des where bh=@bh",
                CusBh, name, pz, pp, cx, CPrice, sex, tel, mob, sfz, birth, NjDate, depart, jf, KaType, KaBh, bd, ed, state, des, bh);
        }

        public bool updateVipByBh2(string KaType, string KaBh, string bh)
        {
            // Changes only KaType and KaBh.
            return execute("update Vip set KaType=@KaType,KaBh=@KaBh where bh=@bh", KaType, KaBh, bh);
        }

        public bool deleteVipByBh(string bh)
        {
            return execute("delete from Vip where bh=@bh", bh);
        }

        public DataTable getVipByName(string name)
        {
            // Matches by containment on name with no order by, so rows come back in whatever order
            // the database yields. An empty name lists every row that has a name.
            return getDataTable("select * from Vip where name like '%'+@name+'%'", name);
        }

        public DataTable getVipByPz(string pz)
        {
            // The same containment search, on pz.
            return getDataTable("select * from Vip where pz like '%'+@pz+'%'", pz);
        }
    }
}
