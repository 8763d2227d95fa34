/*
 * Checks the tutorial, storytelling, system message and super-rich tables. Each table is loaded
 * and its lookups are read for present and absent keys. Small XML folders then show which faults
 * make Load, with its last argument true, return false, and what the message names. The failing
 * tests Release the singleton before Load so rows from earlier tests can't be mixed in.
 */
using System.Collections.Generic;
using System.Linq;
using Evdebex.Storytelling;
using Evdebex.SuperRich;
using Evdebex.SystemMessage;
using Evdebex.Tutorial;
using Evdebex.Xml;
using Xunit;

namespace Evdebex.Tests
{
    [Collection("Tables")]
    public class ContentTests
    {
        [Fact]
        public void TutorialsGroupCompulsoryRowsAndIndexTriggersAndIndicators()
        {
            var table = Tables.Load<TutorialTable, TutorialID, TutorialData, TutorialContainer>(UsingFlags.Client);
            // Compulsory rows are grouped by number: tutorial 1 has two rows, and a number with
            // none gives null rather than an empty list.
            Assert.Equal(2, table.CompulsoryGetTutorial(1).Count);
            Assert.Null(table.CompulsoryGetTutorial(3));
            Assert.Equal("Shop", table.GetTutorialTrigger(11).TriggerValue);
            Assert.Null(table.GetTutorialTrigger(12));
            // GetCurrentIndicatorID gives 0, not null or an exception, for an id with no
            // indicator.
            Assert.Equal(101, table.GetCurrentIndicatorID(2));
            Assert.Equal(0, table.GetCurrentIndicatorID(9));
            Assert.Equal(1, table.GetIndicatorSetData(100).Order);
            Assert.NotNull(table.GetIndicatorItemData(1001));
        }

        [Fact]
        public void ARepeatedTutorialTriggerFailsTheBuild()
        {
            TutorialTable.Instance.Release();
            // Every section is present but empty except for two rows with TriggerID 1, so the
            // repeated trigger is the only fault.
            string folder = Tables.FolderWith("TutorialTable.xml",
                "<TutorialTable><CompulsoryTutorial/><TutorialTrigger><Data TriggerID=\"1\"/><Data TriggerID=\"1\"/></TutorialTrigger><IndicatorSet/><IndicatorItem/></TutorialTable>");
            string message = string.Empty;
            Assert.False(TutorialTable.Instance.Load(folder, UsingFlags.Client, ref message, true));
            // The message names the key as itemID, not TriggerID.
            Assert.Contains("itemID:1 is Duplicate!", message);
        }

        [Fact]
        public void AStoryIsWalkedNodeByNodeWithItsActorsAndEndMove()
        {
            // The row type is a list, so one story id holds all of its nodes.
            var table = Tables.Load<StorytellingTable, int, List<StorytellingNode>, StorytellingContainer>(UsingFlags.Client);
            var nodes = table.GetStorytellingNodeList(7);
            Assert.Equal(2, nodes.Count);
            Assert.Equal(2, nodes[0].storytellingDataList.Count);

            // A story starts at node index 0 and OnNext moves it one node on. After the last node,
            // GetCurrentNode gives null.
            var story = table.CreateStorytelling(7);
            Assert.Equal(0, story.GetCurrentNode().nodeIndex);
            story.OnNext();
            Assert.Equal("Story_7_1", story.GetCurrentNode().storytellingDataList[0].DescriptionID);
            story.OnNext();
            Assert.Null(story.GetCurrentNode());
            story.Reset();
            // A story created after another was walked and reset still sees two rows in its first
            // node, so walking doesn't use up the table's lists.
            Assert.Equal(2, table.CreateStorytelling(7).GetCurrentNode().storytellingDataList.Count);

            Assert.Equal("Lobby", table.GetStorytellingEndMove(7));
            Assert.Null(table.GetStorytellingEndMove(8));
            // Sorting makes the check independent of the order GetActorList returns.
            Assert.Equal(new[] { "Npc_Coach", "Npc_Rival" }, table.GetActorList(7).Select(a => a.prefab).OrderBy(p => p));
            // For an absent story, the actor list is empty rather than null.
            Assert.Empty(table.GetActorList(8));
            Assert.Null(table.CreateStorytelling(9));
        }

