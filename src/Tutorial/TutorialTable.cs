/*
 * Builds lookup maps for tutorial data from one XML container. Compulsory tutorial rows are
 * grouped by tutorial ID, and triggers, indicator sets and indicator items are keyed by their IDs.
 * A further map leads from each indicator set's Order to its set ID. The maps are static, so every
 * TutorialTable instance shares them and one Release clears them for all. Build only adds, so
 * Release has to run before a second Build, or IDs from the first load make it fail. Getters
 * return null, or 0 for the order lookup, when a key is missing.
 */
using System.Collections.Generic;
using Evdebex.Xml;
using System.Xml.Serialization;
using System.Xml;

namespace Evdebex.Tutorial
{
    /// <summary>
    /// 튜토리얼 테이블 (TutorialTable)
    /// 튜토리얼, 트리거, 인디케이터 데이터가 Build되었다가
    /// Release됩니다.
    /// </summary>
    public class TutorialTable : BaseTable<TutorialID, TutorialData, TutorialContainer, TutorialTable>
    {
        /// <summary>
        /// Maps tutorial ID to its compulsory rows in file order. Repeated IDs are allowed and
        /// simply append.
        /// </summary>
        private static Dictionary<int, List<CompulsoryTutorialData>> tutorial = new Dictionary<int, List<CompulsoryTutorialData>>();
        /// <summary>
        /// Maps trigger ID to trigger; no two triggers may share an ID.
        /// </summary>
        private static Dictionary<int, TutorialDataTrigger> tutorialtrigger = new Dictionary<int, TutorialDataTrigger>();
        /// <summary>
        /// Maps indicator set ID to set, filled together with indicatorSetOrder.
        /// </summary>
        private static Dictionary<int, IndicatorSetData> indicatorSetData = new Dictionary<int, IndicatorSetData>();
        /// <summary>
        /// Maps indicator ID to indicator item.
        /// </summary>
        private static Dictionary<int, IndicatorItemData> indicatorItemData = new Dictionary<int, IndicatorItemData>();
        /// <summary>
        /// Maps indicator set Order to set ID. Build keeps Order unique, so each order maps to one
        /// set.
        /// </summary>
        private static Dictionary<int, int> indicatorSetOrder = new Dictionary<int, int>();

        /// <summary>
        /// 빌드
        /// </summary>
        /// <param name="message">오류체크용 메세지</param>
        /// <param name="container">Xml Parsing된 Container</param>
        /// <param name="checkValidity">검증여부</param>
        /// <returns>bool</returns>
        protected override bool Build(ref string message, TutorialContainer container, bool checkValidity)
        {
            // Compulsory 딕셔너리를 셋팅
            foreach (CompulsoryTutorialData data in container.CompulsoryTutorialList)
            {
                // For example, rows with TutorialID 3, 3 and 5 give {3: [first, second], 5:
                // [third]}.
                if (tutorial.ContainsKey(data.TutorialID))
                {
                    tutorial[data.TutorialID].Add(data);
                }
                else
                {
                    tutorial.Add(data.TutorialID, new List<CompulsoryTutorialData>());
                    tutorial[data.TutorialID].Add(data);
                }
            }

            // Trigger, indicator set and indicator item IDs and indicator set orders must be unique. The first duplicate
            // stops the build, and any rows added before it stay in the maps.
            foreach (TutorialDataTrigger triggerData in container.TutorialTriggerList)
            {
                if (tutorialtrigger.ContainsKey(triggerData.TriggerID) == false)
                {
                    tutorialtrigger.Add(triggerData.TriggerID, triggerData);
                }
                else
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: itemID:{0} is Duplicate!]\n", triggerData.TriggerID);
                    return false;
                }
            }

