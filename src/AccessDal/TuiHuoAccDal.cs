/*
 * Writes purchase-return headers and lines through one BaseDal and reads them back with supplier
 * and warehouse names joined in. A header gets its key from getNewBh, and each line is tied to it
 * by thbh. State changes come in two forms: one also records shr, the other sets state alone.
 */
using System;
using System.Data;
using QuateVex.inter;

namespace QuateVex.AccessDal
{
    /// <summary>
    /// Data access for purchase returns (TuiHuoRec) and their lines (TuiHuoDetail, linked by thbh).
    /// </summary>
    public class TuiHuoAccDal : ITuiHuo
    {
        private readonly BaseDal dal = new BaseDal();

        public string getNewBh()
        {
            // Next TuiHuoRec bh; the same value goes into each line's thbh.
            return dal.getNewBh("TuiHuoRec");
        }

        public string getNewBhTuiHuoDetail()
        {
            return dal.getNewBh("TuiHuoDetail");
        }

        public bool addTuiHuoRec(string bh, string rkbh, string ckbh, string ywy, string oper, DateTime zdate, string supno, string jstype, string fptype, string fphao, string hytype, decimal dc, string addr, DateTime fdate, DateTime jdate, string state, string shr, string des)
        {
            // rkbh is stored as given; nothing here checks it against a goods-in record.
            return dal.execute("insert into TuiHuoRec(bh,rkbh,ckbh,ywy,oper,zdate,supno,jstype,fptype,fphao,hytype,dc,addr,fdate,jdate,state,shr,des) values(@bh,@rkbh,@ckbh,@ywy,@oper,@zdate,@supno,@jstype,@fptype,@fphao,@hytype,@dc,@addr,@fdate,@jdate,@state,@shr,@des)",
                bh, rkbh, ckbh, ywy, oper, zdate, supno, jstype, fptype, fphao, hytype, dc, addr, fdate, jdate, state, shr, des);
        }

        public bool addTuiHuoDetail(string thbh, string bm, string tm, string name, decimal price, decimal dc, decimal num, decimal shui, string kw, string des)
        {
            // The line insert writes no bh column; lines are read back by thbh only.
            return dal.execute("insert into TuiHuoDetail(thbh,bm,tm,name,price,dc,num,shui,kw,des) values(@thbh,@bm,@tm,@name,@price,@dc,@num,@shui,@kw,@des)",
                thbh, bm, tm, name, price, dc, num, shui, kw, des);
        }

        public bool updateTuiHuoState(string bh, string state, string shr)
        {
            // Also records in shr who set the state.
            return dal.execute("update TuiHuoRec set state=@state,shr=@shr where bh=@bh", state, shr, bh);
        }

        public bool updateState(string bh, string state)
        {
            // Leaves shr as it was.
            return dal.execute("update TuiHuoRec set state=@state where bh=@bh", state, bh);
        }

        /// <summary>
        /// Every return between the dates, any state; sup and ck are the supplier's and warehouse's names.
        /// </summary>
        public DataTable getTuiHuoRecByDate(DateTime bd, DateTime ed)
        {
            return dal.getDataTable("select a.*,b.Name as sup,c.name as ck from (TuiHuoRec a left join Supplier b on a.supno=b.bh) left join CangKu c on a.ckbh=c.bh where a.zdate>=@bd and a.zdate<=@ed order by a.id", bd, ed);
        }

        public DataTable getTuiHuoDetailByBh(string TuiHuoBh)
        {
            // je is num*price for each line, so dc and shui do not enter it: 4 at 2.5 gives 10.
            // Lines come in id order.
            return dal.getDataTable("select *,num*price as je from TuiHuoDetail where thbh=@thbh order by id", TuiHuoBh);
        }
    }
}
