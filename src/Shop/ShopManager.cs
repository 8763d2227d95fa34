/*
 * Loads the base shop table keyed by product id, then merges every product category into one
 * lookup through the ShopPurchaseTable singleton. ShopPurchaseTable.Build copies the current
 * values of the per-category product tables into lists and sorts three of them by orderNo. It then
 * registers each category's items under one shared product-id map, copying price and description
 * fields from the matching ShopTable row onto each item. The source tables are read once, at the
 * moment Build is called. GetPurchaseData returns null until Build has run.
 */
using System.Collections.Generic;
using Evdebex;
using Evdebex.Rewards;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;
using Evdebex.Shop;
using Evdebex.Xml;

namespace Evdebex.Shop
{
    [XmlRoot("ShopTable")]
	[XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class ShopContainer {

        [XmlArray("Shop")]
        [XmlArrayItem("Data", typeof(ShopData))]
		public List<ShopData> items { get; set; }
	}

    public class ShopData : IPurchasable
    {
        [XmlAttribute("ProductID")]
        public int productID { get ; set; }
        [XmlAttribute("ItemDesc")]
        public string itemDesc { get ; set; }
        [XmlAttribute("Desc")]
        public string descID { get ; set; }
        [XmlAttribute("Used")]
        public bool used { get; set; }
        [XmlAttribute("PriceType")]
        public string priceType { get; set; }
        [XmlAttribute("PriceAmount")]
        public int priceAmount { get ;set;}
    }

    public class ShopTable : BaseTable<int, ShopData, ShopContainer, ShopTable>
    {
        /// <summary>
        /// A repeated productID stops the build with false; rows before it remain in items.
        /// </summary>
        protected override bool Build(ref string message, ShopContainer container, bool checkValidity)
        {
            foreach (ShopData shop in container.items)
            {
                if (items.ContainsKey(shop.productID)) 
                {
					message += string.Format("Build Failed : {0}\n", XmlFileName);
					message += string.Format("  [Cause: Vipiv:{0} is Duplicate!]\n", shop.productID);
					return false;
                }
                else
                {
                    try
					{
						items.Add(shop.productID, shop);
					}
					catch(System.Exception ex)
					{
						message += string.Format("Build Failed : {0}\n", XmlFileName);
						message += string.Format("  [Cause: {0}]\n", ex);
						return false;
					}
                }
            }
			
			message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
			return true;
        }
        
        public override void Release()
        {
			
            items.Clear();
        }
    }
    /// <summary>
    /// 상점 테이블을 묶어서 관리하는 클래스
    /// </summary>
    public sealed class ShopPurchaseTable
    {

        /// <summary>
        /// Shared by all categories, so a product id may belong to only one category.
        /// </summary>
        protected Dictionary<int, ShopBaseData> shopitems;

        private static readonly ShopPurchaseTable _instance = new ShopPurchaseTable();

        public static ShopPurchaseTable Instance
        {
            get
            {
                return _instance;
            }
        }

        public Dictionary<ShopCategory, List<ShopBaseData>> shopTableData { get ; private set ;}
        public List<ShopOrderData> orderList { private set; get; }
        public List<RotationProductData> rotationList { private set; get; }
        public List<BoxProductData> boxList { private set; get; }
        public List<OtherProductData> otherList { private set; get; }
        public List<GoldProductData> goldList { private set; get; }
		public List<CashProductData> cashList { private set; get; }
        public List<CRMProductData> crmList { private set; get; }
        public List<SubScriptionProductData> subscriptionList { private set; get; }
        public List<ShopData> shopPurchaseList { private set; get; }

        private ShopPurchaseTable()
        {
            
        }

        /// <summary>
        /// Each call replaces every list and both dictionaries with fresh ones. The &amp;= operator
        /// on bool does not short-circuit, so every category is registered even after an earlier
        /// one fails, and the result is true only if all succeed.
        /// </summary>
        public bool Build(ref string message)
        {
            bool result = true;
            orderList = new List<ShopOrderData>(ShopOrderTable.Items.Values);
            rotationList = new List<RotationProductData>(RotationProductTable.Items.Values);
            boxList = new List<BoxProductData>(BoxProductTable.Items.Values);
            otherList = new List<OtherProductData>(OtherProductTable.Items.Values);
            goldList = new List<GoldProductData>(GoldProductTable.Items.Values);
            cashList = new List<CashProductData>(CashProductTable.Items.Values);
            crmList = new List<CRMProductData>(CRMProductTable.Items.Values);
			subscriptionList = new List<SubScriptionProductData>(SubScriptionProductTable.Items.Values);
			shopPurchaseList = new List<ShopData>(ShopTable.Items.Values);
            shopitems = new Dictionary<int, ShopBaseData>();
            shopTableData = new Dictionary<ShopCategory, List<ShopBaseData>>();
            
            // Only the box, other and gold lists are reordered, and this must happen before the
            // ConvertAll calls so that shopTableData receives them in orderNo order.
            SortShopData();
            result &= Build(ref message, rotationList.ConvertAll<ShopBaseData>(rotation => rotation), ShopCategory.ROTATION);
            result &= Build(ref message, boxList.ConvertAll<ShopBaseData>(box => box), ShopCategory.BOX);
            result &= Build(ref message, otherList.ConvertAll<ShopBaseData>(other => other), ShopCategory.OTHER);
            result &= Build(ref message, goldList.ConvertAll<ShopBaseData>(gold => gold), ShopCategory.GOLD);
            result &= Build(ref message, cashList.ConvertAll<ShopBaseData>(cash => cash), ShopCategory.CASH);
            result &= Build(ref message, crmList.ConvertAll<ShopBaseData>(crm => crm), ShopCategory.CRM);
            result &= Build(ref message, subscriptionList.ConvertAll<ShopBaseData>(subscription => subscription), ShopCategory.SUBSCRIPTION);
            
            
            return result;
        }
        /// <summary>
        /// ConvertAll makes a new list but keeps the same item objects, so the field copies below
        /// also change the objects held by the source product tables. On a duplicate id the method
        /// returns at once: earlier items stay in shopitems, and the category is never added to
        /// shopTableData.
        /// </summary>
        protected bool Build(ref string message, List<ShopBaseData> list, ShopCategory type)
        {
            foreach (var item in list)
            {
                if (shopitems.ContainsKey(item.productID))
                {
                    message += string.Format("Build Failed : GameItemTable\n");
                    message += string.Format("  [Cause: itemID:{0} is Duplicate!]\n", item.productID);
                    return false;
                }
                // Linear search over the ShopTable rows. When a row shares the productID, its five
                // fields override the item's own XML values; otherwise the item keeps them.
                var shopData = shopPurchaseList.Find(product => product.productID == item.productID);
                if(shopData != null)
                {
                    item.itemDesc = shopData.itemDesc;
                    item.descID = shopData.descID;
                    item.used = shopData.used;
                    item.priceType = shopData.priceType;
                    item.priceAmount = shopData.priceAmount;
                }
                shopitems.Add(item.productID, item);
            }
            // Dictionary.Add throws if the same category is registered twice without the
            // dictionary being reset in between.
            shopTableData.Add(type, list);
            message += string.Format("Build Success : GameItemTable, {0} items\n", list.Count);

            return true;
        }
        /// <summary>
        /// Empties the collections in place but leaves them non-null, so a caller still holding one
        /// of these lists sees it emptied. The per-category lists inside shopTableData are separate
        /// ConvertAll copies; they are only dropped from the dictionary, not cleared.
        /// </summary>
        public void Release()
        {
            if (shopitems != null && shopitems.Count > 0)
            {
                shopitems.Clear();
            }

            if (rotationList != null && rotationList.Count > 0)
            {
                rotationList.Clear();
            }

            if (boxList != null && boxList.Count > 0)
            {
                boxList.Clear();
            }
            
            if (otherList != null && otherList.Count > 0)
            {
                otherList.Clear();
            }
            
            if (goldList != null && goldList.Count > 0)
            {
                goldList.Clear();
            }
            
            if (shopTableData != null && shopTableData.Count > 0)
            {
                shopTableData.Clear();
            }
            
            if (cashList != null && cashList.Count > 0)
            {
                cashList.Clear();
            }
            if (crmList != null && crmList.Count > 0)
            {
                crmList.Clear();
            }
            if (subscriptionList != null && subscriptionList.Count > 0)
            {
                subscriptionList.Clear();
            }
            if (orderList != null && orderList.Count > 0)
            {
                orderList.Clear();
            }
            if (shopPurchaseList != null && shopPurchaseList.Count > 0)
            {
                shopPurchaseList.Clear();
            }
        }
        private void SortShopData()
        {
            boxList.Sort((o1, o2) => o1.orderNo.CompareTo(o2.orderNo));
            otherList.Sort((o1, o2) => o1.orderNo.CompareTo(o2.orderNo));
            goldList.Sort((o1, o2) => o1.orderNo.CompareTo(o2.orderNo));
        }

        /// <summary>
        /// Null before the first Build, and for an unknown product id.
        /// </summary>
        public ShopBaseData GetPurchaseData(int productId)
        {
            ShopBaseData data = null;
            if (shopitems != null)
            {
                shopitems.TryGetValue(productId, out data);  
            }
            
            return data;
        }
    }
}
