/*
 * Checks the item catalogue that merges the per-kind item tables, along with gear options and
 * presets, clan attendance rewards and the parsing of clan league awards from JSON. Each test
 * reloads the singleton tables it uses, either through Tables.Load from data/ or through the local
 * Load helper from a temp folder, and each of them releases the table first. GameItemTable reads
 * no file of its own: it is built from tables that are already loaded, so its Build call must come
 * after the loads of those sources. Failure cases write a single XML file to a temp folder, then
 * check the load result and the text added to the message.
 */
using System.Linq;
using Evdebex.Clan;
using Evdebex.Coach;
using Evdebex.GameItem;
using Evdebex.GearPreset;
using Evdebex.Skill;
using Evdebex.Stat;
using Evdebex.Xml;
using MaldivesUnity.LitJson;
using Xunit;

namespace Evdebex.Tests
{
    [Collection("Tables")]
    public class ItemTests
    {
        /// <summary>
        /// Loads the six source tables from data/ and only then builds the merged catalogue,
        /// because Build reads from them. Release comes before Build, the same order the
        /// merge-failure test uses, and a failed Build fails the calling test and shows the
        /// message.
        /// </summary>
        private static void LoadItems()
        {
            Tables.Load<CostumeItemTable, int, CostumeItemData, CostumeItemContainer>();
            Tables.Load<ConsumeItemTable, int, ConsumeItemData, ConsumeItemContainer>();
            Tables.Load<GearItemTable, int, GearItemData, GearItemContainer>();
            Tables.Load<ShopItemTable, int, ShopItemData, ShopItemContainer>();
            Tables.Load<ItemTable, int, GameItemInfo, ItemContainer>();
            Tables.Load<GearMaterialTable, int, GearMaterialData, GearMaterialContainer>();
            GameItemTable.Instance.Release();
            string message = string.Empty;
            Assert.True(GameItemTable.Instance.Build(ref message), message);
        }

        /// <summary>
        /// Unlike Tables.Load, this takes a folder and an expected outcome and returns the message,
        /// so one helper serves both success and failure cases. The key type is fixed to int and
        /// checkValidity is passed through to the table's own Load.
        /// </summary>
        private static string Load<T, V, C>(string folder, bool expected, bool checkValidity = true) where T : BaseTable<int, V, C, T>, new()
        {
            T table = BaseTable<int, V, C, T>.Instance;
            table.Release();
            string message = string.Empty;
            // Comparing against expected lets a failing load pass the assertion; the message text
            // is then left for the caller to inspect.
            Assert.True(expected == table.Load(folder, UsingFlags.Server, ref message, checkValidity), message);
            return message;
        }

        /// <summary>
        /// Gives CoachTable a single coach with Coach_ID 1. The attendance-reward tests load it
        /// first because reward validation looks up COACH rewards in CoachTable.
        /// </summary>
        private static void LoadCoach1()
        {
            Load<CoachTable, CoachItemData, CoachContainer>(Tables.FolderWith("CoachTable.xml",
                "<CoachTable><CoachData><Data Coach_ID=\"1\" /></CoachData><TrainableStatsData /><TrainingData /></CoachTable>"), true);
        }

