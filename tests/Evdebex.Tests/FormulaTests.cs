/*
 * Checks the formulas of CommonLogicFunc against the tables TableLoader.LoadAll reads from the
 * data folder. xUnit makes a new instance for each fact, so before each test the constructor
 * releases every table and reloads all of them with both the Client and Server flags. This undoes
 * whatever a test that loads its own folder left behind. Each area has a main fact and a second
 * one for its bounds: absent rows, null items and out-of-range inputs, which give values such as
 * 0, -1 or int.MaxValue rather than throwing.
 */
#pragma warning disable CS0612 // GetGloveReleaseCost is Obsolete, and still part of the glove economy
using Evdebex.Coach;
using Evdebex.Constants;
using Evdebex.GameItem;
using Evdebex.MatchRound;
using Evdebex.Skill;
using Evdebex.Stat;
using Evdebex.Xml;
using Xunit;
using F = Evdebex.Common.CommonLogicFunc;

namespace Evdebex.Tests
{
    /// <summary>
    /// CommonLogicFunc through the tables TableLoader.LoadAll reads from data/.
    /// </summary>
    [Collection("Tables")]
    public class FormulaTests
    {
        public FormulaTests()
        {
            Tables.ReleaseAll();
            string message = string.Empty;
            // The message is passed as the failure text, so a failed load shows which table broke.
            Assert.True(TableLoader.LoadAll(Tables.DataFolder, UsingFlags.Client | UsingFlags.Server, ref message, true), message);
        }

        /// <summary>
        /// Option1_ID defaults to 0, a glove with no first option.
        /// </summary>
        private static GearItem Glove(int id, byte level, long option1 = 0)
        {
            return new GearItem { id = id, level = level, Option1_ID = option1 };
        }

        private static StatItem Stat(StatType type, int level)
        {
            return new StatItem { STAT_ID = type, STAT_LEVEL = level };
        }

        [Fact]
        public void GloveEconomy()
        {
            // Lv2 material of the same glove: upgrade row 20 exp, x1.5 jab-glove event, +10% same
            // main option, +20% same unique upgrade id: 39.6, rounded up. Price: the target's row.
            Assert.Equal(40m, F.GetGloveLevelUpExp(Glove(1001, 1), Glove(1001, 2)));
            // A second material raises the level-up price from 100 to 200.
            Assert.Equal(100m, F.GetGloveLevelUpPrice(Glove(1001, 1), Glove(1001, 2)));
            Assert.Equal(200m, F.GetGloveLevelUpPrice(Glove(1001, 1), Glove(1001, 2), Glove(1002, 1)));
            Assert.Equal(30, F.GetGloveMaxLevel());
            Assert.Equal(20, F.GetGearCurMaxUpgradeLevel(Glove(1002, 1)));
            Assert.Equal(100 + 200 + 300, F.GetRotationPrice(100, 0, 3));
            Assert.Equal(225, F.GetGloveCombineRarityUpRate(Glove(1001, 3)));

            // The grade, release and option-change costs take the gear's table row; the sell cost
            // also takes the owned item.
            var rarity3 = GameItemTable.Instance.GetGear(1002);
            Assert.Equal(2000, F.GetGloveCombinePrice(rarity3, rarity3));
            Assert.Equal(4000, F.GetGearGradeUpPrice(rarity3));
            Assert.Equal(800, F.GetGloveSellCost(Glove(1002, 2), rarity3));
            Assert.Equal(200, F.GetGloveReleaseCost(rarity3));
            // Two fixed options cost 30 × 7 on the normal path. With the second argument true and
            // no fixed option, the cost is 15.
            Assert.Equal(30 * 7, F.GetGloveOptionChangeCost(rarity3, false, GloveFixedOption.OPTION1 | GloveFixedOption.OPTION3));
            Assert.Equal(15, F.GetGloveOptionChangeCost(rarity3, true, GloveFixedOption.NONE));
            Assert.Equal(3, F.GetCurrencyExchangeDiaCost(250));
        }

