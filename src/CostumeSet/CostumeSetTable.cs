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
    public class CostumeSetTable : BaseTable<int, CostumeSetLevelData, CostumeSetContainer, CostumeSetTable>
    {
        private static int Key(int rarity, int level)
        {
            return rarity * 1000 + level;
        }

        protected override bool Build(ref string message, CostumeSetContainer container, bool checkValidity)
        {
            foreach (var data in container.items)
            {
                if (items.ContainsKey(Key(data.Rarity, data.Level)))
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: Rarity:{0} Level:{1} is Duplicate!]\n", data.Rarity, data.Level);
                    return false;
                }
                items.Add(Key(data.Rarity, data.Level), data);
            }
            message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
            return true;
        }

        public override void Release()
        {
            items.Clear();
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
