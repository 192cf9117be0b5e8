/*
 * Reads and writes purchase orders and their lines, which point to their order through
 * CaiGouDingHuoBh. Each call opens its own connection through BaseDal, so an order and its lines
 * are written as separate statements that a caller issues one by one. The six searches share
 * sql_select and narrow it by date, by a substring match on one column and by a state text; they
 * differ only in the column and the state.
 */
using System;
using System.Data;
using QuateVex.inter;

namespace QuateVex.AccessDal
{
    /// <summary>
    /// Data access for purchase orders (CaiGouDingHuo) and their lines (CaiGouDingHuoDetail).
    /// </summary>
    public class CaiGouDingHuoAccDal : ICaiGouDingHuo
    {
        private readonly BaseDal dal = new BaseDal();

        // sup is the supplier's name; a left join keeps an order whose supplier is missing.
        private const string sql_select = "select a.bh,a.oper,a.zdate,b.Name as sup,a.ywy,a.js,a.fptype as fp,a.hy,a.ht,a.bj,a.xq,a.yj,a.yxq,a.addr,a.dje,a.bz,a.state,a.shr,a.des " +
            "from CaiGouDingHuo a left join Supplier b on a.supbh=b.bh where a.zdate>=@bd and a.zdate<=@ed and ";

        /// <summary>
        /// Orders and lines are numbered from separate tables, so CaiGouDingHuo-5 and
        /// CaiGouDingHuoDetail-5 can both exist.
        /// </summary>
        public string getNewBh()
        {
            return dal.getNewBh("CaiGouDingHuo");
        }

        public string getNewBhCaiGouDingHuoDetail()
        {
            return dal.getNewBh("CaiGouDingHuoDetail");
        }

        public bool addCaiGouDingHuo(string bh, DateTime zdate, string oper, string ywy, string supbh, string js, string hy, string fptype, string ht, string bj, DateTime xq, DateTime yj, DateTime yxq, string addr, decimal dje, string bz, string state, string shr, string des)
        {
            // Values go in the exact order of the column list, and the four DateTime values
            // (zdate, xq, yj, yxq) are bound as dates.
            return dal.execute("insert into CaiGouDingHuo(bh,zdate,oper,ywy,supbh,js,hy,fptype,ht,bj,xq,yj,yxq,addr,dje,bz,state,shr,des) values(@bh,@zdate,@oper,@ywy,@supbh,@js,@hy,@fptype,@ht,@bj,@xq,@yj,@yxq,@addr,@dje,@bz,@state,@shr,@des)",
                bh, zdate, oper, ywy, supbh, js, hy, fptype, ht, bj, xq, yj, yxq, addr, dje, bz, state, shr, des);
        }

        public bool addCaiGouDingHuoDetail(string bh, string CaiGouDingHuoBh, string ItemBh, string ItemName, string gg, string unit, decimal num, decimal price, decimal je, decimal dc, decimal shv, decimal she, string des)
        {
            return dal.execute("insert into CaiGouDingHuoDetail(bh,CaiGouDingHuoBh,ItemBh,ItemName,gg,unit,num,price,je,dc,shv,she,des) values(@bh,@CaiGouDingHuoBh,@ItemBh,@ItemName,@gg,@unit,@num,@price,@je,@dc,@shv,@she,@des)",
                bh, CaiGouDingHuoBh, ItemBh, ItemName, gg, unit, num, price, je, dc, shv, she, des);
        }

        public bool updateCaiGouDingHuoState(string state, string shr, string bh)
        {
            return dal.execute("update CaiGouDingHuo set state=@state,shr=@shr where bh=@bh", state, shr, bh);
        }

        public DataTable getCaiGouDingHuoByDate(DateTime bd, DateTime ed)
        {
            // Both bounds are compared with their time of day, so an ed at midnight leaves out the
            // rest of that day.
            return dal.getDataTable("select * from CaiGouDingHuo where zdate>=@bd and zdate<=@ed order by id", bd, ed);
        }

        public DataTable getCaiGouDingHuoDetailByCaiGouDingHuoBh(string CaiGouDingHuoBh)
        {
            // Returns every line of one order, matched exactly on CaiGouDingHuoBh, in id order.
            return dal.getDataTable("select * from CaiGouDingHuoDetail where CaiGouDingHuoBh=@CaiGouDingHuoBh order by id", CaiGouDingHuoBh);
        }

        /// <summary>
        /// Appends where to sql_select as a column name and binds bd, ed, text and state in the
        /// order of their placeholders. An empty text gives '%%', which matches every non-null
        /// value of the column. A row where that column is null, such as b.Name for a missing
        /// supplier, does not match.
        /// </summary>
        private DataTable by(string where, DateTime bd, DateTime ed, string text, string state)
        {
            return dal.getDataTable(sql_select + where + " like '%'+@text+'%' and a.state=@state order by a.id", bd, ed, text, state);
        }

        public DataTable getCaiGouDingHuoByDateSup(DateTime bd, DateTime ed, string sup)
        {
            // The methods without the 2 suffix keep orders whose state is 已审核; the 2 versions
            // below keep 未审核.
            return by("b.Name", bd, ed, sup, "已审核");
        }

        public DataTable getCaiGouDingHuoByDateOper(DateTime bd, DateTime ed, string oper)
        {
            return by("a.oper", bd, ed, oper, "已审核");
        }

        public DataTable getCaiGouDingHuoByDateYwy(DateTime bd, DateTime ed, string ywy)
        {
            return by("a.ywy", bd, ed, ywy, "已审核");
        }

        public DataTable getCaiGouDingHuoByDateSup2(DateTime bd, DateTime ed, string sup)
        {
            return by("b.Name", bd, ed, sup, "未审核");
        }

        public DataTable getCaiGouDingHuoByDateOper2(DateTime bd, DateTime ed, string oper)
        {
            return by("a.oper", bd, ed, oper, "未审核");
        }

        public DataTable getCaiGouDingHuoByDateYwy2(DateTime bd, DateTime ed, string ywy)
        {
            return by("a.ywy", bd, ed, ywy, "未审核");
        }
    }
}
