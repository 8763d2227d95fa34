/*
 * Loads in-app purchase products from XML and indexes each one twice: by ProductID in the base
 * items table, and by every non-empty store-specific id in inAppIdTable. Get resolves a store's
 * purchase id back to its product row, and GetMarketProductId picks which id column belongs to a
 * market.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System;
using Evdebex;
using Evdebex.Rewards;
using Evdebex.Xml;

namespace Evdebex.Shop
{
    [XmlRoot("InAppPurchaseTable")]
	[XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class InAppPurchaseContainer {

        [XmlArray("InAppPurchase")]
        [XmlArrayItem("Data", typeof(InAppPurchaseData))]
		public List<InAppPurchaseData> items { get; set; }
	}

    public class InAppPurchaseData
    {
		[XmlAttribute("GooglePlay_InAppID")]
        public string GooglePlay_InAppID {get;set;}

		[XmlAttribute("AppStore_InAppID")]
		public string AppStore_InAppID { get; set; }

        [XmlAttribute("ShopType")]
        public string ShopType { get ;set;}

        [XmlAttribute("PriceType")]
        public string PriceType { get ;set;}

        [XmlAttribute("PriceAmount")]
        public decimal PriceAmount { get ;set;}

        [XmlAttribute("ProductID")]
		public int ProductID {get;set;}

		/// <summary>
		/// Only APP_STORE and GOOGLE_PLAY map to a column; any other market throws
		/// NotSupportedException.
		/// </summary>
		public string GetMarketProductId(GameAuth.MarketType market)
		{
			switch (market) {
			case GameAuth.MarketType.APP_STORE:
				return AppStore_InAppID;
			case GameAuth.MarketType.GOOGLE_PLAY:
				return GooglePlay_InAppID;
			default:
				throw new NotSupportedException("not supported market type: " + market);
			}
		}
    }
    

    public class InAppPurchaseTable : BaseTable<int, InAppPurchaseData, InAppPurchaseContainer, InAppPurchaseTable> {

		private Dictionary<string, InAppPurchaseData> inAppIdTable = new Dictionary<string, InAppPurchaseData>();

		protected override bool Build(ref string message, InAppPurchaseContainer container, bool checkValidity)
        {
            // Any exception in this loop ends the build with false. That includes the duplicate-id
            // exception thrown here and a Dictionary.Add failure on a store id already claimed by
            // another product. Rows added before the failing one stay in both tables.
            foreach (InAppPurchaseData inapp in container.items) {
				try {
					if (items.ContainsKey(inapp.ProductID))
						throw new Exception(string.Format("id: {0} is Duplicate!", inapp.ProductID));
 
					items.Add(inapp.ProductID, inapp);

					// The loop walks the enum numerically from APP_STORE to GOOGLE_PLAY, so any
					// value lying between them would reach the default branch of
					// GetMarketProductId and fail the build.
					for (GameAuth.MarketType market = GameAuth.MarketType.APP_STORE; market <= GameAuth.MarketType.GOOGLE_PLAY; market++) {
						string inapp_id = inapp.GetMarketProductId(market);
						// A product with no id for a store cannot be found through Get by that
						// store.
						if (string.IsNullOrEmpty(inapp_id)) {
							continue;
						} else {
							inAppIdTable.Add(inapp_id, inapp);
						}
					}
				} catch (Exception ex) {
					message += string.Format("Build Failed : {0}\n", XmlFileName);
					message += string.Format("  [Cause: {0}]\n", ex);
					return false;
				}
			}
			message += string.Format ("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
			return true;
		}

		public override void Release ()
		{
			items.Clear ();
			inAppIdTable.Clear();
		}

		/// <summary>
		/// Returns null for an unknown id; a null id makes TryGetValue throw ArgumentNullException.
		/// </summary>
		public InAppPurchaseData Get(string inappId)
		{
			InAppPurchaseData data = null;
			inAppIdTable.TryGetValue(inappId, out data);
			return data;
		}
    }
}
