using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Xml;

namespace Evdebex.BlackGoldIncome
{
    [XmlRoot("BlackGoldIncomeTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class BlackGoldIncomeContainer
    {
        [XmlArray("BlackGoldIncomeLevels"), XmlArrayItem("Level", typeof(BlackGoldIncomeLevelData))]
        public List<BlackGoldIncomeLevelData> items { get; set; }
    }

    /// <summary>
    /// The black gold income of one clan level: minutes between two rewards.
    /// </summary>
    public class BlackGoldIncomeLevelData
    {
        [XmlAttribute("Clan_Level")]
        public int ClanLevel;

        [XmlAttribute("Reward_Period")]
        public int RewardPeriod;
    }

    public class BlackGoldIncomeTable : BaseTable<int, BlackGoldIncomeLevelData, BlackGoldIncomeContainer, BlackGoldIncomeTable>
    {
        protected override bool Build(ref string message, BlackGoldIncomeContainer container, bool checkValidity)
        {
            foreach (var data in container.items)
            {
                if (items.ContainsKey(data.ClanLevel))
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: Clan_Level:{0} is Duplicate!]\n", data.ClanLevel);
                    return false;
                }
                items.Add(data.ClanLevel, data);
            }
            message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
            return true;
        }

        public override void Release()
        {
            items.Clear();
        }

        /// <summary>
        /// null for a level with no row.
        /// </summary>
        public BlackGoldIncomeLevelData GetBlackGoldIncome(int clanLevel)
        {
            return Get(clanLevel);
        }
    }
}
