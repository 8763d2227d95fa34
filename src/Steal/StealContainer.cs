using System;
using Evdebex.Xml;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Evdebex.Steal
{
    [XmlRoot("StealTable")]    // 루트엘리먼트
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class StealContainer
    {
        [XmlArray("StealData"), XmlArrayItem("Data", Type = typeof(StealData))]
        public List<StealData> items { get; set; }
    }

    /// <summary>
    /// 강탈 Data 클래스
    /// </summary>
    public class StealData
    {
        [XmlAttribute("LEVEL")]
        public int Level;

        [XmlAttribute("PC_STEALABLE_GOLD")]
        public int PcStealableGold;

        [XmlAttribute("NPC_STEALABLE_GOLD")]
        public int NpcStealableGold;

        [XmlAttribute("MIN_STEALABLE_GOLD")]
        public int MinStealableGold;
    }

    public class StealTable : BaseTable<int, StealData, StealContainer, StealTable>
    {
        /// <summary>
        /// Static; Release empties it with items, so a second Build holds only its own levels.
        /// </summary>
        private static List<int> keyList = new List<int>();

        protected override bool Build(ref string message, StealContainer container, bool checkValidity)
        {
            foreach (var c in container.items)
            {
                if (items.ContainsKey(c.Level))
                {
                    message += string.Format("Build Failed : {0}\n", this.XmlFileName);
                    message += string.Format("  [Cause: Level:{0} is Duplicate!]\n", c.Level);
                    return false;
                }

                try
                {
                    items.Add(c.Level, c);
                    keyList.Add(c.Level);
                }
                catch (Exception ex)
                {
                    message += string.Format("Build Failed : {0}\n", this.XmlFileName);
                    message += string.Format("  [Cause: {0}]\n", ex);
                    return false;
                }
            }
            // Sorted so GetFindKey can binary search it.
            keyList.Sort();
            message += string.Format("Build Success : {0}, {1} items\n", this.XmlFileName, items.Count);
            return true;
        }

        public override void Release()
        {
            items.Clear();
            keyList.Clear();
        }

        /// <summary>
        /// PC가 소유한 기술 레벨에 따라 강탈 될 수 있는 골드 값
        /// </summary>
        public int GetStealableGoldPC(int level)
        {
            // An exact level match is used first; otherwise the nearest lower defined level.
            if (items.ContainsKey(level))
            {
                return items[level].PcStealableGold;
            }
            int key = GetFindKey(level);
            if (items.ContainsKey(key))
            {
                return items[key].PcStealableGold;
            }
            return 0;
        }

        /// <summary>
        /// NPC가 소유한 기술 레벨에 따라 강탈 될 수 있는 골드 값
        /// </summary>
        public int GetStealableGoldNPC(int level)
        {
            if (items.ContainsKey(level))
            {
                return items[level].NpcStealableGold;
            }

            int key = GetFindKey(level);
            if (items.ContainsKey(key))
            {
                return items[key].NpcStealableGold;
            }
            return 0;
        }

        /// <summary>
        /// 강탈 될 수 있는 골드 값들의 최솟값
        /// </summary>
        public int GetStealableGoldMIN(int level)
        {
            if (items.ContainsKey(level))
            {
                return items[level].MinStealableGold;
            }

            int key = GetFindKey(level);
            if (items.ContainsKey(key))
            {
                return items[key].MinStealableGold;
            }

            return 0;
        }

        /// <summary>
        /// 데이터가 없을경우 적절한 인덱스를 뱉는 코드.
        /// 순수하게 이진탐색으로 찾으면 -number 값이 온다.
        /// 때문에 바이너리 취조시 ~으로 바꿧을 경우 언제나 최댓값이 offset으로 +1되서 온다.
        /// 갯수와 같을경우엔 더 셈김질을 해야하기 때문에 그건 고려하여 아래코들를 작성하였다.
        /// 
        /// gets the proper key , if not exist.
        /// 99% it doesn't matter.
        /// 
        /// if offset is greater than limit.
        /// just return zero.
        /// why.. idk

        /// 리턴은 그 검색위치의 검색대상을 리턴한다.
        /// </summary>
        /// <param name="level"></param>
        private int GetFindKey(int level)
        {
            // A complement gives the insertion point; the key just below it is returned. With keys
            // 1,5,10, level 7 gives 5 and level 20 gives 10. A level below the smallest key yields
            // offset 0, which is returned as a key and usually misses, so the gold is 0.
            int offset = keyList.BinarySearch(level);
            if (offset < 0)
            {
                offset = ~offset;
            }

            if (offset > 0 && offset <= keyList.Count)
            {
                return keyList[offset - 1];
            }
            return offset;
        }
    }
}
