using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Xml;

namespace Evdebex.ExtraIncome
{
    [XmlRoot("ExtraIncomeTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class ExtraIncomeContainer
    {
        [XmlArray("ExtraIncomeLevels"), XmlArrayItem("Level", typeof(ExtraIncomeLevelData))]
        public List<ExtraIncomeLevelData> items { get; set; }
    }

    /// <summary>
    /// The extra income (part-time work) of one user level: minutes between two rewards.
    /// </summary>
    public class ExtraIncomeLevelData
    {
        [XmlAttribute("User_Level")]
        public int UserLevel;

        [XmlAttribute("Reward_Period")]
        public int RewardPeriod;
    }

    public class ExtraIncomeTable : KeyedTable<int, ExtraIncomeLevelData, ExtraIncomeContainer, ExtraIncomeTable>
    {
        protected override bool Build(ref string message, ExtraIncomeContainer container, bool checkValidity)
        {
            return Build(ref message, container.items, data => data.UserLevel, "User_Level");
        }

        /// <summary>
        /// null for a level with no row.
        /// </summary>
        public ExtraIncomeLevelData GetExtraIncome(int userLevel)
        {
            return Get(userLevel);
        }
    }
}
