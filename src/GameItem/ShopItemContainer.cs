/*
 * Root object that the XML loader fills from a ShopItemTable document, gathering each Item as a
 * ShopItemData; procName returns a fixed procedure name.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Xml;

namespace Evdebex.GameItem
{
    [XmlRoot("ShopItemTable")]
    [XmlOption((UsingFlags.Client | UsingFlags.Server))]
    public class ShopItemContainer
    {
        [XmlArray("Items"), XmlArrayItem("Item", typeof(ShopItemData))]
        public List<ShopItemData> items { get; set; }

        [XmlIgnore]
        public string procName { get { return "GM_ITEM_SHOP_INFO_UPDATE_LIST"; } }
    }
}
