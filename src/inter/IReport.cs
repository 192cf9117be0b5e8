/*
 * Declares read-only queries that each return a DataTable. Two families of three filter by
 * ItemName, ItemBm or ItemType, one query reads by ItemName alone, and two take a single date.
 * None of the nine methods writes data.
 */
using System;

namespace QuateVex.inter
{
    public interface IReport
    {
        System.Data.DataTable getKuCunJiYaByItemName(string ItemName);
        System.Data.DataTable getKuCunJiYaByItemBm(string ItemBm);
        System.Data.DataTable getKuCunJiYaByItemType(string ItemType);
        System.Data.DataTable getKuCunBuZuByItemName(string ItemName);
        System.Data.DataTable getKuCunBuZuByItemBm(string ItemBm);
        System.Data.DataTable getKuCunBuZuByItemType(string ItemType);
        System.Data.DataTable getMeiDanLiRunByDate(DateTime sdate);
        System.Data.DataTable getKuCunByItemName(string ItemName);
        System.Data.DataTable getMeiRiXiaoShouPaiHang(DateTime sdate);
    }
}
