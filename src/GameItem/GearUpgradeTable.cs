using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Xml;

namespace Evdebex.GameItem
{
    [XmlRoot("GearUpgradeTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class GearUpgradeContainer
    {
        [XmlArray("GearUpgrades"), XmlArrayItem("Upgrade", typeof(GearUpgradeData))]
        public List<GearUpgradeData> items { get; set; }
    }

    /// <summary>
    /// One glove rarity and level: the exp a glove of it gives as level-up material, and the gold
    /// paid per material to level up a glove of it.
    /// </summary>
    public class GearUpgradeData
    {
        [XmlAttribute("Rarity")]
        public int Rarity;

        [XmlAttribute("Level")]
        public int Level;

        [XmlAttribute("Exp")]
        public int Exp;

        [XmlAttribute("Price")]
        public int Price;
    }

    /// <summary>
    /// Keyed by Rarity * 1000 + Level. A rarity and level with no row gives 0.
    /// </summary>
    public class GearUpgradeTable : KeyedTable<int, GearUpgradeData, GearUpgradeContainer, GearUpgradeTable>
    {
        private static int Key(int rarity, int level)
        {
            return rarity * 1000 + level;
        }

        protected override bool Build(ref string message, GearUpgradeContainer container, bool checkValidity)
        {
            return Build(ref message, container.items, data => Key(data.Rarity, data.Level), "Rarity*1000+Level");
        }

        public int GetUpgradeExp(GearItem target, GearItem material)
        {
            GearUpgradeData data = Get(Key(material.Rarity, material.level));
            return data != null ? data.Exp : 0;
        }

        public int GetUpgradePrice(GearItem target, GearItem material)
        {
            GearUpgradeData data = Get(Key(target.Rarity, target.level));
            return data != null ? data.Price : 0;
        }
    }
}