            foreach (IndicatorSetData indicatorData in container.IndicatorSetList)
            {
                // A set is rejected if either its ID or its Order was seen before, so both maps
                // stay one-to-one.
                if (indicatorSetData.ContainsKey(indicatorData.IndicatorSetID) == false && indicatorSetOrder.ContainsKey(indicatorData.Order) == false)
                {
                    indicatorSetData.Add(indicatorData.IndicatorSetID, indicatorData);
                    // Adding to both maps together keeps indicatorSetOrder pointing only at sets
                    // present in indicatorSetData.
                    indicatorSetOrder.Add(indicatorData.Order, indicatorData.IndicatorSetID);
                }
                else
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: IndicatorSetList itemID:{0} or Order:{1} is Duplicate!]\n", indicatorData.IndicatorSetID, indicatorData.Order);
                    return false;
                }
            }
            // Reached only when every trigger and indicator set was unique.
            foreach (IndicatorItemData indicatorData in container.IndicatorItemList)
            {
                if (indicatorItemData.ContainsKey(indicatorData.IndicatorID) == false)
                {
                    indicatorItemData.Add(indicatorData.IndicatorID, indicatorData);
                }
                else
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: IndicatorItemList itemID:{0} is Duplicate!]\n", indicatorData.IndicatorID);
                    return false;
                }
            }
            // On success, message is left as it was; it changes only on a duplicate.
            return true;
        }
        /// <summary>
        /// 출시버젼에서 호출될 수 있도록 메모리 해제
        /// </summary>
        public override void Release()
        {
            // Clears the base items and all five static maps, which affects every instance.
            items.Clear();

            // Each map is cleared in place rather than replaced, so the static fields keep the
            // same dictionary objects.
            if (tutorial != null || tutorial.Count > 0)
            {
                tutorial.Clear();
            }
            if (tutorialtrigger != null || tutorialtrigger.Count > 0)
            {
                tutorialtrigger.Clear();
            }
            if (indicatorItemData != null || indicatorItemData.Count > 0)
            {
                indicatorItemData.Clear();
            }
            if (indicatorSetData != null || indicatorSetData.Count > 0)
            {
                indicatorSetData.Clear();
            }
            if (indicatorSetOrder != null || indicatorSetOrder.Count > 0)
            {
                indicatorSetOrder.Clear();
            }
        }
        /// <summary>
        /// 튜토리얼 아이템을 가져오는 메소드
        /// </summary>
        /// <param name="tutorialId">TutorialID</param>
        /// <returns>TutorialData</returns>
        public TutorialData GetTutorial(TutorialID tutorialId)
        {
            // Returns null for an ID not in Items.
            if (Items.ContainsKey(tutorialId) == false)
            {
                return null;
            }
            return Items[tutorialId];
        }

        /// <summary>
        /// Tutorial리스트를 가져옴
        /// </summary>
        /// <param name="tutorialId">tutorial의 ID</param>
        /// <returns></returns>
        public List<CompulsoryTutorialData> CompulsoryGetTutorial(int tutorialId)
        {
            // Returns the stored list itself, or null when the tutorial has no compulsory rows.
            List<CompulsoryTutorialData> dataList = null;
            tutorial.TryGetValue(tutorialId, out dataList);

            return dataList;
        }

        /// <summary>
        /// TutorialDataTrigger를 가져오는 메소드
        /// </summary>
        /// <param name="triggerId">triggerId</param>
        /// <returns>TutorialDataTrigger</returns>
        public TutorialDataTrigger GetTutorialTrigger(int triggerId)
        {
            // Null when the trigger ID is unknown.
            if (tutorialtrigger.ContainsKey(triggerId) == false)
            {
                return null;
            }
            return tutorialtrigger[triggerId];
        }

        /// <summary>
        /// IndicatorSetData를 가져오는 메소드(IndicatorPopup으로 셋팅된 데이터)
        /// </summary>
        /// <param name="IndicatorSetID">IndicatorSetID</param>
        /// <returns>IndicatorSetData</returns>
        public IndicatorSetData GetIndicatorSetData(int IndicatorSetID)
        {
            // Null when the set ID is unknown.
            IndicatorSetData data = null;
            indicatorSetData.TryGetValue(IndicatorSetID, out data);

            return data;
        }
        /// <summary>
        /// IndicatorSetOrder으로 IndicatorSetID을 가져온다.
        /// </summary>
        /// <param name="order">Order</param>
        /// <returns>IndicatorSetID</returns>
        public int GetCurrentIndicatorID(int order)
        {
            // Returns 0 when no set has this order, so a caller can't tell that from a set whose
            // ID is 0.
            if (indicatorSetOrder.ContainsKey(order))
            {
                return indicatorSetOrder[order];
            }

            return 0;
        }
        /// <summary>
        /// IndicatorItemData를 가져오는 메소드
        /// </summary>
        /// <param name="IndicatorID">IndicatorID</param>
        /// <returns>IndicatorItemData</returns>
        public IndicatorItemData GetIndicatorItemData(int IndicatorID)
        {
            // Null when the indicator ID is unknown.
            IndicatorItemData data = null;
            indicatorItemData.TryGetValue(IndicatorID, out data);

            return data;
        }
    }

    /// <summary>
    /// 튜토리얼액션을 실행시킬 데이터.
    /// </summary>
    public class TutorialDataTrigger
    {
        #region Xml Properties

        /// <summary>
        /// One trigger row; TriggerID must be unique across the file or Build fails.
        /// </summary>
        [XmlAttribute("TriggerID")]
        public int TriggerID { get; set; }
        [XmlAttribute("TriggerKind")]
        public TriggerKindType TriggerKind { get; set; }
        [XmlAttribute("TriggerValue")]
        public string TriggerValue { get; set; }
        #endregion
    }
}
