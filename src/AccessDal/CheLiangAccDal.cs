/*
 * Stores vehicle rows in CheLiang and reads them back by bh, customer or Pz; each row links to a
 * customer through CusBh, with CusName kept alongside. Because BaseDal binds by position, the long
 * argument lists of the insert and update must stay in step with their column lists. Failures
 * surface as false or null.
 */
using System;
using System.Data;
using QuateVex.inter;

namespace QuateVex.AccessDal
{
    public class CheLiangAccDal : ICheLiang
    {
        private readonly BaseDal dal = new BaseDal();

        public string getBh()
        {
            return dal.getNewBh("CheLiang");
        }

        public bool addCheLiang(string bh, string CusBh, string CusName, string Lxr, string Tel, string Xh, string Pz, string Pp, string Jg, string Ys, string Vin, string FdjBm, string DpBm, string CjBm, string Ltppq, string Ltpph, string Ltggq, string Ltggh, string Yxpp, string Dppp, string Lwppq, string Lwpph, string Lwggq, string Lwggh, string Dpgg, decimal Pql, string Sfyzyx, string Sfyzlw, string Cyltpp, string Cyltgg, decimal Cslc, decimal Ypjlc, DateTime HtDate, DateTime CjDate, DateTime HyDate, string Des)
        {
            // There are 36 values, one per column in the same order, and HtDate, CjDate and HyDate
            // are bound as dates. A new column has to be added at the same spot in the column
            // list, the values list and the argument list.
            return dal.execute("insert into CheLiang(bh,CusBh,CusName,Lxr,Tel,Xh,Pz,Pp,Jg,Ys,Vin,FdjBm,DpBm,CjBm,Ltppq,Ltpph,Ltggq,Ltggh,Yxpp,Dppp,Lwppq,Lwpph,Lwggq,Lwggh,Dpgg,Pql,Sfyzyx,Sfyzlw,Cyltpp,Cyltgg,Cslc,Ypjlc,HtDate,CjDate,HyDate,Des) " +
                "values(@bh,@CusBh,@CusName,@Lxr,@Tel,@Xh,@Pz,@Pp,@Jg,@Ys,@Vin,@FdjBm,@DpBm,@CjBm,@Ltppq,@Ltpph,@Ltggq,@Ltggh,@Yxpp,@Dppp,@Lwppq,@Lwpph,@Lwggq,@Lwggh,@Dpgg,@Pql,@Sfyzyx,@Sfyzlw,@Cyltpp,@Cyltgg,@Cslc,@Ypjlc,@HtDate,@CjDate,@HyDate,@Des)",
                bh, CusBh, CusName, Lxr, Tel, Xh, Pz, Pp, Jg, Ys, Vin, FdjBm, DpBm, CjBm, Ltppq, Ltpph, Ltggq, Ltggh, Yxpp, Dppp, Lwppq, Lwpph, Lwggq, Lwggh, Dpgg, Pql, Sfyzyx, Sfyzlw, Cyltpp, Cyltgg, Cslc, Ypjlc, HtDate, CjDate, HyDate, Des);
        }

        public bool updateCheLiang(string CusBh, string CusName, string Lxr, string Tel, string Xh, string Pz, string Pp, string Jg, string Ys, string Vin, string FdjBm, string DpBm, string CjBm, string Ltppq, string Ltpph, string Ltggq, string Ltggh, string Yxpp, string Dppp, string Lwppq, string Lwpph, string Lwggq, string Lwggh, string Dpgg, decimal Pql, string Sfyzyx, string Sfyzlw, string Cyltpp, string Cyltgg, decimal Cslc, decimal Ypjlc, DateTime HtDate, DateTime CjDate, DateTime HyDate, string Des, string bh)
        {
            // Sets the same 35 fields as the insert except bh, which comes last to match the where
            // clause.
            return dal.execute("update CheLiang set CusBh=@CusBh,CusName=@CusName,Lxr=@Lxr,Tel=@Tel,Xh=@Xh,Pz=@Pz,Pp=@Pp,Jg=@Jg,Ys=@Ys,Vin=@Vin,FdjBm=@FdjBm,DpBm=@DpBm,CjBm=@CjBm,Ltppq=@Ltppq,Ltpph=@Ltpph,Ltggq=@Ltggq,Ltggh=@Ltggh," +
                "Yxpp=@Yxpp,Dppp=@Dppp,Lwppq=@Lwppq,Lwpph=@Lwpph,Lwggq=@Lwggq,Lwggh=@Lwggh,Dpgg=@Dpgg,Pql=@Pql,Sfyzyx=@Sfyzyx,Sfyzlw=@Sfyzlw,Cyltpp=@Cyltpp,Cyltgg=@Cyltgg,Cslc=@Cslc,Ypjlc=@Ypjlc,HtDate=@HtDate,CjDate=@CjDate,HyDate=@HyDate,Des=@Des where bh=@bh",
                CusBh, CusName, Lxr, Tel, Xh, Pz, Pp, Jg, Ys, Vin, FdjBm, DpBm, CjBm, Ltppq, Ltpph, Ltggq, Ltggh, Yxpp, Dppp, Lwppq, Lwpph, Lwggq, Lwggh, Dpgg, Pql, Sfyzyx, Sfyzlw, Cyltpp, Cyltgg, Cslc, Ypjlc, HtDate, CjDate, HyDate, Des, bh);
        }

        public bool deleteCheLiangByBh(string bh)
        {
            return dal.execute("delete from CheLiang where bh=@bh", bh);
        }

        public DataTable getCheLiangByBh(string bh)
        {
            // Exact match on bh, with no ordering.
            return dal.getDataTable("select * from CheLiang where bh=@bh", bh);
        }

        public DataTable getCheLiangByCusName(string Name)
        {
            // Substring match on CusName, where an empty Name lists every vehicle with a non-null
            // CusName; getCheLiangByCusBh below matches CusBh exactly.
            return dal.getDataTable("select * from CheLiang where CusName like '%'+@Name+'%' order by id", Name);
        }

        public DataTable getCheLiangByCusBh(string CusBh)
        {
            return dal.getDataTable("select * from CheLiang where CusBh=@CusBh order by id", CusBh);
        }

        public DataTable getCheLiangByPz(string pz)
        {
            // Substring match on Pz, in id order.
            return dal.getDataTable("select * from CheLiang where Pz like '%'+@pz+'%' order by id", pz);
        }
    }
}
