/*
 * Tests the Access data layer directly, without screens. Customers are created, found by part of a
 * name, renamed and deleted while the number generator moves on. Sales records are filtered by a
 * date range and a state. Each test starts on a new database file prepared by DbTest.
 */
using System;
using System.Data;
using QuateVex.AccessDal;
using QuateVex.inter;
using Xunit;

namespace QuateVex.Tests
{
    public class FoundationTests : DbTest
    {
        private static void AddCustomer(ICustomer c, string bh, string name)
        {
            // Every other customer field gets an empty string or the current time, and the call
            // must report success.
            Assert.True(c.createCustomer(bh, name, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", DateTime.Now, ""));
        }

        [Fact]
        public void CustomerIsCreatedFoundChangedAndDeletedAndNumbersCountOn()
        {
            ICustomer c = new CustomerAccDal();
            Assert.Equal("Customer-1", c.getBh());
            AddCustomer(c, c.getBh(), "华兴汽修");
            AddCustomer(c, c.getBh(), "东方车行");
            // After two inserts the generator has moved from Customer-1 to Customer-3.
            Assert.Equal("Customer-3", c.getBh());

            DataTable found = c.getCustomerByName("兴汽");
            Assert.Equal("Customer-1", ((DataRow)Assert.Single(found.Rows))["bh"]);

            Assert.True(c.updateCustomer("华兴汽配", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", DateTime.Now, "", "Customer-1"));
            Assert.Equal("华兴汽配", c.getCustomerByBh("Customer-1").Rows[0]["Name"]);

            Assert.True(c.deleteCustomer("Customer-1"));
            Assert.Empty(c.getCustomerByBh("Customer-1").Rows);
            // Only the second customer remains, and an empty name matches it.
            Assert.Single(c.getCustomerByName("").Rows);
        }

        [Fact]
        public void DateRangeQueryLeavesOutOtherDaysAndOtherStates()
        {
            ICustomer c = new CustomerAccDal();
            AddCustomer(c, "Customer-1", "华兴汽修");
            ISaleRec s = new SaleRecAccDal();
            DateTime day = new DateTime(2026, 3, 10, 9, 30, 0);
            Add(s, "SaleRec-1", day, "已审核");
            Add(s, "SaleRec-2", day.AddDays(-5), "已审核");
            Add(s, "SaleRec-3", day, "未审核");

            // The range runs from midnight to 23:59:59 of the same day. SaleRec-2 lies five days
            // earlier and SaleRec-3 has a different state, so only SaleRec-1 may come back.
            DataTable dt = s.getSaleRecByDateOper(day.Date, day.Date.AddDays(1).AddSeconds(-1), "adm");
            Assert.Equal("SaleRec-1", ((DataRow)Assert.Single(dt.Rows))["bh"]);
        }

        private static void Add(ISaleRec s, string bh, DateTime zdate, string state)
        {
            Assert.True(s.addSaleRec(bh, "admin", "", "Customer-1", "华兴汽修", "现金", "", "", zdate, "", "", 10, 0, 10, 10, "", "", zdate, "", "", 0, 0, 0, "", "", zdate, state, "", "", ""));
        }
    }
}
