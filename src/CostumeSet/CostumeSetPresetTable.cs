using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using Evdebex.Xml;

namespace Evdebex.CostumeSet
{
    /// <summary>
    /// A costume set preset: the set and the costume items a bot wears.
    /// </summary>
    public class CostumeSetInfoExt
    {
        [XmlAttribute("Preset_ID")]
        public int PresetID;

        [XmlAttribute("CostumeSet_ID")]
        public int CostumeSetID;

        /// <summary>
        /// Item ids separated by commas, e.g. "3001,3002".
        /// </summary>
        [XmlAttribute("ItemID_Set")]
        public string _ItemIdSet;

        [XmlIgnore]
        public List<int> ItemIds
        {
            get { return string.IsNullOrEmpty(_ItemIdSet) ? new List<int>() : _ItemIdSet.Split(',').Select(int.Parse).ToList(); }
        }
    }

    [XmlRoot("CostumeSetPresetTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class CostumeSetPresetContainer
    {
        [XmlArray("CostumeSetPresetList"), XmlArrayItem("Data", typeof(CostumeSetInfoExt))]
        public List<CostumeSetInfoExt> items;
    }

    /// <summary>
    /// Costume set presets keyed by Preset_ID.
    /// </summary>
    public class CostumeSetPresetTable : KeyedTable<int, CostumeSetInfoExt, CostumeSetPresetContainer, CostumeSetPresetTable>
    {
        protected override bool Build(ref string message, CostumeSetPresetContainer container, bool checkValidity)
        {
            return Build(ref message, container.items, preset => preset.PresetID, "Preset_ID");
        }
    }
}
