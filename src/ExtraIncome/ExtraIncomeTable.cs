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

    public class ExtraIncomeTable : BaseTable<int, ExtraIncomeLevelData, ExtraIncomeContainer, ExtraIncomeTable>
    {
        protected override bool Build(ref string message, ExtraIncomeContainer container, bool checkValidity)
        {
            foreach (var data in container.items)
            {
                if (items.ContainsKey(data.UserLevel))
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: User_Level:{0} is Duplicate!]\n", data.UserLevel);
                    return false;
                }
                items.Add(data.UserLevel, data);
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
        public ExtraIncomeLevelData GetExtraIncome(int userLevel)
        {
            return Get(userLevel);
        }
    }
}
