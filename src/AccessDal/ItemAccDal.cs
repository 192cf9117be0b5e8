/*
 * Manages items and item types and pairs each new item with a KuCun stock row. createItem inserts
 * the Item row, then checks haveKuCun and adds a stock row through KcChangeAccDal only when none
 * exists for that bh. The two writes are separate statements, so if the stock insert fails the
 * item remains and createItem returns false. Searches that use itemSql add the type's name as
 * TypeName.
 */
using System;
using System.Data;
using QuateVex.inter;

namespace QuateVex.AccessDal
{
    /// <summary>
    /// Items (Item) and item types (ItemType); a new item gets its stock row in KuCun.
    /// </summary>
    public class ItemAccDal : IItem
    {
        private readonly BaseDal dal = new BaseDal();
        /// <summary>
        /// Callers append the where condition. The left join keeps an item whose type is missing,
        /// with a null TypeName.
        /// </summary>
        private const string itemSql = "select Item.*, ItemType.Name as TypeName from Item left join ItemType on Item.ItemTypeBh=ItemType.bh where ";

        public string getBhItem()
        {
            return dal.getNewBh("Item");
        }

        public string getBhItemType()
        {
            return dal.getNewBh("ItemType");
        }

        public bool createItem(string bh, string ItemTypeBh, string Bm, string tm, string Name, string SupBh, string Unit, decimal Price, decimal Price2, decimal MemberPrice,
            decimal VipPrice, decimal Dc, decimal Lv, string Pp, decimal Gs, string HaveKc, string DepartBh, string DepartName, string Des)
        {
            // A failed item insert returns false before the stock row is considered.
            if (!dal.execute("insert into Item(bh,ItemTypeBh,Bm,tm,Name,SupBh,Unit,Price,Price2,MemberPrice,VipPrice,Dc,Lv,Pp,Gs,HaveKc,DepartBh,DepartName,Des) " +
                "values(@bh,@ItemTypeBh,@Bm,@tm,@Name,@SupBh,@Unit,@Price,@Price2,@MemberPrice,@VipPrice,@Dc,@Lv,@Pp,@Gs,@HaveKc,@DepartBh,@DepartName,@Des)",
                bh, ItemTypeBh, Bm, tm, Name, SupBh, Unit, Price, Price2, MemberPrice, VipPrice, Dc, Lv, Pp, Gs, HaveKc, DepartBh, DepartName, Des))
                return false;
            // A stock row already keyed to this bh is reused, so no second one is added for it.
            if (haveKuCun(bh))
                return true;
            IKcChangeRec kc = new KcChangeAccDal();
            // The stock row starts with a new KuCun number, the item's bh, Bm, Price and Price2,
            // and zeros and empty strings for the other fields.
            return kc.addKuCun(kc.getNewBhKuCun(), bh, Bm, 0, Price, Price2, 0, 0, 0, "", "", "", "", "");
        }

        public bool updateItemByBh(string ItemTypeBh, string Bm, string tm, string Name, string SupBh, string Unit, decimal Price, decimal Price2, decimal MemberPrice, decimal VipPrice,
            decimal Dc, decimal Lv, string Pp, decimal Gs, string HaveKc, string DepartBh, string DepartName, string Des, string bh)
        {
            return dal.execute("update Item set ItemTypeBh=@ItemTypeBh,Bm=@Bm,tm=@tm,Name=@Name,SupBh=@SupBh,Unit=@Unit,Price=@Price,Price2=@Price2,MemberPrice=@MemberPrice," +
                "VipPrice=@VipPrice,Dc=@Dc,Lv=@Lv,Pp=@Pp,Gs=@Gs,HaveKc=@HaveKc,DepartBh=@DepartBh,DepartName=@DepartName,Des=@Des where bh=@bh",
                ItemTypeBh, Bm, tm, Name, SupBh, Unit, Price, Price2, MemberPrice, VipPrice, Dc, Lv, Pp, Gs, HaveKc, DepartBh, DepartName, Des, bh);
        }

        public bool updateItemByBh2(decimal Price, decimal Price2, string bh)
        {
            // Changes only the two prices on the Item row.
            return dal.execute("update Item set Price=@Price,Price2=@Price2 where bh=@bh", Price, Price2, bh);
        }

        public bool deleteItem(string bh)
        {
            return dal.execute("delete from Item where bh=@bh", bh);
        }

        public DataTable getItemByBm(string Bm)
        {
            return dal.getDataTable(itemSql + "Item.Bm=@Bm order by Item.id", Bm);
        }

        public DataTable getItemByName(string Name)
        {
            // Substring match on the name with TypeName joined in; getItemByName2 below does the
            // same match without the join, so its table has no TypeName column.
            return dal.getDataTable(itemSql + "Item.Name like '%'+@Name+'%' order by Item.id", Name);
        }

        public DataTable getItemByName2(string Name)
        {
            return dal.getDataTable("select * from Item where Name like '%'+@Name+'%' order by id", Name);
        }

        public DataTable getItemByName3(string name)
        {
            // name is passed twice because each of the two placeholders takes its own positional
            // value. A row matches when either Name or Bm contains it.
            return dal.getDataTable("select * from Item where Name like '%'+@Name+'%' or Bm like '%'+@Bm+'%' order by id", name, name);
        }

        public DataTable getItemByBh(string bh)
        {
            // Exact bh match, with no ordering.
            return dal.getDataTable(itemSql + "Item.bh=@bh", bh);
        }

        public DataTable getItemByItemTypeBh(string ItemTypeBh)
        {
            return dal.getDataTable(itemSql + "Item.ItemTypeBh=@ItemTypeBh order by Item.id", ItemTypeBh);
        }

        public bool addItemType(string bh, string Name, string Bm, string DepartBh, string DepartName, string Des)
        {
            return dal.execute("insert into ItemType(bh,Name,Bm,DepartBh,DepartName,Des) values(@bh,@Name,@Bm,@DepartBh,@DepartName,@Des)", bh, Name, Bm, DepartBh, DepartName, Des);
        }

        public bool updateItemType(string Name, string Bm, string DepartBh, string DepartName, string Des, string bh)
        {
            return dal.execute("update ItemType set Name=@Name,Bm=@Bm,DepartBh=@DepartBh,DepartName=@DepartName,Des=@Des where bh=@bh", Name, Bm, DepartBh, DepartName, Des, bh);
        }

        public bool deleteItemType(string bh)
        {
            return dal.execute("delete from ItemType where bh=@bh", bh);
        }

        public DataTable getItemType()
        {
            return dal.getDataTable("select * from ItemType order by id");
        }

        public DataTable getItemTypeByName(string name)
        {
            return dal.getDataTable("select * from ItemType where Name like '%'+@Name+'%' order by id", name);
        }

        public bool haveKuCun(string itemBh)
        {
            DataTable dt = dal.getDataTable("select bh from KuCun where ItemBh=@ItemBh", itemBh);
            // Returns false both when no stock row exists and when the query fails, so a failed
            // lookup makes createItem try to add one.
            return dt != null && dt.Rows.Count > 0;
        }
    }
}
