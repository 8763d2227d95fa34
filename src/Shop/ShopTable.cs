/*
 * Declares the shared shape of every shop category item and a three-column subscription result
 * row.
 */
using System.Xml;
using System.Xml.Serialization;
using System;
using Evdebex;
using Evdebex.Rewards;
using Evdebex.Database;
using Evdebex.Xml;

namespace Evdebex.Shop
{
    /// <summary>
    /// Mirrors the XML attributes of ShopData, which lets ShopPurchaseTable copy those five fields
    /// across one to one. category is abstract and XmlIgnore, so each subclass fixes its own
    /// category instead of reading it from XML.
    /// </summary>
    public abstract class ShopBaseData : IPurchasable
    {
        [XmlAttribute("ProductID")]
        public int productID { get ; set; }
        [XmlAttribute("ItemDesc")]
        public string itemDesc { get ; set; }
        [XmlAttribute("Desc")]
        public string descID { get ; set; }
        [XmlAttribute("Used")]
        public bool used { get ; set; }
        [XmlIgnore]
        public abstract ShopCategory category { get ; }
        [XmlAttribute("PriceType")]
        public string priceType { get ; set; }
        [XmlAttribute("PriceAmount")]
        public int priceAmount { get ; set; }
    }
    
    [DatabaseResult]
    public class SubscriptionInfo
    {
        [DatabaseColumn(1)]
        public DateTime reward_datetime{get; set;}
        [DatabaseColumn(2)]
        public int reward_day{get; set;}
        [DatabaseColumn(3)]
        public DateTime expired_datetime{get; set;}
    }
    
}
