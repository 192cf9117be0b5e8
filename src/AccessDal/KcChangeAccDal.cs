/*
 * Reads and writes two tables through one BaseDal: KuCun holds stock rows keyed by bh, and
 * KcChangeRec logs changes with the before and after value of each price, quantity and limit. A
 * caller takes a new bh from the matching getNewBh method before each insert. Stock rows change in
 * three ways: a full rewrite (updateKuCun), a price-only rewrite (updateKuCun2), or a relative
 * move of Num by item (downKuCunNum, upKuCunNum). Values follow the SQL text in the order their
 * placeholders appear, so reordering a column list means reordering the arguments too.
 */
using System;
using System.Data;
using QuateVex.inter;
using QuateVex.common;

namespace QuateVex.AccessDal
{
    /// <summary>
    /// Data access for stock rows (KuCun) and stock-change records (KcChangeRec).
    /// Failures are reported as false, null or "return_error" rather than thrown.
    /// </summary>
    public class KcChangeAccDal : IKcChangeRec
    {
        /// <summary>
        /// One BaseDal per instance; every method is a single call on it, and the class holds no
        /// other state.
        /// </summary>
        private readonly BaseDal dal = new BaseDal();

        /// <summary>
        /// Next bh for KcChangeRec, to pass as bh to addKcChangeRec.
        /// </summary>
        public string getNewBhKcChangeRec()
        {
            return dal.getNewBh("KcChangeRec");
        }

        /// <summary>
        /// Next bh for KuCun, to pass as bh to addKuCun.
        /// </summary>
        public string getNewBhKuCun()
        {
            return dal.getNewBh("KuCun");
        }

        /// <summary>
        /// Stores one change record with the before and after value of each field. Nothing here
        /// compares them or touches KuCun, so the stock row has to be changed by a separate call.
        /// </summary>
        public bool addKcChangeRec(string bh, DateTime TDate, string CkBh, string Cw, string ItemBh, string ItemBm, string TType, string ItemName, string ItemDes,
            decimal PriceBefore, decimal PriceAfter, decimal Price2Before, decimal Price2After, decimal NumBefore, decimal NumAfter,
            decimal TopBefore, decimal TopAfter, decimal BottomBefore, decimal BottomAfter, string Reason, string EmpBh, string state, string shr, string Des)
        {
            return dal.execute("insert into KcChangeRec(bh,TDate,CkBh,Cw,ItemBh,ItemBm,TType,ItemName,ItemDes,PriceBefore,PriceAfter,Price2Before,Price2After,NumBefore,NumAfter,TopBefore,TopAfter,BottomBefore,BottomAfter,Reason,EmpBh,state,shr,Des) " +
                "values(@bh,@TDate,@CkBh,@Cw,@ItemBh,@ItemBm,@TType,@ItemName,@ItemDes,@PriceBefore,@PriceAfter,@Price2Before,@Price2After,@NumBefore,@NumAfter,@TopBefore,@TopAfter,@BottomBefore,@BottomAfter,@Reason,@EmpBh,@state,@shr,@Des)",
                bh, TDate, CkBh, Cw, ItemBh, ItemBm, TType, ItemName, ItemDes, PriceBefore, PriceAfter, Price2Before, Price2After, NumBefore, NumAfter,
                TopBefore, TopAfter, BottomBefore, BottomAfter, Reason, EmpBh, state, shr, Des);
        }

        /// <summary>
        /// The arguments go state, shr, bh to match the placeholders, not in the order of the
        /// method's parameters.
        /// </summary>
        public bool updateKcChangeRecState(string bh, string state, string shr)
        {
            return dal.execute("update KcChangeRec set state=@state,shr=@shr where bh=@bh", state, shr, bh);
        }

        public DataTable getKcChangeRecByItemName(string ItemName)
        {
            // Matches any ItemName containing the text, oldest id first: searching "bolt" finds
            // "hex bolt M6". An empty ItemName matches every row whose name is not null.
            return dal.getDataTable("select * from KcChangeRec where ItemName like '%'+@ItemName+'%' order by id", ItemName);
        }

        public DataTable getKcChangeRecByItemNameDate(string ItemName, DateTime bd, DateTime ed)
        {
            // Both date bounds are inclusive. An ed at midnight leaves out the rest of that day,
            // unlike the reports, which use the next midnight as an open upper end.
            return dal.getDataTable("select * from KcChangeRec where ItemName like '%'+@ItemName+'%' and TDate>=@bd and TDate<=@ed order by id", ItemName, bd, ed);
        }

