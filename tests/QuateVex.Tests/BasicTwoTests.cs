using System.Data;
using System.Windows.Forms;
using QuateVex.AccessDal;
using QuateVex.inter;
using Xunit;

namespace QuateVex.Tests
{
    public class BasicTwoItemTests : DbTest
    {
        [Fact]
        public void AnAddedItemHasOneStockRow()
        {
            IItem item = new ItemAccDal();
            IKcChangeRec kc = new KcChangeAccDal();
            Assert.True(item.createItem("Item-1", "", "A01", "", "机油", "", "桶", 120, 80, 0, 0, 0, 0, "", 0, "是", "", "", ""));
            DataTable dt = kc.getKuCunByItemBh("Item-1");
            Assert.Single(dt.Rows);
            Assert.Equal(0m, (decimal)dt.Rows[0]["Num"]);
            Assert.Equal(120m, (decimal)dt.Rows[0]["Price"]);
            Assert.True(kc.addKuCun("KuCun-9", "Item-2", "B01", 5, 0, 0, 0, 0, 0, "", "", "", "", ""));
            Assert.True(item.createItem("Item-2", "", "B01", "", "滤芯", "", "个", 30, 20, 0, 0, 0, 0, "", 0, "是", "", "", ""));
            Assert.Single(kc.getKuCunByItemBh("Item-2").Rows);
            Assert.Equal(2, item.getItemByName2("").Rows.Count);
        }
    }
}
