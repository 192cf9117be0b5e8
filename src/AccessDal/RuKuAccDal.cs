/*
 * Writes goods-in headers and lines through one BaseDal and reads them back either raw or through
 * a shared joined query. The six getRuKuByDate methods are three criteria (sqr, oper, ywy) times
 * two states: '已审核' for the plain names and '未审核' for those ending in 2, all built by query.
 * Header and line each get their own bh, and a line points to its header through RuKuRecBh.
 */
using System;
using System.Data;
using QuateVex.inter;

namespace QuateVex.AccessDal
{
    /// <summary>
    /// Data access for goods-in documents (RuKuRec) and their lines (RuKuRecDetail).
    /// </summary>
    public class RuKuAccDal : IRuKu
    {
        private readonly BaseDal dal = new BaseDal();

        /// <summary>ck is the warehouse's name; the criterion and state follow.</summary>
        private const string sql_select = "select a.bh,a.res,a.oper,a.zdate,(select name from CangKu where bh=a.ckbh) as ck,a.ywy,a.ysdh,a.sqr,a.state,a.shr,a.des from RuKuRec a where a.zdate>=@bd and a.zdate<=@ed";

        public string getNewBh()
        {
            // Next RuKuRec bh. Use it as the header's bh and as each of its lines' RuKuRecBh.
            return dal.getNewBh("RuKuRec");
        }

        public string getNewBhRuKuDetail()
        {
            // Next RuKuRecDetail bh, one per line.
            return dal.getNewBh("RuKuRecDetail");
        }

        public bool addRuKuRec(string bh, string res, string oper, DateTime zdate, string ckbh, string ywy, string ysdh, string sqr, string shr, string state, string des)
        {
            // The column list puts shr before state, and the parameters and arguments keep that
            // same order.
            return dal.execute("insert into RuKuRec(bh,res,oper,zdate,ckbh,ywy,ysdh,sqr,shr,state,des) values(@bh,@res,@oper,@zdate,@ckbh,@ywy,@ysdh,@sqr,@shr,@state,@des)",
                bh, res, oper, zdate, ckbh, ywy, ysdh, sqr, shr, state, des);
        }

        public bool addRuKuDetail(string bh, string RuKuRecBh, string ItemBh, string ItemName, string CangWei, decimal price, decimal num, string des)
        {
            // Only stores the line; the stock count in KuCun is not touched here.
            return dal.execute("insert into RuKuRecDetail(bh,RuKuRecBh,ItemBh,ItemName,CangWei,price,num,des) values(@bh,@RuKuRecBh,@ItemBh,@ItemName,@CangWei,@price,@num,@des)",
                bh, RuKuRecBh, ItemBh, ItemName, CangWei, price, num, des);
        }

        public bool updateRuKuState(string bh, string state, string shr)
        {
            return dal.execute("update RuKuRec set state=@state,shr=@shr where bh=@bh", state, shr, bh);
        }

        public DataTable getRuKuRecByDate(DateTime bd, DateTime ed)
        {
            // Raw header rows in any state, with both bounds inclusive. Only ckbh is returned
            // here; the warehouse name is not looked up.
            return dal.getDataTable("select * from RuKuRec where zdate>=@bd and zdate<=@ed", bd, ed);
        }

        public DataTable getDetailByRuKuRecBh(string RuKuRecBh)
        {
            // All lines of one header, in no set order.
            return dal.getDataTable("select * from RuKuRecDetail where RuKuRecBh=@RuKuRecBh", RuKuRecBh);
        }

        public DataTable getRuKuByDateSqr(DateTime bd, DateTime ed, string sqr)
        {
            return query("sqr", "已审核", bd, ed, sqr);
        }

        public DataTable getRuKuByDateOper(DateTime bd, DateTime ed, string oper)
        {
            return query("oper", "已审核", bd, ed, oper);
        }

        public DataTable getRuKuByDateYwy(DateTime bd, DateTime ed, string ywy)
        {
            return query("ywy", "已审核", bd, ed, ywy);
        }

        public DataTable getRuKuByDateSqr2(DateTime bd, DateTime ed, string sqr)
        {
            return query("sqr", "未审核", bd, ed, sqr);
        }

        public DataTable getRuKuByDateOper2(DateTime bd, DateTime ed, string oper)
        {
            return query("oper", "未审核", bd, ed, oper);
        }

        public DataTable getRuKuByDateYwy2(DateTime bd, DateTime ed, string ywy)
        {
            return query("ywy", "未审核", bd, ed, ywy);
        }

        private DataTable query(string column, string state, DateTime bd, DateTime ed, string text)
        {
            // column is spliced into the text, and only the fixed names passed by this class reach
            // it. The search text and the state go as parameters, after bd and ed, in placeholder
            // order. An empty text lists every row of that state in the range, oldest id first.
            return dal.getDataTable(sql_select + " and a." + column + " like '%'+@text+'%' and a.state=@state order by a.id", bd, ed, text, state);
        }
    }
}
