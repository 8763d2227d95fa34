using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Xml;

namespace Evdebex.CostumeSet
{
    [XmlRoot("CostumeSetTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class CostumeSetContainer
    {
        [XmlArray("CostumeSetLevels"), XmlArrayItem("Level", typeof(CostumeSetLevelData))]
        public List<CostumeSetLevelData> items { get; set; }
    }

    /// <summary>
    /// One costume set rarity and level: the exp that fills the level and the cash price of
    /// levelling it up at once.
    /// </summary>
    public class CostumeSetLevelData
    {
        [XmlAttribute("Rarity")]
        public int Rarity;

        [XmlAttribute("Level")]
        public int Level;

        [XmlAttribute("Max_Exp")]
        public int MaxExp;

        [XmlAttribute("Cash_LevelUp_Price")]
        public int CashLevelUpPrice;
    }

    /// <summary>
    /// Keyed by Rarity * 1000 + Level.
    /// </summary>
    public class CostumeSetTable : KeyedTable<int, CostumeSetLevelData, CostumeSetContainer, CostumeSetTable>
    {
        private static int Key(int rarity, int level)
        {
            return rarity * 1000 + level;
        }

        protected override bool Build(ref string message, CostumeSetContainer container, bool checkValidity)
        {
            return Build(ref message, container.items, data => Key(data.Rarity, data.Level), "Rarity*1000+Level");
        }

        /// <summary>
        /// false, with maxExp 0, when the rarity and level have no row.
        /// </summary>
        public bool GetMaxExp(byte rarity, byte level, out int maxExp)
        {
            CostumeSetLevelData data = Get(Key(rarity, level));
            maxExp = data != null ? data.MaxExp : 0;
            return data != null;
        }

        /// <summary>
        /// false, with price 0, when the rarity and level have no row.
        /// </summary>
        public bool GetCashLevelUpPrice(byte rarity, byte level, out int price)
        {
            CostumeSetLevelData data = Get(Key(rarity, level));
            price = data != null ? data.CashLevelUpPrice : 0;
            return data != null;
        }
    }
}
