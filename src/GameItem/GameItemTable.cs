/*
 * Builds one index of item definitions keyed by item ID from the gear, consume, costume and
 * material tables, and adds each entry's shop sort priority and its category from the item info
 * table. Build must run after those tables load, because it snapshots their values into private
 * lists that the lookups then search. The shop list also maps product IDs to items. Release
 * empties the index and the snapshots.
 */
using System;
using System.Collections.Generic;
using Evdebex.Xml;
using Evdebex.StringTable;
using Evdebex.Skill;

namespace Evdebex.GameItem
{
    public class GameItemTable
    {
        protected Dictionary<int, GameItemData> items;

        private static readonly GameItemTable _instance = new GameItemTable();

        public static GameItemTable Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Snapshot lists copied from the source tables' values in Build; clearing them in Release
        /// does not touch the source tables.
        /// </summary>
        private List<CostumeItemData> costumeList;
        private List<ConsumeItemData> consumeList;
        private List<GearItemData> gearList;
        private List<GearMaterialData> materialList;
        private List<ShopItemData> shopItemList;
        private List<GameItemInfo> itemInfoList;

        private GameItemTable()
        {
        }

        // 글러브아이템 내에서의 최대 희귀도
        public int GloveMaxRarity { get; private set; }

        /// <summary>
        /// Each group is combined with &amp;=, which does not short-circuit, so all four groups run
        /// and log even after one fails. The order is gear, consume, costume, material, so an ID
        /// used in two groups is reported against the later group.
        /// </summary>
        public bool Build(ref string message)
        {
            bool result = true;
            costumeList = new List<CostumeItemData>(CostumeItemTable.Items.Values);
            consumeList = new List<ConsumeItemData>(ConsumeItemTable.Items.Values);
            gearList = new List<GearItemData>(GearItemTable.Items.Values);
            shopItemList = new List<ShopItemData>(ShopItemTable.Items.Values);
            itemInfoList = new List<GameItemInfo>(ItemTable.Items.Values);
            materialList = new List<GearMaterialData>(GearMaterialTable.Items.Values);

            items = new Dictionary<int, GameItemData>();
            // ConvertAll with an identity delegate only widens each list to List<GameItemData>, so
            // one builder serves all four types.
            result &= Build(ref message, gearList.ConvertAll(new Converter<GearItemData, GameItemData>(delegate (GearItemData glove) { return glove; })));
            result &= Build(ref message, consumeList.ConvertAll(new Converter<ConsumeItemData, GameItemData>(delegate (ConsumeItemData consume) { return consume; })));
            result &= Build(ref message, costumeList.ConvertAll(new Converter<CostumeItemData, GameItemData>(delegate (CostumeItemData costume) { return costume; })));
            result &= Build(ref message, materialList.ConvertAll(new Converter<GearMaterialData, GameItemData>(delegate (GearMaterialData material) { return material; })));
            return result;
        }

        /// <summary>
        /// Adds one group to items and stops at the first ID already present; entries added before
        /// that stop stay in the dictionary. The success line counts only this group's list.
        /// </summary>
        private bool Build(ref string message, List<GameItemData> list)
        {
            foreach (var item in list)
            {
                if (items.ContainsKey(item.itemID))
                {
                    message += string.Format("Build Failed : GameItemTable\n");
                    message += string.Format("  [Cause: itemID:{0} is Duplicate!]\n", item.itemID);
                    return false;
                }

                // Only a positive shop priority overrides the item's own arrayPriority. When
                // several shop entries share the item ID, the first in list order is used.
                var shopItemData = shopItemList.Find(product => product.itemID == item.itemID);
                if (shopItemData != null && 0 < shopItemData.arrayPriority)
                {
                    item.arrayPriority = shopItemData.arrayPriority;
                }

                var iteminfo = itemInfoList.Find(product => product.itemID == item.itemID);
                if (iteminfo != null)
                {
                    // Category comes from the info row's third-party field; initCategory is
                    // skipped for items that have no info row.
                    item.initCategory(iteminfo.thirdPartyData);
                }

                // GloveMaxRarity only ever rises here and is not reset by a rebuild: for gear
                // rarities 2, 5 and 3 it ends at 5.
                if (item.category == GameItemCategory.GEAR)
                {
                    GearItemData gear = item as GearItemData;
                    if (GloveMaxRarity < gear.rarity)
                        GloveMaxRarity = gear.rarity;
                }

                items.Add(item.itemID, item);
            }
            message += string.Format("Build Success : GameItemTable, {0} items\n", list.Count);
            return true;
        }

