/*
 * Reads one training cost record from XML, mapping the Stats_ID, Stats_LV, Price_Gold, Spend_Time
 * and Training_LimitBreak attributes onto fields by attribute name.
 */
using System.Xml.Serialization;
using Evdebex.Stat;

namespace Evdebex.Coach
{
    public class TrainingCostItem
    {
        [XmlAttribute("Stats_ID")]
        public StatType StatId;

        [XmlAttribute("Stats_LV")]
        public int StatLevel;

        [XmlAttribute("Price_Gold")]
        public long Price;

        [XmlAttribute("Spend_Time")]
        public long TrainingSecs;

        [XmlAttribute("Training_LimitBreak")]
        public int LimitBreakLevel;
    }
}