        [Fact]
        public void AStoryWithoutRowsFailsTheBuild()
        {
            StorytellingTable.Instance.Release();
            // A Storytelling section with no rows is enough to fail.
            string folder = Tables.FolderWith("StorytellingTable.xml", "<StorytellingTable><Storytelling/></StorytellingTable>");
            string message = string.Empty;
            Assert.False(StorytellingTable.Instance.Load(folder, UsingFlags.Client, ref message, true));
            Assert.Contains("Storytelling Data is empty", message);
        }

        [Fact]
        public void SystemMessagesGiveTheGoldGachaLimitAndTheirStrings()
        {
            var table = Tables.Load<SystemMessageTable, eSystemMessageType, SystemMessageData, SystemMessageContainer>();
            Assert.Equal(100000, table.GoldGachaNotifyLimit);
            Assert.Equal("SystemMessage_GoldGacha_500000", table.GetMessageData(eSystemMessageType.GOLD_GACHA, 500000).StringID);
            // Message data is keyed by type and amount; an amount with no row gives null.
            Assert.Null(table.GetMessageData(eSystemMessageType.GOLD_GACHA, 1));

            string folder = Tables.FolderWith("SystemMessageTable.xml", "<SystemMessageTable><SystemMessage/></SystemMessageTable>");
            string message = string.Empty;
            // A file whose SystemMessage section is empty still loads, and with no rows the limit
            // becomes int.MaxValue.
            Assert.True(table.Load(folder, UsingFlags.Server, ref message, true));
            Assert.Equal(int.MaxValue, table.GoldGachaNotifyLimit);
        }

        [Fact]
        public void SuperRichItemsMissionsAndSlots()
        {
            var table = Tables.Load<SuperRichTable, int, SuperRichData, SuperRichContainer>();
            // By category, the rows come back as 1 then 4; an absent id gives null.
            Assert.Equal(new[] { 1, 4 }, table.GetSuperRichData(eSuperRichType.HOUSE).Select(d => d.Id));
            Assert.Null(table.GetSuperRichData(99));

            var slot = new SuperRichSlot();
            Assert.True(slot.SetItem(table.GetSuperRichData(2)));
            // A row whose category is NONE is refused, so id 9 is never equipped.
            Assert.False(slot.SetItem(new SuperRichData { Id = 9, Category = eSuperRichType.NONE }));
            Assert.True(slot.IsEquipSuperRich(2));
            // -1 also answers true for this slot.
            Assert.True(slot.IsEquipSuperRich(-1));
            Assert.False(slot.IsEquipSuperRich(9));

            var missions = Tables.Load<SuperRichMissionTable, int, SuperRichMissionData, SuperRichMissionContainer>();
            Assert.Equal(7, missions.GetSuperRichStaffData(1).StorytellingID);
            // A staff with no missions gives an empty list, while an absent mission id gives null.
            Assert.Equal(new[] { 10, 11 }, missions.GetSuperRichMissionList(1).Select(m => m.Id));
            Assert.Empty(missions.GetSuperRichMissionList(2));
            Assert.Equal("Mission_Ko", missions.GetSuperRichMissionData(11).MissionName);
            Assert.Null(missions.GetSuperRichMissionData(12));
        }

        [Fact]
        public void ARepeatedSuperRichIdFailsTheBuild()
        {
            SuperRichTable.Instance.Release();
            string folder = Tables.FolderWith("SuperRichTable.xml", "<SuperRichTable><SuperRich><Data ID=\"1\"/><Data ID=\"1\"/></SuperRich></SuperRichTable>");
            string message = string.Empty;
            Assert.False(SuperRichTable.Instance.Load(folder, UsingFlags.Server, ref message, true));
            // Here the message names the key as id.
            Assert.Contains("id:1 is Duplicate!", message);
        }
    }
}