        /// <summary>
        /// Clears contents but keeps the collections allocated, so lookups after Release return
        /// null or empty lists rather than throwing.
        /// </summary>
        public void Release()
        {
            if (items != null && items.Count > 0)
            {
                items.Clear();
            }

            if (shopItemList != null && shopItemList.Count > 0)
            {
                shopItemList.Clear();
            }
            if (gearList != null && gearList.Count > 0)
            {
                gearList.Clear();
            }
            if (costumeList != null && costumeList.Count > 0)
            {
                costumeList.Clear();
            }
            if (consumeList != null && consumeList.Count > 0)
            {
                consumeList.Clear();
            }
            if (itemInfoList != null && itemInfoList.Count > 0)
            {
                itemInfoList.Clear();
            }
            if (materialList != null && materialList.Count > 0)
            {
                materialList.Clear();
            }
        }

        public GameItemData GetItemData(int itemID)
        {
            GameItemData itemData = null;
            if (items != null)
            {
                items.TryGetValue(itemID, out itemData);
            }
            return itemData;
        }

        /// <summary>
        /// Resolves in two steps, product ID to shop entry and then that entry's item ID to the
        /// item; returns null if either step finds nothing.
        /// </summary>
        public GameItemData FindItemByProductId(int productId)
        {
            ShopItemData shopItem = GetShopItemData(productId);
            if (shopItemList == null || shopItem == null)
                return null;

            return GetItemData(shopItem.itemID);
        }

        /// <summary>
        /// Unlike GetShopItemData, returns every shop entry that shares the item ID, possibly none.
        /// </summary>
        public List<ShopItemData> FindShopItemByItemId(int itemId)
        {
            List<ShopItemData> itemList = new List<ShopItemData>();

            foreach (ShopItemData value in shopItemList)
            {
                if (value.itemID == itemId)
                    itemList.Add(value);
            }
            return itemList;
        }

        public ShopItemData GetShopItemData(int productId)
        {
            ShopItemData shopItemData = null;
            if (shopItemList != null)
            {
                shopItemData = shopItemList.Find(o => o.productID == productId);
            }
            return shopItemData;
        }

        /// <summary>
        /// The as cast yields null both for an unknown ID and for an ID of another item type;
        /// GetGear behaves the same way.
        /// </summary>
        public ConsumeItemData GetConsumeItem(int itemId)
        {
            return GetItemData(itemId) as ConsumeItemData;
        }

        public List<CostumeItemData> GetCostumeList()
        {
            var list = new List<CostumeItemData>();
            foreach (var item in items)
            {
                if (item.Value.category == GameItemCategory.COSTUME)
                    list.Add(item.Value as CostumeItemData);
            }

            return list;
        }

        public List<GearItemData> GetGearList()
        {
            var list = new List<GearItemData>();
            foreach (var item in items)
            {
                if (item.Value.category == GameItemCategory.GEAR)
                    list.Add(item.Value as GearItemData);
            }

            return list;
        }

        public GearItemData GetGear(int itemId)
        {
            return GetItemData(itemId) as GearItemData;
        }

        public IList<GameItemData> GetItemDataList()
        {
            var data = new List<GameItemData>();
            foreach (var value in items.Values)
            {
                data.Add(value);
            }
            return data;
        }
    }
}
