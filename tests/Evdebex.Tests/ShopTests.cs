/*
 * Checks ShopPurchaseTable, which has no file of its own. Its Build merges the product tables of
 * each category with the shop table's prices and descriptions, and orders the categories from
 * ShopOrderTable. So LoadShopTables must run before Build, and a product id repeated across
 * categories fails the merge. The last test checks the rates and random draws of the rotation
 * shop.
 */
using System.Collections.Generic;
using System.Linq;
using Evdebex.Shop;
using Evdebex.Xml;
using Xunit;

namespace Evdebex.Tests
{
    [Collection("Tables")]
    public class ShopTests
    {
        /// <summary>
        /// Loads all nine source tables from data/ that the purchase table's Build reads.
        /// </summary>
        private static void LoadShopTables()
        {
            Tables.Load<ShopTable, int, ShopData, ShopContainer>();
            Tables.Load<ShopOrderTable, int, ShopOrderData, ShopOrderContainer>();
            Tables.Load<RotationProductTable, int, RotationProductData, RotationProductContainer>();
            Tables.Load<BoxProductTable, int, BoxProductData, BoxProductContainer>();
            Tables.Load<OtherProductTable, int, OtherProductData, OtherProductContainer>();
            Tables.Load<GoldProductTable, int, GoldProductData, GoldProductContainer>();
            Tables.Load<CashProductTable, int, CashProductData, CashProductContainer>();
            Tables.Load<CRMProductTable, int, CRMProductData, CRMProductContainer>();
            Tables.Load<SubScriptionProductTable, int, SubScriptionProductData, SubScriptionProductContainer>();
        }

        /// <summary>
        /// Returns a category's product ids in their stored order, so tests can compare orders as
        /// well as contents.
        /// </summary>
        private static List<int> Ids(ShopCategory category)
        {
            return ShopPurchaseTable.Instance.shopTableData[category].Select(p => p.productID).ToList();
        }

        [Fact]
        public void PurchaseTableMergesPricesAndOrdersCategories()
        {
            LoadShopTables();
            string message = string.Empty;
            Assert.True(ShopPurchaseTable.Instance.Build(ref message), message);

            ShopBaseData box = ShopPurchaseTable.Instance.GetPurchaseData(2001);
            Assert.Equal(ShopCategory.BOX, box.category);
            // Product 2001 ends up with its category, description, description id, used flag and
            // price.
            Assert.Equal(("Premium box", "Shop_Desc_2001", true, "DIA", 300), (box.itemDesc, box.descID, box.used, box.priceType, box.priceAmount));
            ShopBaseData unpriced = ShopPurchaseTable.Instance.GetPurchaseData(3002);
            // Product 3002 also ends up with a GOLD price of 500.
            Assert.Equal(("GOLD", 500), (unpriced.priceType, unpriced.priceAmount));
            Assert.Null(ShopPurchaseTable.Instance.GetPurchaseData(9999));

            // Seven categories hold products after the merge.
            Assert.Equal(7, ShopPurchaseTable.Instance.shopTableData.Count);
            // Box products are stored as 2002, 2003, 2001, not by ascending id.
            Assert.Equal(new[] { 2002, 2003, 2001 }, Ids(ShopCategory.BOX));
            Assert.Equal(new[] { 3002, 3001 }, Ids(ShopCategory.OTHER));
            Assert.Equal(new[] { 7001 }, Ids(ShopCategory.SUBSCRIPTION));
            // Order group 6 is the CRM category.
            Assert.Equal(ShopCategory.CRM, ShopPurchaseTable.Instance.orderList.Single(o => o.GroupID == 6).gearItemType);
        }

        [Fact]
        public void ProductIdRepeatedAcrossCategoriesLeavesThatCategoryOut()
        {
            LoadShopTables();
            // The file has a single row, so the cash table loads, but 1002 is already used by a
            // product of another category.
            string folder = Tables.FolderWith("CashProductTable.xml",
                "<CashProductTable><Product><Data ProductID=\"1002\" /></Product></CashProductTable>");
            string message = string.Empty;
            CashProductTable.Instance.Release();
            Assert.True(CashProductTable.Instance.Load(folder, UsingFlags.Server, ref message, true), message);

            // The message is not reset, so it carries the load output as well.
            Assert.False(ShopPurchaseTable.Instance.Build(ref message));
            Assert.Contains("itemID:1002 is Duplicate", message);
            // The category holding the repeated id is left out while CRM is still merged, so Build
            // goes on past the failing category.
            Assert.False(ShopPurchaseTable.Instance.shopTableData.ContainsKey(ShopCategory.CASH));
            Assert.True(ShopPurchaseTable.Instance.shopTableData.ContainsKey(ShopCategory.CRM));
        }

        [Fact]
        public void RepeatedIdFailsTableBuild()
        {
            // Repeats inside one file fail at load time: gold products by ProductID, shop orders
            // by GroupID.
            string message = string.Empty;
            GoldProductTable.Instance.Release();
            Assert.False(GoldProductTable.Instance.Load(Tables.FolderWith("GoldProductTable.xml",
                "<GoldProductTable><Product><Data ProductID=\"4001\" /><Data ProductID=\"4001\" /></Product></GoldProductTable>"),
                UsingFlags.Server, ref message, true));
            Assert.Contains("Build Failed : GoldProductTable.xml", message);
            Assert.Contains("productID:4001 is Duplicate", message);

            message = string.Empty;
            ShopOrderTable.Instance.Release();
            Assert.False(ShopOrderTable.Instance.Load(Tables.FolderWith("ShopOrderTable.xml",
                "<ShopOrderTable><ShopOrder><Data GroupID=\"1\" Type=\"BOX\" /><Data GroupID=\"1\" Type=\"GOLD\" /></ShopOrder></ShopOrderTable>"),
                UsingFlags.Server, ref message, true));
            Assert.Contains("id:1 is Duplicate", message);
        }

        [Fact]
        public void RotationShopRatesAndRandomReward()
        {
            RotationShopTable table = Tables.Load<RotationShopTable, int, RotationShopData, RotationShopContainer>();

            // A rate of 50 for item 1002 under (1,1), and 100 for 1003 under (1,2).
            Assert.Equal(50f, table.GettableRate(1, 1, 1002));
            Assert.Equal(100f, table.GettableRate(1, 2, 1003));
            // An item missing from an entry, or an unknown first argument, gives a rate of 0.
            Assert.Equal(0f, table.GettableRate(1, 2, 1002));
            Assert.Equal(0f, table.GettableRate(9, 1, 1002));

            // Draws are random, so 300 of them are taken to see every item of entry (1,1). The set
            // checks that exactly 1001, 1002 and 1003 appear.
            var drawn = Enumerable.Range(0, 300).Select(i => table.GetRewardItem(1, 1)).ToHashSet();
            Assert.Equal(new HashSet<int> { 1001, 1002, 1003 }, drawn);
            // Entry (1,2) yields 1003 on every draw, which agrees with its rate of 100.
            Assert.All(Enumerable.Range(0, 50), i => Assert.Equal(1003, table.GetRewardItem(1, 2)));
            // An unknown entry draws 0.
            Assert.Equal(0, table.GetRewardItem(9, 1));
        }
    }
}
