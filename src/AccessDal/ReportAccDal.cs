/*
 * Builds read-only report tables over KuCun, Item, ItemType, SaleRec and SaleRecDetail. Six stock
 * queries share one template, kuCun, which fills in a difference expression, its matching filter
 * and the column searched. The two sales reports cover one calendar day and count only sale
 * records in the '已审核' state.
 */
using System;
using System.Data;
using QuateVex.inter;

namespace QuateVex.AccessDal
{
    public class ReportAccDal : IReport
    {
        private BaseDal dal = new BaseDal();

        private const string kc = "select b.Name as ItemName,b.Bm as ItemBm,c.Name as ItemType,a.Num,a.KcTop,a.KcBottom,{0} as cha from (KuCun a inner join Item b on a.ItemBh=b.bh) left join ItemType c on b.ItemTypeBh=c.bh where {1} and {2} like '%'+@v+'%'";
        private const string jiYa = "a.Num-a.KcTop";
        private const string buZu = "a.KcBottom-a.Num";

        private DataTable kuCun(string cha, string col, string v)
        {
            // The filter is chosen by comparing cha with jiYa. Over-stock needs KcTop>0 and
            // Num>KcTop: Num 120 with KcTop 100 gives cha 20, and a KcTop of 0 is never listed.
            // Otherwise the filter is Num<KcBottom: Num 3 with KcBottom 10 gives cha 7.
            return dal.getDataTable(string.Format(kc, cha, cha == jiYa ? "a.KcTop>0 and a.Num>a.KcTop" : "a.Num<a.KcBottom", col), v);
        }

        public DataTable getKuCunJiYaByItemName(string ItemName) { return kuCun(jiYa, "b.Name", ItemName); }
        public DataTable getKuCunJiYaByItemBm(string ItemBm) { return kuCun(jiYa, "b.Bm", ItemBm); }
        public DataTable getKuCunJiYaByItemType(string ItemType) { return kuCun(jiYa, "c.Name", ItemType); }
        public DataTable getKuCunBuZuByItemName(string ItemName) { return kuCun(buZu, "b.Name", ItemName); }
        public DataTable getKuCunBuZuByItemBm(string ItemBm) { return kuCun(buZu, "b.Bm", ItemBm); }
        public DataTable getKuCunBuZuByItemType(string ItemType) { return kuCun(buZu, "c.Name", ItemType); }

        public DataTable getMeiDanLiRunByDate(DateTime sdate)
        {
            // The window runs from sdate's midnight up to, but not including, the next midnight,
            // so any time of day selects the whole day. For each sale, cb sums num*price2 and lr
            // sums je less that cost: a line of 2 at price2 30 with je 100 gives cb 60 and lr 40.
            // Sales with no lines drop out through the inner join.
            return dal.getDataTable("select a.bh,a.CusName,a.zdate,a.ysje,sum(b.num*b.price2) as cb,sum(b.je-b.num*b.price2) as lr from SaleRec a inner join SaleRecDetail b on a.bh=b.SaleRecBh where a.state='已审核' and a.zdate>=@bd and a.zdate<@ed group by a.bh,a.CusName,a.zdate,a.ysje order by a.zdate",
                sdate.Date, sdate.Date.AddDays(1));
        }

        public DataTable getKuCunByItemName(string ItemName)
        {
            // Prices here come from Item, not from the KuCun row.
            return dal.getDataTable("select b.Name as ItemName,b.Bm as ItemBm,b.Unit,a.Num,b.Price,b.Price2,a.KcTop,a.KcBottom from KuCun a inner join Item b on a.ItemBh=b.bh where b.Name like '%'+@name+'%'", ItemName);
        }

        public DataTable getMeiRiXiaoShouPaiHang(DateTime sdate)
        {
            // Groups lines by item over the same one-day window and ranks them by total je,
            // highest first.
            return dal.getDataTable("select b.ItemName,b.ItemBm,sum(b.num) as num,sum(b.je) as je from SaleRec a inner join SaleRecDetail b on a.bh=b.SaleRecBh where a.state='已审核' and a.zdate>=@bd and a.zdate<@ed group by b.ItemBh,b.ItemName,b.ItemBm order by sum(b.je) desc",
                sdate.Date, sdate.Date.AddDays(1));
        }
    }
}
