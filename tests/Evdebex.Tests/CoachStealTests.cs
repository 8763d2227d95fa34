/*
 * Checks the coach, stat and steal tables. Each test loads a table, either from the shared data
 * through Tables.Load or from a folder with one XML file made by Tables.FolderWith, then reads
 * lookups, absent keys and how Load reports bad rows. The tables are singletons reached through
 * Instance, so the class belongs to the xUnit collection "Tables", whose classes don't run in
 * parallel and so never load over each other.
 */
using System;
using System.Collections.Generic;
using Evdebex.Coach;
using Evdebex.Stat;
using Evdebex.Steal;
using Evdebex.Xml;
using Xunit;

namespace Evdebex.Tests
{
    [Collection("Tables")]
    public class CoachStealTests
    {
        [Fact]
        public void CoachesCarryTheirTrainableStatsAndCostsByLevel()
        {
            // The type arguments name the table, its key, its row type and its container.
            var table = Tables.Load<CoachTable, int, CoachItemData, CoachContainer>();
            var coach = table.GetCoach(1);
            Assert.Equal("Calm", coach.ScriptTypeID);
            Assert.Equal(new[] { StatType.POWER_JAB, StatType.POWER_HOOK }, coach.TrainableStats.ConvertAll(s => s.Stats_ID));
            Assert.Null(table.GetCoach(3));
            // An absent level of a known stat gives null, but a stat with no cost rows at all
            // throws KeyNotFoundException.
            Assert.Equal(400, table.GetTrainingCost(StatType.POWER_JAB, 3).Price);
            Assert.Null(table.GetTrainingCost(StatType.POWER_JAB, 4));
            Assert.Throws<KeyNotFoundException>(() => table.GetTrainingCost(StatType.RECOVERY, 1));
        }

        [Fact]
        public void DuplicateCoachesAndOrphanStatsFailOnlyUnderCheckValidity()
        {
            string folder = Tables.FolderWith("CoachTable.xml",
                "<CoachTable><CoachData><Data Coach_ID=\"1\"/><Data Coach_ID=\"1\"/></CoachData>" +
                "<TrainableStatsData><Data Coach_ID=\"5\" Stats_ID=\"HEALTH\"/></TrainableStatsData><TrainingData/></CoachTable>");
            string message = string.Empty;
            // With the last argument true, Load returns false and goes on checking after the first
            // bad row, so message holds both the duplicate and the orphan stat.
            Assert.False(CoachTable.Instance.Load(folder, UsingFlags.Server, ref message, true));
            Assert.Contains("Coach_ID:1 is Duplicate!", message);
            Assert.Contains("(Coach_ID:5) Stats_ID:HEALTH doesn't exist", message);
            // With false, the same file makes Load throw ArgumentException instead of reporting
            // through message.
            Assert.Throws<ArgumentException>(() => CoachTable.Instance.Load(folder, UsingFlags.Server, ref message, false));
        }

        [Fact]
        public void StatDataSumsLevelsAndResetsACoachsStats()
        {
            // Reset with a coach id reads that coach's trainable stats, so the coach table must be
            // loaded first.
            Tables.Load<CoachTable, int, CoachItemData, CoachContainer>();
            var stats = new StatData(2);
            Assert.Equal(2 * Enum.GetValues(typeof(StatType)).Length, stats.GetTotalStatLevel());
            stats.UpdateStat(StatType.HEALTH, 7, 3);
            Assert.Equal(7, stats.GetStatLevel(StatType.HEALTH));

            // Coach 1 trains POWER_JAB and POWER_HOOK, so only those drop to 0. An unknown coach
            // changes nothing and throws nothing.
            stats.Reset(1);
            Assert.Equal(0, stats.GetStatLevel(StatType.POWER_JAB));
            Assert.Equal(0, stats.GetStatLevel(StatType.POWER_HOOK));
            Assert.Equal(7, stats.GetStatLevel(StatType.HEALTH));
            stats.Reset(99);
            Assert.Equal(7, stats.GetStatLevel(StatType.HEALTH));
            stats.Reset();
            Assert.Equal(0, stats.GetTotalStatLevel());
            Assert.Equal(0, new StatData().GetStatLevel(StatType.HEALTH));
        }

        [Fact]
        public void StealableGoldFallsBackToTheNearestLowerLevel()
        {
            var table = Tables.Load<StealTable, int, StealData, StealContainer>();
            Assert.Equal(5000, table.GetStealableGoldPC(5));
            Assert.Equal(2500, table.GetStealableGoldNPC(7));
            Assert.Equal(600, table.GetStealableGoldMIN(20));
            Assert.Equal(0, table.GetStealableGoldPC(0));

            // Release first so the data folder's rows don't remain. Here level 7 falls back to the
            // level 1 row, and the level 10 row without PC_STEALABLE_GOLD still loads.
            table.Release();
            string message = string.Empty;
            Assert.True(table.Load(Tables.FolderWith("StealTable.xml", "<StealTable><StealData><Data LEVEL=\"1\" PC_STEALABLE_GOLD=\"1000\"/><Data LEVEL=\"10\"/></StealData></StealTable>"), UsingFlags.Server, ref message, true), message);
            Assert.Equal(1000, table.GetStealableGoldPC(7));
        }
    }
}