        [Fact]
        public void ItemCatalogue_MergesTheItemTables()
        {
            LoadItems();
            var table = GameItemTable.Instance;

            // Six is the count of items merged across all the source tables in data/.
            Assert.Equal(6, table.GetItemDataList().Count);
            Assert.Equal(GameItemCategory.CONSUME, table.GetConsumeItem(2001).category);
            Assert.Equal(3, table.GetGear(1002).rarity);
            // 2001 is in the catalogue as a consumable, yet GetGear returns null for it, so the
            // gear lookup answers only gear ids.
            Assert.Null(table.GetGear(2001));
            // GloveMaxRarity is 3, which matches the rarity of gear 1002.
            Assert.Equal(3, table.GloveMaxRarity);
            Assert.Equal(new[] { 1001, 1002 }, table.GetGearList().Select(g => g.itemID).OrderBy(i => i));
            Assert.Equal(2, table.GetCostumeList().Count);
            // The first shop row's priority replaces the item's; a priority of 0 keeps the item's.
            Assert.Equal(5, table.GetItemData(3001).arrayPriority);
            Assert.Equal(1, table.GetItemData(2001).arrayPriority);
            // A shop product id maps to the item it sells, and an unknown product id gives null.
            Assert.Equal(3001, table.FindItemByProductId(9002).itemID);
            Assert.Null(table.FindItemByProductId(12345));
            // Both products sell item 3001 and come back in the order 9001, 9002; the first of
            // them supplies the priority 5 checked above.
            Assert.Equal(new[] { 9001, 9002 }, table.FindShopItemByItemId(3001).Select(s => s.productID));
        }

        [Fact]
        public void ItemCatalogue_RepeatedIdFailsTheTableOrTheMerge()
        {
            // Template for a consumable table with two rows, whose ids fill {0} and {1}.
            const string consume = "<ConsumeItemTable><Items><Item Item_ID=\"{0}\" /><Item Item_ID=\"{1}\" /></Items></ConsumeItemTable>";
            // Repeating 2001 in one file fails the table's own Load, and the message names both
            // the file and the id.
            string message = Load<ConsumeItemTable, ConsumeItemData, ConsumeItemContainer>(
                Tables.FolderWith("ConsumeItemTable.xml", string.Format(consume, 2001, 2001)), false);
            Assert.Contains("Build Failed : ConsumeItemTable.xml", message);
            Assert.Contains("ID:2001 is Duplicate", message);

            // A consumable that reuses a gear's id: each table builds, the merge fails.
            LoadItems();
            // Ids 2001 and 1001 differ within this file, so the table loads. The clash with gear
            // 1001 from data/ shows up only when the catalogue merges the tables.
            Load<ConsumeItemTable, ConsumeItemData, ConsumeItemContainer>(
                Tables.FolderWith("ConsumeItemTable.xml", string.Format(consume, 2001, 1001)), true);
            GameItemTable.Instance.Release();
            message = string.Empty;
            Assert.False(GameItemTable.Instance.Build(ref message));
            Assert.Contains("Build Failed : GameItemTable", message);
            Assert.Contains("itemID:1001 is Duplicate", message);
        }