        [Fact]
        public void GloveEconomy_BonusesLimitBreakAndMissingRarity()
        {
            // A hook glove (no event) fed a Lv1 jab glove: no bonus at all; a Lv2 material with the
            // level-up exp bonus option (group 3, any main option) adds its Lv2 value, 20%.
            Assert.Equal(10m, F.GetGloveLevelUpExp(Glove(1002, 1), Glove(1001, 1)));
            // Traced: the Lv2 material gives 20 exp and the 20% option adds 4, so 24.
            Assert.Equal(24m, F.GetGloveLevelUpExp(Glove(1002, 1), Glove(1001, 2, GearOption.MakeOptionId(3, 1))));
            // This target and material give a price of 0 rather than an error.
            Assert.Equal(0m, F.GetGloveLevelUpPrice(Glove(1002, 2), Glove(1001, 1)));

            // Options always holds five slots: three limit breaks, clamped to the two allowed.
            Assert.Equal(0, F.GetCurrentLimitBreakCount(null));
            // A null glove counts no limit breaks, so its max level is the base 10; the Lv1 glove
            // reaches 30.
            Assert.Equal(10, F.GetGloveCurMaxLevel(null));
            Assert.Equal(30, F.GetGloveCurMaxLevel(Glove(1001, 1)));
            Assert.False(F.isCanGloveLimitBreak(null));
            // Level 40 is the last level that still allows a limit break; 41 does not.
            Assert.True(F.isCanGloveLimitBreak(Glove(1001, 40)));
            Assert.False(F.isCanGloveLimitBreak(Glove(1001, 41)));

            var rarity8 = new GearItemData { rarity = 8 };
            // Rarity 8 has no row, so the sell, release and option-change costs fall to 0.
            Assert.Equal(0, F.GetGloveSellCost(Glove(1001, 2), rarity8));
            Assert.Equal(0, F.GetGloveReleaseCost(rarity8));
            Assert.Equal(0, F.GetGloveOptionChangeCost(rarity8, false, GloveFixedOption.NONE));
        }

        [Fact]
        public void StatsAndTraining()
        {
            Assert.Equal(200, F.GetStatWorkPrice(Stat(StatType.POWER_JAB, 2)));
            // Doubling the first argument doubles the work time here, from 120 to 240.
            Assert.Equal(120, F.GetStatWorkTime(1, Stat(StatType.POWER_JAB, 3)));
            Assert.Equal(240, F.GetStatWorkTime(2, Stat(StatType.POWER_JAB, 3)));
            // Level 3 is a limit-break point when the second argument is 0 but not when it is 1;
            // level 2 with 0 is not one.
            Assert.True(F.IsStatLimitBreak(Stat(StatType.POWER_JAB, 3), 0));
            Assert.False(F.IsStatLimitBreak(Stat(StatType.POWER_JAB, 3), 1));
            Assert.Equal(1, F.GetStatLimitBreakLevel(StatType.POWER_JAB, 3));
            Assert.Equal(200, F.GetMaxStatLevel(StatType.HEALTH));
            Assert.Equal(30, F.GetMaxGloveStatLevel(StatType.SPEED_HOOK));
            Assert.Equal(20, F.GetStatNextLevelExp(Stat(StatType.RECOVERY, 1)));
            Assert.Equal(30, F.GetStatLevelToValue(StatType.POWER_HOOK, 10));
            // A third argument of 1 halves the value here, from 30 to 15. The profile form gives
            // 10 where the plain one gives 15.
            Assert.Equal(15, F.GetStatLevelToValue(StatType.POWER_HOOK, 10, 1));
            Assert.Equal(15, F.GetStatLevelToValue(StatType.RECOVERY, 10));
            Assert.Equal(10, F.GetStatLevelToValue_forProfile(StatType.RECOVERY, 10));
            Assert.Equal(60, F.GetStatLevelToValue(StatType.RESIST_JAB, 10));
            Assert.Equal((int)StatType.RECOVERY, F.GetStatTypeFromSkillVariation(SkillAbilityType.RECOVERY_STAT_VARIATION));
            // The acquired TP may be either value, so the test accepts both.
            Assert.Contains(F.GetAcquireTP(new CoachStatus { Coach_ID = 1 }), new[] { 1, 10 });
            Assert.Equal(100, F.CalEmployPriceByCash(1));
            Assert.Equal(160, F.CalEmployPriceByCash(2));
            Assert.Equal(8000, F.CalEmployPriceByGold(2));
        }

