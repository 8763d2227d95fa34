using System.Xml.Serialization;

namespace Evdebex.GameItem
{
    /// <summary>
    /// Read by member name from the item-info table's THIRDPARTY_DATA. NONE is the category of an
    /// item that has no item-info row.
    /// </summary>
    public enum GameItemCategory
    {
        NONE = 0,
        GEAR,
        CONSUME,
        COSTUME,
        MATERIAL,
    }

    /// <summary>
    /// The main option kind of a glove, read by member name: the glove kinds of eEventType's
    /// GLOVE_UPGRADE_RATE_ events. ANY, as a level-up bonus param, matches every kind.
    /// </summary>
    public enum MainOptionType
    {
        ANY = 0,
        POWER_JAB,
        POWER_HOOK,
        POWER_UPPERCUT,
        HP,
        MEGAPUNCH,
    }

    /// <summary>
    /// One row of an item table. The category is not read from the row: GameItemTable.Build sets
    /// it from the item-info table.
    /// </summary>
    public class GameItemData
    {
        [XmlAttribute("Item_ID")]
        public int itemID;

        [XmlAttribute("Array_Priority")]
        public int arrayPriority { get; set; }

        [XmlIgnore]
        public GameItemCategory category { get; private set; }

        public void initCategory(GameItemCategory category)
        {
            this.category = category;
        }
    }

    public class GearItemData : GameItemData
    {
        [XmlAttribute("Rarity")]
        public int rarity;

        [XmlAttribute("MainOption_Type")]
        public MainOptionType mainOptionType;

        /// <summary>
        /// Gloves that share it level each other up with a bonus.
        /// </summary>
        [XmlAttribute("UniqueUpgrade_ID")]
        public int UniqueUpgradeID;
    }

    public class ConsumeItemData : GameItemData
    {
    }

    public class CostumeItemData : GameItemData
    {
    }

    public class GearMaterialData : GameItemData
    {
    }

    /// <summary>
    /// A shop product: which item it sells, and the display priority it gives that item (zero or
    /// less keeps the item's own).
    /// </summary>
    public class ShopItemData
    {
        [XmlAttribute("PRODUCT_ID")]
        public int productID;

        [XmlAttribute("ITEM_ID")]
        public int itemID;

        [XmlAttribute("ARRAY_PRIORITY")]
        public int arrayPriority;
    }
}
