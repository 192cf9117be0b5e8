/*
 * Reads and writes purchase documents and their lines in CaiGouRec and CaiGouDetail, with each
 * call a separate BaseDal statement on its own connection. Lines link to a document through
 * CaiGouRecBh. The six searches share sql_select, add a substring test on the supplier's name,
 * oper or ywy plus a fixed state, and widen the two dates to whole days before binding them.
 */
using System;
using System.Data;
using QuateVex.inter;
using QuateVex.common;

namespace QuateVex.AccessDal
{
    /// <summary>
    /// Data access for purchase documents (CaiGouRec) and their lines (CaiGouDetail).
    /// Failures are reported as false, null or "return_error" rather than thrown.
    /// </summary>
    public class CaiGouRecAccDal : ICaiGouRec
    {
        private readonly BaseDal dal = new BaseDal();

        /// <summary>
        /// The columns the document grids bind: sup and ck are the supplier's and warehouse's names.
        /// Left joins keep a document whose supplier or warehouse is missing. The dates cover whole
        /// days, from the start day's midnight to the midnight after the end day.
        /// </summary>
        private const string sql_select = "select a.bh,a.oper,b.Name as sup,a.ywy,a.js,a.fp,a.hy,a.zdate,a.ckje,a.yhje,a.yfje,a.sfje,a.yf,a.fdate,a.xdate,a.jsr,c.name as ck,a.dhbh,a.state,a.shr,a.des " +
            "from (CaiGouRec a left join Supplier b on a.sup=b.bh) left join CangKu c on a.ck=c.bh where a.zdate>=@sd and a.zdate<@ed and ";

        /// <summary>
        /// Documents and lines are numbered from their own tables; for example, a newest
        /// CaiGouRec-9 gives CaiGouRec-10.
        /// </summary>
        public string getNewBhCaiGouRec()
        {
            return dal.getNewBh("CaiGouRec");
        }

        public string getNewBhCaiGouDetail()
        {
            return dal.getNewBh("CaiGouDetail");
        }

        public bool addCaiGouRec(string bh, DateTime zdate, string oper, string sup, string ck, string ywy, string js, string fp, string hy, decimal ckje, decimal yhje, decimal yfje, decimal sfje, decimal yf, DateTime fdate, DateTime xdate, string jsr, string dhbh, string state, string shr, string des)
        {
            // The 21 values follow the column list one for one, and zdate, fdate and xdate are
            // bound as dates.
            return dal.execute("insert into CaiGouRec(bh,zdate,oper,sup,ck,ywy,js,fp,hy,ckje,yhje,yfje,sfje,yf,fdate,xdate,jsr,dhbh,state,shr,des) values(@bh,@zdate,@oper,@sup,@ck,@ywy,@js,@fp,@hy,@ckje,@yhje,@yfje,@sfje,@yf,@fdate,@xdate,@jsr,@dhbh,@state,@shr,@des)",
                bh, zdate, oper, sup, ck, ywy, js, fp, hy, ckje, yhje, yfje, sfje, yf, fdate, xdate, jsr, dhbh, state, shr, des);
        }

        public bool addCaiGouDetail(string bh, string CaiGouRecBh, string ItemBh, string ItemName, string gg, string unit, decimal num, decimal price, decimal je, decimal dc, decimal shui, string des)
        {
            return dal.execute("insert into CaiGouDetail(bh,CaiGouRecBh,ItemBh,ItemName,gg,unit,num,price,je,dc,shui,des) values(@bh,@CaiGouRecBh,@ItemBh,@ItemName,@gg,@unit,@num,@price,@je,@dc,@shui,@des)",
                bh, CaiGouRecBh, ItemBh, ItemName, gg, unit, num, price, je, dc, shui, des);
        }

        public bool updateCaiGouState(string state, string bh, string shr)
        {
            // The parameters arrive as state, bh, shr but are bound as state, shr, bh, the order
            // in which the placeholders appear in the statement.
            return dal.execute("update CaiGouRec set state=@state,shr=@shr where bh=@bh", state, shr, bh);
        }

        public DataTable getCaiGouByDateSup(DateTime sd, DateTime ed, string sup)
        {
            // sd.Date drops the start's time to that day's midnight. ed.Date.AddDays(1) turns an
            // end of 09:15 on some day into the midnight after that day, so every document made on
            // the end day is kept. An empty sup matches every non-null supplier name, while a
            // document with no matching supplier has a null b.Name and is left out.
            return dal.getDataTable(sql_select + "b.Name like '%'+@sup+'%' and a.state='已审核' order by a.id", sd.Date, ed.Date.AddDays(1), sup);
        }

        public DataTable getCaiGouByDateOper(DateTime sd, DateTime ed, string oper)
        {
            return dal.getDataTable(sql_select + "a.oper like '%'+@oper+'%' and a.state='已审核' order by a.id", sd.Date, ed.Date.AddDays(1), oper);
        }

        public DataTable getCaiGouByDateYwy(DateTime sd, DateTime ed, string ywy)
        {
            return dal.getDataTable(sql_select + "a.ywy like '%'+@ywy+'%' and a.state='已审核' order by a.id", sd.Date, ed.Date.AddDays(1), ywy);
        }

        public DataTable getCaiGouByDateSup2(DateTime sd, DateTime ed, string sup)
        {
            // Same as the supplier search above, but for documents whose state is 未审核.
            return dal.getDataTable(sql_select + "b.Name like '%'+@sup+'%' and a.state='未审核' order by a.id", sd.Date, ed.Date.AddDays(1), sup);
        }

        public DataTable getCaiGouByDateOper2(DateTime sd, DateTime ed, string oper)
        {
            return dal.getDataTable(sql_select + "a.oper like '%'+@oper+'%' and a.state='未审核' order by a.id", sd.Date, ed.Date.AddDays(1), oper);
        }

        public DataTable getCaiGouByDateYwy2(DateTime sd, DateTime ed, string ywy)
        {
            return dal.getDataTable(sql_select + "a.ywy like '%'+@ywy+'%' and a.state='未审核' order by a.id", sd.Date, ed.Date.AddDays(1), ywy);
        }

        public DataTable getDetailByCaiGouRecBh(string CaiGouRecBh)
        {
            // Returns every line of one document, matched exactly on CaiGouRecBh, in id order;
            // null if the query fails.
            return dal.getDataTable("select * from CaiGouDetail where CaiGouRecBh=@CaiGouRecBh order by id", CaiGouRecBh);
        }
    }
}