        [Fact]
        public void GearOptionsAndPresets_MakeTheGlove()
        {
            LoadItems();
            Tables.Load<SkillTable, int, SkillItemData, SkillContainer>();
            var options = Tables.Load<GearOptionTable, int, GearOption, GearOptionContainer>();
            Tables.Load<GearsPresetTable, int, GearsPresetData, GearsPresetContainer>();

            // Three options from data/, addressed by group and option id: (1,1), (2,2) and (3,1).
            GearOption main = options.GetOption(1, 1), skill = options.GetOption(2, 2), special = options.GetOption(3, 1);
            Assert.Equal(GearOptionType.SKILL, skill.Type);
            Assert.Equal(2, options.GetOptionGroup(2).Count);
            Assert.Null(options.GetOption(9, 9));
            // The name lookup for SKILL takes the id as a string. An unknown id gives an empty
            // string rather than null.
            Assert.NotEqual(string.Empty, options.GetOptionName(GearOptionType.SKILL, "1"));
            Assert.Equal(string.Empty, options.GetOptionName(GearOptionType.SKILL, "99"));
            Assert.Equal("Common_GlovesOptionName_ExpUp", options.GetStringID(GearOptionType.EXP));
            // For option (3,1), level index 2 gives a value of 20 and index 0 gives 0.
            Assert.Equal(20, special.GetValueFromLevelIndex(2));
            Assert.Equal(0, special.GetValueFromLevelIndex(0));
            // MakeOptionId and ParseOptionId round-trip, and parsing returns the same instance the
            // table holds.
            Assert.Same(special, GearOption.ParseOptionId(GearOption.MakeOptionId(special)));

            // Group 3 is SPECIAL and goes to Option4; group 2 takes the first free slot.
            GearItem glove = GearsPresetTable.Instance.Get(1).ToGloveItem();
            // Preset 1 turns into a glove whose sn and id are both 1002.
            Assert.Equal(1002, glove.sn);
            Assert.Equal(1002, glove.id);
            Assert.Equal(GearOption.MakeOptionId(3, 1), glove.Option4_ID);
            Assert.Equal(GearOption.MakeOptionId(2, 2), glove.Option1_ID);
            // -1 marks an option slot that holds nothing.
            Assert.Equal(-1, glove.Option2_ID);
            // Options holds five entries: the main option at index 0, then Option1 to Option4 at
            // indexes 1 to 4. Here that is skill at 1, nothing at 2 and 3, and the SPECIAL option
            // at 4.
            Assert.Equal(new[] { main, skill, null, null, special }, glove.Options);
            Assert.Equal(3, glove.GetOptionLevelIndex(main));
            Assert.Equal(3, glove.GetOptionLevelIndex(skill));
            Assert.Equal(2, glove.GetOptionLevelIndex(special));
            // Option (2,1) shares a group with the skill option but is not on this glove, so its
            // level index is -1.
            Assert.Equal(-1, glove.GetOptionLevelIndex(options.GetOption(2, 1)));
            Assert.Equal(3, glove.Rarity);

            // Clone returns a new instance whose string form and option ids match the original.
            GearItem clone = glove.Clone();
            Assert.NotSame(glove, clone);
            Assert.Equal(glove.ToString(), clone.ToString());
            Assert.Equal(glove.Option4_ID, clone.Option4_ID);

            // Preset 2 yields a glove whose Option1 slot is empty.
            Assert.Equal(-1, GearsPresetTable.Instance.Get(2).ToGloveItem().Option1_ID);
        }

        [Fact]
        public void GearOptionTable_BadValueListOrRepeatedIdFails()
        {
            // The first row is fixed as option (1,1) with values "1,2". The second row's option id
            // and value list are filled in per case.
            const string xml = "<GearTable><GearOptions><Option OptionGroup_ID=\"1\" Option_ID=\"1\" Value_Lv=\"1,2\" />"
                + "<Option OptionGroup_ID=\"1\" Option_ID=\"{0}\" Value_Lv=\"{1}\" /></GearOptions></GearTable>";
            // A value list containing "x" fails the load, and the message names option id 7.
            string message = Load<GearOptionTable, GearOption, GearOptionContainer>(Tables.FolderWith("GearOptionTable.xml", string.Format(xml, 7, "1,x")), false);
            Assert.Contains("invalid Option Value : 7", message);
            // A valid value list under the repeated option id 1 fails instead on the duplicate
            // key.
            message = Load<GearOptionTable, GearOption, GearOptionContainer>(Tables.FolderWith("GearOptionTable.xml", string.Format(xml, 1, "3")), false);
            Assert.Contains("Duplicated Key : 1", message);
        }

        [Fact]
        public void ClanAttendRewards_ByLevelAndAttendance()
        {
            // Coach, item and skill tables are loaded first because the reward table checks each
            // reward id against them during its own load.
            LoadCoach1();
            LoadItems();
            Tables.Load<SkillTable, int, SkillItemData, SkillContainer>();
            var table = Tables.Load<ClanAttendRewardTable, int, ClanAttendReward, ClanAttendRewardContainer>();

            // 12 attendees reach the 5 and 10 tiers: only the 10-person rewards are given.
            var rewards = table.GetRewardItems(1, 12);
            // Each reward is shown as type:id:value, for example item 2001 with value 2.
            Assert.Equal(new[] { "ITEM:2001:2", "SKILL:1:1" }, rewards.Select(r => r.RewardType + ":" + r.RewardID + ":" + r.RewardValue));
            // Four attendees are below the lowest tier of 5, so no rewards are given.
            Assert.Empty(table.GetRewardItems(1, 4));
            // Clan level 3 has no rewards, even at 10 attendees.
            Assert.Empty(table.GetRewardItems(3, 10));
            // Without an attendee count, the rewards for the level come back grouped by attendee
            // tier, with keys 5 and 10 and two rewards in tier 10.
            var byPerson = table.GetRewardItems(1);
            Assert.Equal(new[] { 5, 10 }, byPerson.Keys);
            Assert.Equal(2, byPerson[10].Count);
        }

