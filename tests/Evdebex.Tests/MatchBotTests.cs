/*
 * Checks MatchBotTable, which on a server load validates its bots against the item, preset, skill,
 * VIP and constant tables. LoadBots releases every table and reloads the whole server set, so each
 * test starts from the same state. The tests cover which bots are registered, build failures for
 * unknown references, picking bots by stat range and by trophy, and building bot profiles. The
 * last test checks how ClanMatchingInfo sorts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evdebex.Clan;
using Evdebex.Common;
using Evdebex.Constants;
using Evdebex.DivisionLeague;
using Evdebex.MatchBot;
using Evdebex.UserData;
using Evdebex.Xml;
using Xunit;

namespace Evdebex.Tests
{
    [Collection("Tables")]
    public class MatchBotTests
    {
        /// <summary>
        /// Reloading every server table, not just the bots, keeps the tables MatchBotTable checks
        /// against in step with it.
        /// </summary>
        private static MatchBotTable LoadBots()
        {
            Tables.ReleaseAll();
            string message = string.Empty;
            Assert.True(TableLoader.LoadAll(Tables.DataFolder, UsingFlags.Server, ref message, true), message);
            return MatchBotTable.Instance;
        }

        [Fact]
        public void BuildRegistersOnlyShownBotsWithTheirPresetsVipAndCostumes()
        {
            var table = LoadBots();
            // 10004 is not among the registered bots, so the lookups of it below return null, 0 or
            // throw.
            Assert.Equal(new[] { 10001, 10002, 10003 }, MatchBotTable.Items.Keys.OrderBy(k => k));
            // The search list runs by trophy in ascending order.
            Assert.Equal(new[] { 100, 300, 900 }, MatchBotTable.SearchBotList.Select(p => p.trophy));
            Assert.Single(MatchBotTable.CostumeItems);

            var bot = table.PickBotData(10002);
            Assert.Equal(1002, bot.GearSlot.GloveSn);
            Assert.True(bot.vip.option1_unlock && !bot.vip.option2_unlock && bot.vip.is_equipped);
            // 17 stats at level 3 each, so 3 × 17 = 51.
            Assert.Equal(3 * 17, bot.Stats.GetTotalStatLevel());
            Assert.Equal(new[] { 3001, 3002 }, table.PickBotData(10001).costumes.Select(c => c.id));
            Assert.Null(table.PickBotData(10004));
        }

        [Theory]
        [InlineData("Botidx=\"5\" GloveMainPresetId=\"1\"", "Botidx:5 is Not Available ID!")]
        [InlineData("Botidx=\"10009\" GloveMainPresetId=\"99\"", "Main GlovePreset is not exist!! 99")]
        [InlineData("Botidx=\"10009\" GloveMainPresetId=\"1\" SubGlovePresetSet=\"98\"", "Sub GlovePreset is not exist!! 98")]
        [InlineData("Botidx=\"10009\" GloveMainPresetId=\"1\" CostumeSetPresetId=\"97\"", "CostumeSetPresetId is not exist!! 97")]
        [InlineData("Botidx=\"10009\" GloveMainPresetId=\"1\" SkillSet=\"96\"", "Skill_ID:96 is not exist")]
        [InlineData("Botidx=\"10009\" GloveMainPresetId=\"1\" Vipid=\"95\"", "elem.Vipid:95 is not exist")]
        public void ABotWithAnUnknownReferenceFailsTheBuild(string attributes, string cause)
        {
            // Only MatchBotTable is released, so the tables it references stay loaded while it is
            // rebuilt from a single row.
            LoadBots().Release();
            // Botidx 5 fails the id check while 10009 passes it, so every other case isolates one
            // unknown reference on an otherwise acceptable row.
            string folder = Tables.FolderWith("MatchBotTable.xml", "<MatchBotTable><MatchBot><Data IsShow=\"true\" " + attributes + " /></MatchBot><CostumeSet/></MatchBotTable>");
            string message = string.Empty;
            Assert.False(MatchBotTable.Instance.Load(folder, UsingFlags.Server, ref message, true));
            Assert.Contains(cause, message);
        }

        [Fact]
        public void ACostumeSetItemMissingFromTheItemsFailsTheBuild()
        {
            LoadBots().Release();
            // No bots, and one costume set whose Hair item 9999 is not in the catalogue.
            string folder = Tables.FolderWith("MatchBotTable.xml", "<MatchBotTable><MatchBot/><CostumeSet><Data CostumeSetIdx=\"2\" Hair=\"9999\"/></CostumeSet></MatchBotTable>");
            string message = string.Empty;
            Assert.False(MatchBotTable.Instance.Load(folder, UsingFlags.Server, ref message, true));
            Assert.Contains("CostumeSetIdx:2 itemId:9999 is not exists", message);
        }

        [Fact]
        public void BotsArePickedByStatRange()
        {
            var table = LoadBots();
            // Bot 10002 totals 51 and 10003 totals 102, so both fall in [51, 200].
            Assert.Equal(new[] { 10002, 10003 }, table.GetBotIndexListByStat(51, 200).OrderBy(i => i));
            // From the full list, a value of 51 picks bot 10003, and 102 picks none.
            Assert.Equal(10003, table.PickBotData(new List<MatchBotData>(MatchBotTable.Items.Values), 51).Botidx);
            Assert.Null(table.PickBotData(new List<MatchBotData>(MatchBotTable.Items.Values), 102));

            // The bounds come from the same arguments given to PickBotData. The expected set is
            // every bot whose total stat lies between them, both ends included.
            short min = CommonLogicFunc.GetMinStatRange(true, 51, 1, 1, 0, 51);
            short max = CommonLogicFunc.GetMaxStatRange(true, 51, 1, 1, 0, 51);
            var picked = table.PickBotData(5, true, 51, 1, 1, 0, 51);
            var expected = MatchBotTable.Items.Values.Where(b => min <= b.Stats.GetTotalStatLevel() && b.Stats.GetTotalStatLevel() <= max).Select(b => b.Botidx);
            Assert.Equal(expected.OrderBy(i => i), picked.Select(b => b.Botidx).OrderBy(i => i));
            // A stat of 5000 matches no bot and gives null, not an empty list.
            Assert.Null(table.PickBotData(5, true, 5000, 1, 1, 0, 5000));
        }

        [Fact]
        public void BotsArePickedByTrophyOutwardFromThePivot()
        {
            var table = LoadBots();
            var users = new List<SearchUserProfile>();
            // 300 is bot 10002's trophy. The result runs 10002, then 10003 (900), then 10001
            // (100).
            table.PickBotData(300, ref users);
            // The list is capped at MinSearchMember + MinSearchBot, so the expected order is cut
            // to the same length.
            int max = (int)ConstantTable.Items[ConstantsType.MinSearchMember] + (int)ConstantTable.Items[ConstantsType.MinSearchBot];
            Assert.Equal(new long[] { 10002, 10003, 10001 }.Take(max), users.Select(u => u.MemberIdx));
        }

        [Fact]
        public void TheFirstBloodBotAndBotProfilesCarryTheBotsData()
        {
            var table = LoadBots();
            var users = new List<SearchUserProfile>();
            // The first-blood bot's member index lies in the range given by two constants, and the
            // bot is added to users.
            var first = table.PickFirstBloodBot(100, ref users);
            Assert.InRange(first.MemberIdx, (long)ConstantTable.Items[ConstantsType.OnlineMatchWinningExpMinBotId], (long)ConstantTable.Items[ConstantsType.OnlineMatchWinningExpMaxBotId]);
            Assert.Single(users);

            // For bot 10002 the score equals its trophy of 300. The leader score and lootable gold
            // are derived from 250 and 5 through the CommonLogicFunc formulas checked below.
            var profile = table.GetBotProfile(10002, 5, 250);
            Assert.Equal("Brawler", profile.UserName);
            Assert.Equal(300, profile.SCORE);
            Assert.Equal((int)CommonLogicFunc.CalcWinLeaderScore(250, 300), profile.AcquirableLeaderScore);
            Assert.Equal(CommonLogicFunc.CalcPcStealableGold(5, 5000, 5), profile.LootableGolds);
            Assert.Equal(1, profile.SuperrichSlot.equipped_house_item_id);
            Assert.Equal(new[] { 1, 2 }, profile.Skills.Select(s => s.Skill_ID));
            Assert.Null(table.GetBotProfile(10004, 5, 250));

            UserProfileData data;
            table.GetBotProfileData(10003, out data);
            Assert.Equal(900, data.userprofiledata.DivisionScore);
            Assert.Equal(3, data.userprofiledata.Division);
            Assert.Equal(17, data.statList.Count);
            // An unknown bot throws here, whereas GetBotProfile returns null.
            Assert.Throws<Exception>(() => table.GetBotProfileData(10004, out data));

            // Bot 10003 has 17 stats at level 6 (102), plus the stats of its glove and sub gears.
            Assert.Equal(6 * 17 + CommonLogicFunc.GetTotalGloveStat(table.PickBotData(10003).equippedGlove, table.PickBotData(10003).equippedSubGears), table.GetTotalStatLevel(10003));
            Assert.Equal(0, table.GetTotalStatLevel(10004));
        }

        [Fact]
        public void ClanMatchingInfoOrdersByAverageStatLevelThenClanIdx()
        {
            // The second argument is the clan index and the third is the average stat level.
            var list = new List<ClanMatchingInfo>
            {
                new ClanMatchingInfo(1, 7, 45, MatchingState.None, 1, 1),
                new ClanMatchingInfo(1, 9, 30, MatchingState.None, 1, 1),
                new ClanMatchingInfo(1, 3, 45, MatchingState.None, 1, 1),
            };
            list.Sort();
            // 9 comes first with 30. Then 3 and 7 tie at 45 and are ordered by clan index.
            Assert.Equal(new long[] { 9, 3, 7 }, list.Select(c => c.ClanIdx));
            // Comparing against anything that is not a ClanMatchingInfo throws ArgumentException.
            Assert.Throws<ArgumentException>(() => list[0].CompareTo("x"));
            // Compare orders two items the same way the sort did, so clan 3 comes before 7.
            Assert.True(list[0].Compare(list[1], list[2]) < 0);
        }
    }
}
