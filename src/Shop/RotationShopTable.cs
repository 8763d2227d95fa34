/*
 * Loads rotation shop rows and groups them by GroupID. For a group and buy tier, it answers the
 * percentage chance of a given product and draws a product at random. Both methods use each row's
 * Rate as a weight relative to the other rows of the same group and tier. Build replaces the
 * grouping dictionary on every call, and it stays null until the first Build.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System;
using Evdebex;
using Evdebex.Rewards;
using Evdebex.GameItem;
using Evdebex.Xml;

namespace Evdebex.Shop
{
    [XmlRoot("RotationShopTable")]
	[XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class RotationShopContainer {

        [XmlArray("RotationShop")]
        [XmlArrayItem("Data", typeof(RotationShopData))]
		public List<RotationShopData> groups { get; set; }
	}

    public class RotationShopData
    {
        [XmlAttribute("GroupID")]
        public int GroupID { get; set; }
        [XmlAttribute("BuyTier")]
        public int BuyTier { get; set; }
        [XmlAttribute("Rate")]
        public int Rate { get; set; }
        [XmlAttribute("ProductID")]
        public int ProductID { get; set; }
    }

    public class RotationShopTable : BaseTable<int, RotationShopData, RotationShopContainer, RotationShopTable>
    {
        public Dictionary<int, List<RotationShopData>> RotationShopDataGroup { get; private set; }
        protected override bool Build(ref string message, RotationShopContainer container, bool checkValidity)
        {
            RotationShopDataGroup = new Dictionary<int, List<RotationShopData>>();

            for (int i = 0; i < container.groups.Count; ++i)
            {
                var data = container.groups[i];

                if (!RotationShopDataGroup.ContainsKey(data.GroupID))
                {
                    RotationShopDataGroup.Add(data.GroupID, new List<RotationShopData>());
                }

                RotationShopDataGroup[data.GroupID].Add(data);
            }

			message += string.Format ("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
			return true;
        }

        /// <summary>
        /// Sums Rate over the group's rows at this tier, then returns the first matching product's
        /// share as a percentage: rates 30, 50 and 20 give the product with 50 a result of 50 / 100
        /// * 100 = 50. An unknown group, or a product absent at that tier, gives 0. If every rate
        /// at the tier is 0, the float division yields NaN.
        /// </summary>
        public float GettableRate(int group_id, int tier, int itemid)
        {
            if (!RotationShopDataGroup.ContainsKey(group_id))
                return 0f;

            List<RotationShopData> dataGroup = RotationShopDataGroup[group_id];

            int sumRate = 0;

            foreach (var data in dataGroup)
            {
                if(tier == data.BuyTier)
                    sumRate += data.Rate;
            }

            foreach (var data in dataGroup)
            {
                if(tier == data.BuyTier && itemid == data.ProductID)
                    return (float)data.Rate / sumRate * 100f;
            }
            return 0f;
        }

		/// <summary>
		/// Returns 0 for an unknown group. Otherwise it builds a weight table from the rows at this
		/// tier, using Rate as Probability, hands it to GameItemRandomChoice.ChoiceOne, and returns
		/// the chosen row's ProductID.
		/// </summary>
		public int GetRewardItem(int group_id, int tier)
		{
            if (!RotationShopDataGroup.ContainsKey(group_id))
                return 0;

            List<RotationShopData> dataGroup = RotationShopDataGroup[group_id];

			List<RandomItemData> table = new List<RandomItemData> ();

            foreach (var data in dataGroup)
			{
                if(tier == data.BuyTier)
                {
                    table.Add(new RandomItemData()
                    {
                        Probability = (ulong)data.Rate,
                        Item = data
                    });
                }
            }

			var choice = GameItemRandomChoice.ChoiceOne (table);
            var choiceItem = choice.Item as RotationShopData;
			return choiceItem.ProductID;
		}
        
        
        
        public override void Release()
        {
            
            items.Clear();
            // Covers Release being called before any Build has created the dictionary.
            if (RotationShopDataGroup != null) {
				RotationShopDataGroup.Clear();
			}
        }
    }
}
