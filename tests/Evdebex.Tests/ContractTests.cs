/*
 * Checks that JSON contracts are read by the names in their JsonAttrib attributes. It also checks
 * that the in-app purchase and CRM condition tables answer lookups by product, by market id and by
 * condition.
 */
using Evdebex.Clan;
using Evdebex.GameAuth;
using Evdebex.Shop;
using Evdebex.Stat;
using MaldivesUnity.LitJson;
using Xunit;

namespace Evdebex.Tests
{
    [Collection("Tables")]
    public class ContractTests
    {
        [Fact]
        public void ContractsAreReadByTheirJsonAttribNames()
        {
            // The JSON key dateTime fills SubmitDateTime, and its time of day is parsed.
            var chat = JsonMapper.ToObject<ClanChatInfo>("{\"Id\":\"kim\",\"Message\":\"hi\",\"dateTime\":\"2024-05-01T10:00:00\"}");
            Assert.Equal("kim", chat.Id);
            Assert.Equal(10, chat.SubmitDateTime.Hour);

            // A number in STAT_ID is read as the StatType with that value.
            var stat = JsonMapper.ToObject<StatItem>("{\"STAT_ID\":15,\"STAT_LEVEL\":4}");
            Assert.Equal(StatType.HEALTH, stat.STAT_ID);
            Assert.Equal(4, stat.STAT_LEVEL);
        }

        [Fact]
        public void InAppProductsAreFoundByTheirMarketIds()
        {
            var table = Tables.Load<InAppPurchaseTable, int, InAppPurchaseData, InAppPurchaseContainer>();
            var data = table.Get(5001);
            Assert.Equal("as.cash.100", data.GetMarketProductId(MarketType.APP_STORE));
            Assert.Equal("gp.cash.100", data.GetMarketProductId(MarketType.GOOGLE_PLAY));
            // A MarketType outside the handled markets throws NotSupportedException.
            Assert.Throws<System.NotSupportedException>(() => data.GetMarketProductId((MarketType)0));
            // The string lookup searches market ids, not product ids, and gives null when no
            // product has that id.
            Assert.Equal(5002, table.Get("gp.cash.500").ProductID);
            Assert.Null(table.Get("as.cash.500"));

            // Two products share the market id x, one for Google Play and one for the App Store,
            // and that alone fails the build.
            string folder = Tables.FolderWith("InAppPurchaseTable.xml",
                "<InAppPurchaseTable><InAppPurchase><Data ProductID=\"1\" GooglePlay_InAppID=\"x\"/><Data ProductID=\"2\" AppStore_InAppID=\"x\"/></InAppPurchase></InAppPurchaseTable>");
            table.Release();
            string message = string.Empty;
            Assert.False(table.Load(folder, Xml.UsingFlags.Server, ref message, true));
            Assert.StartsWith("Build Failed : InAppPurchaseTable.xml", message);
        }

        [Fact]
        public void CrmConditionsMatchAnExactValueOrARangeWithinTheirTiers()
        {
            Tables.Load<CRMConditionTable, int, CRMConditionData, CRMConditionContainer>();
            // Loading a second time must not double the rows, or Assert.Single below would see two
            // matches.
            var table = Tables.Load<CRMConditionTable, int, CRMConditionData, CRMConditionContainer>();
            Assert.Equal(6001, Assert.Single(table.GetCRMConditionData(CRMConditionCategory.None, 1, 3)).ProductID);
            Assert.Equal(6002, Assert.Single(table.GetCRMConditionData(CRMConditionCategory.None, 4, 20)).ProductID);
            Assert.NotEmpty(table.GetCRMConditionData(CRMConditionCategory.None, 4, 10));
            Assert.Empty(table.GetCRMConditionData(CRMConditionCategory.None, 5, 15));
            // An unknown category gives null, not an empty list.
            Assert.Null(table.GetCRMConditionData((CRMConditionCategory)7, 1));
        }
    }
}