        [Fact]
        public void ClanAttendRewards_MissingRewardIdFailsUnderCheckValidity()
        {
            LoadCoach1();
            LoadItems();
            Tables.Load<SkillTable, int, SkillItemData, SkillContainer>();
            string folder = Tables.FolderWith("ClanAttendRewardTable.xml", "<ClanAttendRewardTable><AttendRewardList>"
                + "<Data ClanLevel=\"1\" Person=\"5\" RewardType=\"ITEM\" RewardID=\"999\" RewardValue=\"1\" />"
                + "<Data ClanLevel=\"1\" Person=\"5\" RewardType=\"SKILL\" RewardID=\"999\" RewardValue=\"1\" />"
                + "<Data ClanLevel=\"1\" Person=\"5\" RewardType=\"COACH\" RewardID=\"999\" RewardValue=\"1\" />"
                + "</AttendRewardList></ClanAttendRewardTable>");

            // Each of the three rows fails its own table check, and the message holds one line per
            // reward type.
            string message = Load<ClanAttendRewardTable, ClanAttendReward, ClanAttendRewardContainer>(folder, false);
            Assert.Contains("RewardId:999 is not exists GameItemTable!", message);
            Assert.Contains("RewardId:999 is not exists SkillTable!", message);
            Assert.Contains("RewardId:999 is not exists CoachTable!", message);
            // After the failed load, level 1 has no rewards at all.
            Assert.Empty(ClanAttendRewardTable.Instance.GetRewardItems(1));

            // With checkValidity false the reference checks are skipped, so all three rows load
            // under level 1 and tier 5.
            Load<ClanAttendRewardTable, ClanAttendReward, ClanAttendRewardContainer>(folder, true, checkValidity: false);
            Assert.Equal(3, ClanAttendRewardTable.Instance.GetRewardItems(1, 5).Count);
        }

        [Fact]
        public void ClanLeagueAwardData_FromJsonData()
        {
            // The constructor reads MEMBER_IDX, stat levels under TRAINING_DATA keyed by stat
            // name, and the glove and costume list under EQUIP_DATA.
            var award = new ClanLeagueAwardData(JsonMapper.ToObject<JsonData>(
                "{\"MEMBER_IDX\":42,\"TRAINING_DATA\":{\"POWER_JAB\":{\"STAT_ID\":0,\"STAT_LEVEL\":7}},"
                + "\"EQUIP_DATA\":{\"EQUIP_GLOVES\":{\"sn\":77,\"id\":1002,\"level\":3},\"EQUIP_COSTUMES\":[{\"sn\":5,\"id\":3001}]}}"));
            Assert.Equal(42, award.MemberIdx);
            Assert.Equal(7, award.StatList.GetStatLevel(StatType.POWER_JAB));
            Assert.Equal(77, award.gloveItem.sn);
            Assert.Equal(1002, award.gloveItem.id);
            Assert.Equal(3, award.gloveItem.level);
            Assert.Equal(3001, Assert.Single(award.costumeList).id);

            // Missing or null keys leave their fields unset.
            award = new ClanLeagueAwardData(JsonMapper.ToObject<JsonData>("{\"EQUIP_DATA\":{\"EQUIP_GLOVES\":null}}"));
            Assert.Equal(0, award.MemberIdx);
            // With no TRAINING_DATA, the stat list stays null rather than empty.
            Assert.Null(award.StatList);
            Assert.Null(award.gloveItem);
            Assert.Null(award.costumeList);
        }
    }
}
