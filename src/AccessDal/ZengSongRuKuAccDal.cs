/*
 * Records free goods received: a header with supplier, warehouse and state, and the lines under
 * it. Reads come either raw by date or through sql_select, which joins in the supplier name and
 * looks up the warehouse name. The six filtered reads are three criteria times two states ('已审核'
 * for plain names, '未审核' for names ending in 2), all built by query. Header and line keys come
 * from separate getNewBh calls, and a line points to its header through ZsRecBh.
 */
using System;
using System.Data;
using QuateVex.inter;

namespace QuateVex.AccessDal
{
    /// <summary>
    /// Data access for free goods received (ZengSongRuKuRec) and their lines (ZengSongRuKuDetail).
    /// Lines keep the item code (bm), not its bh. The salesman criterion reads jsr.
    /// </summary>
    public class ZengSongRuKuAccDal : IZengSongRuKuRec
    {
        private readonly BaseDal dal = new BaseDal();

        /// <summary>
        /// Supplier is a left join, so a header with no matching supplier stays in the result with
        /// sup null. ck comes from a subquery on CangKu. Both date bounds are inclusive.
        /// </summary>
        private const string sql_select = "select a.bh,b.Name as sup,(select name from CangKu where bh=a.ckbh) as ck,a.ysdh,a.jsr,a.zdate,a.state,a.oper,a.shr,a.des from ZengSongRuKuRec a left join Supplier b on a.supbh=b.bh where a.zdate>=@bd and a.zdate<=@ed";

        public string getNewBh()
        {
            // Next header bh; the same value becomes the ZsRecBh of each of its lines.
            return dal.getNewBh("ZengSongRuKuRec");
        }

        public string getNewBhZengSongRuKuDetail()
        {
            // Next line bh, one per line.
            return dal.getNewBh("ZengSongRuKuDetail");
        }

        public bool addZengSongRuKuRec(string bh, string supbh, string ckbh, string ysdh, string jsr, DateTime zdate, string state, string oper, string shr, string des)
        {
            // supbh and ckbh are stored as keys; the names are joined in only on read.
            return dal.execute("insert into ZengSongRuKuRec(bh,supbh,ckbh,ysdh,jsr,zdate,state,oper,shr,des) values(@bh,@supbh,@ckbh,@ysdh,@jsr,@zdate,@state,@oper,@shr,@des)",
                bh, supbh, ckbh, ysdh, jsr, zdate, state, oper, shr, des);
        }

        public bool addZengSongRuKuDetail(string bh, string ZsRecBh, string bm, string tm, string name, string unit, decimal num, decimal price, string kw, string des)
        {
            // Inserts the line alone; KuCun is not changed here.
            return dal.execute("insert into ZengSongRuKuDetail(bh,ZsRecBh,bm,tm,name,unit,num,price,kw,des) values(@bh,@ZsRecBh,@bm,@tm,@name,@unit,@num,@price,@kw,@des)",
                bh, ZsRecBh, bm, tm, name, unit, num, price, kw, des);
        }

        public bool updateZengSongRuKuState(string bh, string state, string shr)
        {
            return dal.execute("update ZengSongRuKuRec set state=@state,shr=@shr where bh=@bh", state, shr, bh);
        }

        public DataTable getZengSongRuKuDetailByZengSongRuKuBh(string ZengSongRuKuBh)
        {
            // Lines of one header, in no set order.
            return dal.getDataTable("select * from ZengSongRuKuDetail where ZsRecBh=@ZsRecBh", ZengSongRuKuBh);
        }

        public DataTable getZengSongRuKuByDate(DateTime bd, DateTime ed)
        {
            // Raw header rows in any state, without the joined names.
            return dal.getDataTable("select * from ZengSongRuKuRec where zdate>=@bd and zdate<=@ed", bd, ed);
        }

        public DataTable getZengSongRuKuRecByDateSup(DateTime bd, DateTime ed, string sup)
        {
            // Searching on b.Name drops headers with no supplier, since a null name fails the
            // like.
            return query("b.Name", "已审核", bd, ed, sup);
        }

        public DataTable getZengSongRuKuRecByDateOper(DateTime bd, DateTime ed, string oper)
        {
            return query("a.oper", "已审核", bd, ed, oper);
        }

        public DataTable getZengSongRuKuRecByDateYwy(DateTime bd, DateTime ed, string ywy)
        {
            return query("a.jsr", "已审核", bd, ed, ywy);
        }

        public DataTable getZengSongRuKuRecByDateSup2(DateTime bd, DateTime ed, string sup)
        {
            return query("b.Name", "未审核", bd, ed, sup);
        }

        public DataTable getZengSongRuKuRecByDateOper2(DateTime bd, DateTime ed, string oper)
        {
            return query("a.oper", "未审核", bd, ed, oper);
        }

        public DataTable getZengSongRuKuRecByDateYwy2(DateTime bd, DateTime ed, string ywy)
        {
            return query("a.jsr", "未审核", bd, ed, ywy);
        }

        private DataTable query(string column, string state, DateTime bd, DateTime ed, string text)
        {
            // Unlike RuKuAccDal's query, column arrives already qualified (b.Name, a.oper or
            // a.jsr) and is spliced in as given, and only those literals from this class reach it.
            // text and state follow bd and ed in placeholder order. An empty text lists every row
            // of that state, oldest id first.
            return dal.getDataTable(sql_select + " and " + column + " like '%'+@text+'%' and a.state=@state order by a.id", bd, ed, text, state);
        }
    }
}
