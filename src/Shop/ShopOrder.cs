/*
 * Loads shop group ordering rows from XML into the base table keyed by GroupID, rejecting a
 * repeated GroupID. ShopPurchaseTable copies these rows into its orderList.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System;
using Evdebex;

using System.Linq;
using Evdebex.Shop;
using Evdebex.Xml;

namespace Evdebex.Shop
{
    [XmlRootAttribute("ShopOrderTable")]	//XML 파일의 콘테이너를 지정
	[XmlOption(UsingFlags.Client | UsingFlags.Server)]
	public class ShopOrderContainer {
		[XmlArray("ShopOrder")]					//XML 파일에서 사용될 엔드들의 계산 이름
  		[XmlArrayItem("Data", typeof(ShopOrderData))]  //Array 항목 설정
  		public List<ShopOrderData> items { get; set; }
    }

    /// <summary>
    /// The XML attribute Type is read into gearItemType as a ShopCategory value, and GroupID
    /// doubles as the table key.
    /// </summary>
    public class ShopOrderData
    {
        /// <summary>
        /// SubGroup ID
        /// </summary>
        [XmlAttribute("GroupID")]
        public int GroupID { get ; set; }
        /// <summary>
        /// 表示名
        /// </summary>
        [XmlAttribute("ShopName")]
        public string ShopName { get ; set; }
        /// <summary>
        /// 並び順番号
        /// </summary>
        [XmlAttribute("OrderNo")]
        public int OrderNo { get ; set; }
        /// <summary>
        /// GearItemType
        /// </summary>
        [XmlAttribute("Type")]
        public ShopCategory gearItemType { get ; set ; }
    }

    public class ShopOrderTable : BaseTable<int, ShopOrderData, ShopOrderContainer, ShopOrderTable>
    {
        /// <summary>
        /// Each GroupID may appear once. On the first repeat the build fails with false, and groups
        /// already added stay in items until Release.
        /// </summary>
        protected override bool Build(ref string message, ShopOrderContainer container, bool checkValidity)
        {
            foreach (ShopOrderData shopGroup in container.items)
            {   
                if (items.ContainsKey(shopGroup.GroupID))
                {
					message += string.Format("Build Failed : {0}\n", XmlFileName);
					message += string.Format("  [Cause: id:{0} is Duplicate!]\n", shopGroup.GroupID);
					return false;
                }
                // ContainsKey has already excluded a duplicate key, so this catch reports only
                // other exceptions thrown by the add, again ending the build with false.
                try
				{
					items.Add(shopGroup.GroupID, shopGroup);
				}
				catch(System.Exception ex)
				{ 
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
		}
    }
}