        [Fact]
        public void StatsAndTraining_AbsentRowsAndKeys()
        {
            // A stat level with no work row gives int.MaxValue for both price and time, not 0.
            Assert.Equal(int.MaxValue, F.GetStatWorkPrice(Stat(StatType.POWER_JAB, 4)));
            Assert.Equal(int.MaxValue, F.GetStatWorkTime(1, Stat(StatType.POWER_JAB, 4)));
            Assert.Equal(0, F.GetStatLimitBreakLevel(null));
            Assert.False(F.IsStatLimitBreak(Stat(StatType.POWER_JAB, 2), 0));
            Assert.Equal(0, F.CalEmployPriceByGold(3));
            // ALL has no max level and gives -1, and its level-to-value passes the level through
            // unchanged.
            Assert.Equal(-1, F.GetMaxStatLevel(StatType.ALL));
            Assert.Equal(1, F.GetStatLevelToValue(StatType.ALL, 1));
            // Every trained stat has its three keys (an absent one would read 0).
            for (var type = StatType.POWER_JAB; type <= StatType.RECOVERY; type++)
            {
                // The loop steps through every enum value from POWER_JAB to RECOVERY. The type's
                // name is the failure text, so a failure names the stat whose key is missing.
                Assert.True(F.GetMaxStatLevel(type) > 0 && F.GetMaxGloveStatLevel(type) > 0 && F.GetStatNextLevelExp(Stat(type, 1)) > 0, type.ToString());
            }
        }

        [Fact]
        public void MatchScoring()
        {
            // For these inputs, the won attack scores 40 and CalcWinLeaderScore gives 30.
            Assert.Equal(40, F.CalcLeaderScore(true, true, 1000, 1100, 0, 0, 1, 10000));
            Assert.Equal(30, F.CalcWinLeaderScore(1000, 1100));
            // For these inputs, the stat range spans 510 to 570.
            Assert.Equal(510, F.GetMinStatRange(true, 500, 1, 1, 1, 500));
            Assert.Equal(570, F.GetMaxStatRange(true, 500, 1, 1, 1, 500));
            Assert.Equal(MatchResultGrade.A, F.GetMatchResultGrade(2, true, false));
            Assert.Equal(8000, F.GetMatchResultScore(MatchResultGrade.A));
            // With the same inputs, a PC target yields 2000 stealable gold and an NPC 1400.
            Assert.Equal(2000, F.CalcPcStealableGold(5, 20000, 10));
            Assert.Equal(1400, F.CalcNpcStealableGold(5, 20000, 10));
            // Turning the first flag off halves the looted gold, from 500 to 250.
            Assert.Equal(500, F.CalcLootedGold(true, 50, 100, 1000));
            Assert.True(F.IsBotData(10000));
            Assert.Equal(7, F.CalcImmediatelyRecoveryMoeny(3));
        }

        [Fact]
        public void MatchScoring_LeaderScoreBranches()
        {
            // Attack won: a win streak of 4 adds 50%, a ranker match 50% of the range bonus; a
            // win over a weaker boxer gets the floor, scaled by the result, not below the guarantee.
            Assert.Equal(60, F.CalcLeaderScore(true, true, 1000, 1100, 0, 0, 4, 10000));
            Assert.Equal(60, F.CalcLeaderScore(true, true, 1000, 1100, 0, 0, 1, 10000, true));
            Assert.Equal(10, F.CalcLeaderScore(true, true, 1100, 900, 0, 0, 1, 10000));
            Assert.Equal(5, F.CalcLeaderScore(true, true, 1100, 900, 0, 0, 1, 2000));
            // Attack lost: the range bonus, the floor, or the protected loss at low scores.
            Assert.Equal(-40, F.CalcLeaderScore(false, true, 1200, 1000, 0, 0, 1, 2000));
            Assert.Equal(-10, F.CalcLeaderScore(false, true, 1000, 1100, 0, 0, 1, 2000));
            Assert.Equal(-5, F.CalcLeaderScore(false, true, 50, 1000, 0, 0, 1, 2000));
            // Defence: halved; a lost defence also scales by the result.
            Assert.Equal(20, F.CalcLeaderScore(true, false, 1000, 1100, 0, 0, 1, 2000));
            Assert.Equal(-10, F.CalcLeaderScore(false, false, 1200, 1000, 0, 0, 1, 5000));

            // Swapping the two scores changes the result: 10 here against 30 in the other order.
            Assert.Equal(10, F.CalcWinLeaderScore(1100, 1000));
            Assert.Equal(30, F.CalcWinLeaderScore(1000, 1500));
            // Below the target win rate: bottom handlers, a widened search, the stat clamp.
            Assert.Equal(410, F.GetMinStatRange(false, 500, 0, 2, 3, 500));
            Assert.Equal(510, F.GetMaxStatRange(false, 500, 0, 2, 3, 500));
            Assert.Equal(630, F.GetMaxStatRange(true, 1000, 1, 1, 1, 500));

            // With the second argument true, the grade runs S, A, B by the first number and third
            // flag; with it false, the grade is C or D.
            Assert.Equal(MatchResultGrade.S, F.GetMatchResultGrade(1, true, false));
            Assert.Equal(MatchResultGrade.B, F.GetMatchResultGrade(5, true, true));
            Assert.Equal(MatchResultGrade.C, F.GetMatchResultGrade(1, false, false));
            Assert.Equal(MatchResultGrade.D, F.GetMatchResultGrade(1, false, true));
            Assert.Equal(250, F.CalcLootedGold(false, 50, 100, 1000));
            Assert.False(F.IsBotData(100000));
            Assert.Equal(0, F.CalcImmediatelyRecoveryMoeny(20));
        }

