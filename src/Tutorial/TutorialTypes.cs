using System.Collections.Generic;
using System.Xml.Serialization;

using Evdebex.Xml;

namespace Evdebex.Tutorial
{
    public enum TutorialID
    {
        None = 0,
    }

    public enum TriggerKindType
    {
        None = 0,
    }

    /// <summary>
    /// The value type of TutorialTable's store.
    /// </summary>
    public class TutorialData
    {
    }

    [XmlRoot("TutorialTable")]
    [XmlOption(UsingFlags.Client)]
    public class TutorialContainer
    {
        [XmlArray("CompulsoryTutorial"), XmlArrayItem("Data", Type = typeof(CompulsoryTutorialData))]
        public List<CompulsoryTutorialData> CompulsoryTutorialList;

        [XmlArray("TutorialTrigger"), XmlArrayItem("Data", Type = typeof(TutorialDataTrigger))]
        public List<TutorialDataTrigger> TutorialTriggerList;

        [XmlArray("IndicatorSet"), XmlArrayItem("Data", Type = typeof(IndicatorSetData))]
        public List<IndicatorSetData> IndicatorSetList;

        [XmlArray("IndicatorItem"), XmlArrayItem("Data", Type = typeof(IndicatorItemData))]
        public List<IndicatorItemData> IndicatorItemList;
    }

    /// <summary>
    /// One step of a compulsory tutorial; the steps of one TutorialID keep their file order.
    /// </summary>
    public class CompulsoryTutorialData
    {
        [XmlAttribute("TutorialID")]
        public int TutorialID { get; set; }
    }

    /// <summary>
    /// A set of indicators, shown in Order.
    /// </summary>
    public class IndicatorSetData
    {
        [XmlAttribute("IndicatorSetID")]
        public int IndicatorSetID { get; set; }

        [XmlAttribute("Order")]
        public int Order { get; set; }
    }

    public class IndicatorItemData
    {
        [XmlAttribute("IndicatorID")]
        public int IndicatorID { get; set; }
    }
}
