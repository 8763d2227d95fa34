/*
 * Declares the XML roots of the costume, consume and gear material item tables. Six keyed tables
 * index item rows by item id, shop products by product id, and GameItemInfo rows by item id. Each
 * Build hands its row list and a key selector to the shared KeyedTable build, naming the key ID.
 * Every container here is marked for loading on both client and server.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Xml;

namespace Evdebex.GameItem
{
    [XmlRoot("CostumeItemTable")]
    [XmlOption((UsingFlags.Client | UsingFlags.Server))]
    public class CostumeItemContainer
    {
        /// <summary>
        /// Rows are read as CostumeItemData from Item elements under Items.
        /// </summary>
        [XmlArray("Items"), XmlArrayItem("Item", typeof(CostumeItemData))]
        public List<CostumeItemData> items { get; set; }
    }

    [XmlRoot("ConsumeItemTable")]
    [XmlOption((UsingFlags.Client | UsingFlags.Server))]
    public class ConsumeItemContainer
    {
        [XmlArray("Items"), XmlArrayItem("Item", typeof(ConsumeItemData))]
        public List<ConsumeItemData> items { get; set; }
    }

    [XmlRoot("GearMaterialTable")]
    [XmlOption((UsingFlags.Client | UsingFlags.Server))]
    public class GearMaterialContainer
    {
        [XmlArray("Items"), XmlArrayItem("Item", typeof(GearMaterialData))]
        public List<GearMaterialData> items { get; set; }
    }

    public class CostumeItemTable : KeyedTable<int, CostumeItemData, CostumeItemContainer, CostumeItemTable>
    {
        protected override bool Build(ref string message, CostumeItemContainer container, bool checkValidity)
        {
            return Build(ref message, container.items, item => item.itemID, "ID");
        }
    }

    public class ConsumeItemTable : KeyedTable<int, ConsumeItemData, ConsumeItemContainer, ConsumeItemTable>
    {
        protected override bool Build(ref string message, ConsumeItemContainer container, bool checkValidity)
        {
            return Build(ref message, container.items, item => item.itemID, "ID");
        }
    }

    public class GearItemTable : KeyedTable<int, GearItemData, GearItemContainer, GearItemTable>
    {
        /// <summary>
        /// The rows are GearItemData, so each one carries rarity, main option type and the
        /// UniqueUpgrade_ID that pairs gloves for the level-up bonus.
        /// </summary>
        protected override bool Build(ref string message, GearItemContainer container, bool checkValidity)
        {
            return Build(ref message, container.items, item => item.itemID, "ID");
        }
    }

    public class GearMaterialTable : KeyedTable<int, GearMaterialData, GearMaterialContainer, GearMaterialTable>
    {
        protected override bool Build(ref string message, GearMaterialContainer container, bool checkValidity)
        {
            return Build(ref message, container.items, item => item.itemID, "ID");
        }
    }

    /// <summary>
    /// Keyed by product id: one item can be sold by several products.
    /// </summary>
    public class ShopItemTable : KeyedTable<int, ShopItemData, ShopItemContainer, ShopItemTable>
    {
        /// <summary>
        /// Keyed by productID rather than itemID, so two products selling one item are separate
        /// rows and do not clash.
        /// </summary>
        protected override bool Build(ref string message, ShopItemContainer container, bool checkValidity)
        {
            return Build(ref message, container.items, item => item.productID, "ID");
        }
    }

    public class ItemTable : KeyedTable<int, GameItemInfo, ItemContainer, ItemTable>
    {
        protected override bool Build(ref string message, ItemContainer container, bool checkValidity)
        {
            // Indexes GameItemInfo rows by their itemID.
            return Build(ref message, container.items, item => item.itemID, "ID");
        }
    }
}
