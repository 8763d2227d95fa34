using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Xml;

namespace Evdebex.GameItem
{
    [XmlRoot("CostumeItemTable")]
    [XmlOption((UsingFlags.Client | UsingFlags.Server))]
    public class CostumeItemContainer
    {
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

    /// <summary>
    /// A source table of GameItemTable: its rows keyed by their id.
    /// </summary>
    public abstract class ItemSourceTable<V, C, T> : BaseTable<int, V, C, T> where T : ItemSourceTable<V, C, T>, new()
    {
        /// <summary>
        /// A repeated id fails the build; the rows before it stay in the table.
        /// </summary>
        protected bool Build(ref string message, List<V> rows, Func<V, int> idOf)
        {
            foreach (V row in rows)
            {
                if (items.ContainsKey(idOf(row)))
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: ID:{0} is Duplicate!]\n", idOf(row));
                    return false;
                }
                items.Add(idOf(row), row);
            }
            message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
            return true;
        }

        public override void Release()
        {
            items.Clear();
        }
    }

    public class CostumeItemTable : ItemSourceTable<CostumeItemData, CostumeItemContainer, CostumeItemTable>
    {
        protected override bool Build(ref string message, CostumeItemContainer container, bool checkValidity)
        {
            return Build(ref message, container.items, item => item.itemID);
        }
    }

    public class ConsumeItemTable : ItemSourceTable<ConsumeItemData, ConsumeItemContainer, ConsumeItemTable>
    {
        protected override bool Build(ref string message, ConsumeItemContainer container, bool checkValidity)
        {
            return Build(ref message, container.items, item => item.itemID);
        }
    }

    public class GearItemTable : ItemSourceTable<GearItemData, GearItemContainer, GearItemTable>
    {
        protected override bool Build(ref string message, GearItemContainer container, bool checkValidity)
        {
            return Build(ref message, container.items, item => item.itemID);
        }
    }

    public class GearMaterialTable : ItemSourceTable<GearMaterialData, GearMaterialContainer, GearMaterialTable>
    {
        protected override bool Build(ref string message, GearMaterialContainer container, bool checkValidity)
        {
            return Build(ref message, container.items, item => item.itemID);
        }
    }

    /// <summary>
    /// Keyed by product id: one item can be sold by several products.
    /// </summary>
    public class ShopItemTable : ItemSourceTable<ShopItemData, ShopItemContainer, ShopItemTable>
    {
        protected override bool Build(ref string message, ShopItemContainer container, bool checkValidity)
        {
            return Build(ref message, container.items, item => item.productID);
        }
    }

    public class ItemTable : ItemSourceTable<GameItemInfo, ItemContainer, ItemTable>
    {
        protected override bool Build(ref string message, ItemContainer container, bool checkValidity)
        {
            return Build(ref message, container.items, item => item.itemID);
        }
    }
}
