/*
 * Reads the black gold income rows, one per clan level, from the BlackGoldIncomeTable XML and
 * looks them up by clan level.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Xml;

namespace Evdebex.BlackGoldIncome
{
    /// <summary>
    /// XmlOption marks this table for loading on both client and server.
    /// </summary>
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

    public class BlackGoldIncomeTable : KeyedTable<int, BlackGoldIncomeLevelData, BlackGoldIncomeContainer, BlackGoldIncomeTable>
    {
        /// <summary>
        /// Indexes the rows by ClanLevel through the shared keyed build, naming the key Clan_Level.
        /// </summary>
        protected override bool Build(ref string message, BlackGoldIncomeContainer container, bool checkValidity)
        {
            return Build(ref message, container.items, data => data.ClanLevel, "Clan_Level");
        }

        /// <summary>
        /// null for a level with no row.
        /// </summary>
        public BlackGoldIncomeLevelData GetBlackGoldIncome(int clanLevel)
        {
            // Get returns the row that Build stored under this level.
            return Get(clanLevel);
        }
    }
}
