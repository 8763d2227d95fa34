/*
 * Declares the XML shape of the item info table and the per-item row it holds. Each row's fields
 * are also tagged with database columns and JSON names. GameItemTable reads these rows to set each
 * item's category from thirdPartyData.
 */
using System.Xml.Serialization;
using Evdebex.Xml;
using System.Collections.Generic;
using MaldivesUnity.LitJson;
using Evdebex.Database;

namespace Evdebex.GameItem
{
    [XmlRoot("ItemTable")]
    [XmlOption((UsingFlags.Client | UsingFlags.Server))]
    public class ItemContainer
    {
        [XmlArray("Items"), XmlArrayItem("Item", typeof(GameItemInfo))]
        public List<GameItemInfo> items { get; set; }

        /// <summary>
        /// Fixed procedure name; not read from XML.
        /// </summary>
        [XmlIgnore]
        public string procName { get { return "GM_ITEM_INFO_UPDATE_LIST"; } }
    }

    [DatabaseResult]
    public class GameItemInfo
    {
        [XmlAttribute("ITEM_ID")]
        [DatabaseUsing]
        [DatabaseColumn(1)]
        [JsonAttrib(Name = "ITEM_ID")]
        public int itemID { get; set; }

        /// <summary>
        /// Carries DatabaseUsing but no DatabaseColumn or JSON name, as isAllowedMins does.
        /// </summary>
        [XmlAttribute("ITEM_DESC")]
        [DatabaseUsing]
        public string itemDesc { get; set; }

        [XmlAttribute("CONSUME_TRIGGER")]
        [DatabaseUsing]
        [DatabaseColumn(3)]
        [JsonAttrib(Name = "CONSUME_TRIGGER")]
        public string consumeTrigger { get; set; }

        /// <summary>
        /// Parsed as a GameItemCategory enum name; the JSON name THIRD_PARTY_DATA differs from the
        /// XML attribute name.
        /// </summary>
        [XmlAttribute("THIRDPARTY_DATA")]
        [DatabaseColumn(4)]
        [JsonAttrib(Name = "THIRD_PARTY_DATA")]
        public GameItemCategory thirdPartyData { get; set; }

        /// <summary>
        /// Read-only text form of thirdPartyData; XML ignores it.
        /// </summary>
        [XmlIgnore]
        [DatabaseUsing]
        public string thirdPartyDataString { get { return thirdPartyData.ToString(); } }

        [XmlAttribute("IS_ADDIBLE")]
        [DatabaseUsing]
        [DatabaseColumn(2)]
        [JsonAttrib(Name = "IS_ADDIBLE")]
        public bool isAddable { get; set; }

        [XmlAttribute("IS_ALLOWED_MINS")]
        [DatabaseUsing]
        public bool isAllowedMins { get; set; }

        [XmlAttribute("DrectionSort")]
        [JsonAttrib(Name = "DrectionSort")]
        public int DrectionSort { get; set;}

        [XmlAttribute("SFX")]
        [JsonAttrib(Name = "SFX")]
        public string SFX { get; set; }
    }
}