        [Fact]
        public void TimersAndPeriods()
        {
            // 601 costs 2; the form that also takes a gold price of 3000 gives 4.
            Assert.Equal(2, F.GetImmediatlyPrice(601));
            Assert.Equal(4, F.GetImmediatlyPriceWithGoldPrice(3000, 601));
            Assert.Equal(15, F.GetSkillImmediatlyPrice(7200));
            Assert.Equal(6, F.GetSkillImmediatlyPriceWithGoldPrice(1000, 1800));
            // The third argument is xUnit's precision in decimal places for the float compare.
            Assert.Equal(40f, F.CalNextPeriodMins(1), 3);
            Assert.Equal(60f, F.CalNextBlackGoldBonusMins(2), 3);
            // Level 1 halves the 600-second upgrade to 300; level 2 keeps 600, and null data gives
            // 0.
            Assert.Equal(300, F.CalcSkillUpgradeTime(1, new SkillAbilityItemData { UpgradeSeconds = 600 }));
            Assert.Equal(200, F.GetCostumeSetMaxExp(1, 2));
            Assert.Equal(15, F.GetCostumeSetUpgradePrice(2, 1));
        }

        [Fact]
        public void TimersAndPeriods_BoundsAndMissingRows()
        {
            Assert.Equal(0, F.GetImmediatlyPrice(0));
            // Each band of the skill price joins the next without a jump.
            Assert.Equal(5, F.GetSkillImmediatlyPrice(1800));
            Assert.Equal(215, F.GetSkillImmediatlyPrice(259200));
            Assert.Equal(275, F.GetSkillImmediatlyPrice(432000));
            // 432001 already costs one more than 432000.
            Assert.Equal(276, F.GetSkillImmediatlyPrice(432001));

            // Arguments past the known periods give 0 minutes.
            Assert.Equal(0f, F.CalNextPeriodMins(99));
            Assert.Equal(0f, F.CalNextBlackGoldBonusMins(5));
            Assert.Equal(600, F.CalcSkillUpgradeTime(2, new SkillAbilityItemData { UpgradeSeconds = 600 }));
            Assert.Equal(0, F.CalcSkillUpgradeTime(1, null));
            // A first argument of 3 finds no row, so exp and price are both 0.
            Assert.Equal(0, F.GetCostumeSetMaxExp(3, 1));
            Assert.Equal(0, F.GetCostumeSetUpgradePrice(3, 1));
        }

        [Fact]
        public void ARepeatedConstantFailsTheBuildAndTheRowsBeforeItStay()
        {
            string folder = Tables.FolderWith("ConstantTable.xml",
                "<ConstantTable><Constants><Constant Type=\"MaxHealth\" Value=\"1\"/><Constant Type=\"MaxHealth\" Value=\"2\"/></Constants></ConstantTable>");
            string message = string.Empty;
            // Release first so the only MaxHealth rows are the two in this file.
            ConstantTable.Instance.Release();
            Assert.False(ConstantTable.Instance.Load(folder, UsingFlags.Server, ref message, true));
            Assert.Contains("Type:MaxHealth is Duplicate!", message);
            // The failed load keeps the row read before the duplicate, so MaxHealth still reads 1
            // through BaseTable. The next constructor reloads everything.
            Assert.Equal(1, BaseTable<ConstantsType, double>.Instance[ConstantsType.MaxHealth]);
        }
    }
}