        public DataTable getKcChangeRecByEmpDate(string emp, DateTime bd, DateTime ed)
        {
            // EmpBh is matched by containment too, so a short code like "1" also hits "10" and
            // "21".
            return dal.getDataTable("select * from KcChangeRec where EmpBh like '%'+@emp+'%' and TDate>=@bd and TDate<=@ed order by id", emp, bd, ed);
        }

        public bool addKuCun(string bh, string ItemBh, string ItemBm, decimal Num, decimal Price, decimal Price2, decimal KcTop, decimal KcBottom, decimal Kcbj, string CkBh, string KuWei, string State, string shr, string Des)
        {
            return dal.execute("insert into KuCun(bh,ItemBh,ItemBm,Num,Price,Price2,KcTop,KcBottom,Kcbj,CkBh,KuWei,State,shr,Des) values(@bh,@ItemBh,@ItemBm,@Num,@Price,@Price2,@KcTop,@KcBottom,@Kcbj,@CkBh,@KuWei,@State,@shr,@Des)",
                bh, ItemBh, ItemBm, Num, Price, Price2, KcTop, KcBottom, Kcbj, CkBh, KuWei, State, shr, Des);
        }

        /// <summary>
        /// Sets State and shr together on the one bh row; the arguments follow placeholder order.
        /// </summary>
        public bool updateKuCunState(string bh, string state, string shr)
        {
            return dal.execute("update KuCun set State=@State,shr=@shr where bh=@bh", state, shr, bh);
        }

        /// <summary>
        /// Rewrites every column except bh. bh is the last argument because its placeholder sits in
        /// the where clause, after all the set values.
        /// </summary>
        public bool updateKuCun(string ItemBh, string ItemBm, decimal Num, decimal Price, decimal Price2, decimal KcTop, decimal KcBottom, decimal Kcbj, string CkBh, string KuWei, string State, string shr, string Des, string bh)
        {
            return dal.execute("update KuCun set ItemBh=@ItemBh,ItemBm=@ItemBm,Num=@Num,Price=@Price,Price2=@Price2,KcTop=@KcTop,KcBottom=@KcBottom,Kcbj=@Kcbj,CkBh=@CkBh,KuWei=@KuWei,State=@State,shr=@shr,Des=@Des where bh=@bh",
                ItemBh, ItemBm, Num, Price, Price2, KcTop, KcBottom, Kcbj, CkBh, KuWei, State, shr, Des, bh);
        }

        /// <summary>
        /// Changes only the two prices; Num and the limits keep their values.
        /// </summary>
        public bool updateKuCun2(decimal Price, decimal Price2, string bh)
        {
            return dal.execute("update KuCun set Price=@Price,Price2=@Price2 where bh=@bh", Price, Price2, bh);
        }

        /// <summary>
        /// Exact match, not containment. It can return several rows, since nothing here keeps
        /// ItemBm unique.
        /// </summary>
        public DataTable getKuCunByItemBm(string ItemBm)
        {
            return dal.getDataTable("select * from KuCun where ItemBm=@ItemBm", ItemBm);
        }

        /// <summary>
        /// Exact match on ItemBh. The result holds every stock row of the item, in no set order.
        /// </summary>
        public DataTable getKuCunByItemBh(string ItemBh)
        {
            return dal.getDataTable("select * from KuCun where ItemBh=@ItemBh", ItemBh);
        }

        /// <summary>
        /// Subtracts num from every KuCun row with this ItemBh, whatever its CkBh: Num 10 with num
        /// 3 leaves 7. A negative num adds instead.
        /// </summary>
        public bool downKuCunNum(decimal num, string ItemBh)
        {
            return dal.execute("update KuCun set Num=Num-@num where ItemBh=@ItemBh", num, ItemBh);
        }

        /// <summary>
        /// Mirrors downKuCunNum: Num 10 with num 3 gives 13, again on every row of the item.
        /// </summary>
        public bool upKuCunNum(decimal num, string ItemBh)
        {
            return dal.execute("update KuCun set Num=Num+@num where ItemBh=@ItemBh", num, ItemBh);
        }
    }
}
