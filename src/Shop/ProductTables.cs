/*
 * Describes the seven shop product tables. Each ShopCategory has a data class that fixes its
 * category, a container that gives the XML root under which <Product> holds <Data> rows, and a
 * table class that stores those rows keyed by productID. The data classes differ as the value type
 * V, so every table gets its own static store even though all share the int key. Every container
 * is loaded on both client and server.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Xml;

namespace Evdebex.Shop
{
    public class RotationProductData : ShopBaseData
    {
        /// <summary>
        /// The category comes from the class, not from the XML, so a row always reports the table
        /// it was read into.
        /// </summary>
        public override ShopCategory category { get { return ShopCategory.ROTATION; } }
    }

    public class BoxProductData : ShopBaseData
    {
        /// <summary>
        /// Only the Box, Other and Gold rows declare an OrderNo attribute of their own; the other
        /// four declare no orderNo.
        /// </summary>
        [XmlAttribute("OrderNo")]
        public int orderNo { get; set; }
        public override ShopCategory category { get { return ShopCategory.BOX; } }
    }

    public class OtherProductData : ShopBaseData
    {
        [XmlAttribute("OrderNo")]
        public int orderNo { get; set; }
        public override ShopCategory category { get { return ShopCategory.OTHER; } }
    }

    public class GoldProductData : ShopBaseData
    {
        [XmlAttribute("OrderNo")]
        public int orderNo { get; set; }
        public override ShopCategory category { get { return ShopCategory.GOLD; } }
    }

    public class CashProductData : ShopBaseData
    {
        public override ShopCategory category { get { return ShopCategory.CASH; } }
    }

    public class CRMProductData : ShopBaseData
    {
        public override ShopCategory category { get { return ShopCategory.CRM; } }
    }

    public class SubScriptionProductData : ShopBaseData
    {
        public override ShopCategory category { get { return ShopCategory.SUBSCRIPTION; } }
    }

    /// <summary>
    /// The rows of one product table; each container below names the XML root of its file.
    /// </summary>
    public abstract class ProductContainer<TData> where TData : ShopBaseData
    {
        /// <summary>
        /// XML shape: &lt;Product&gt;&lt;Data .../&gt;&lt;Data .../&gt;&lt;/Product&gt;, under the
        /// root named by each subclass.
        /// </summary>
        [XmlArray("Product")]
        [XmlArrayItem("Data")]
        public List<TData> items { get; set; }
    }

    /// <summary>
    /// Load reads XmlOption from the container; Client | Server makes the table load for either
    /// side.
    /// </summary>
    [XmlRoot("RotationProductTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class RotationProductContainer : ProductContainer<RotationProductData> { }

    [XmlRoot("BoxProductTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class BoxProductContainer : ProductContainer<BoxProductData> { }

    [XmlRoot("OtherProductTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class OtherProductContainer : ProductContainer<OtherProductData> { }

    [XmlRoot("GoldProductTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class GoldProductContainer : ProductContainer<GoldProductData> { }

    [XmlRoot("CashProductTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class CashProductContainer : ProductContainer<CashProductData> { }

    [XmlRoot("CRMProductTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class CRMProductContainer : ProductContainer<CRMProductData> { }

    [XmlRoot("SubScriptionProductTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class SubScriptionProductContainer : ProductContainer<SubScriptionProductData> { }

    /// <summary>
    /// A product table keyed by productID; a repeated productID fails the whole build.
    /// </summary>
    public abstract class ProductTable<TData, TContainer, TTable> : KeyedTable<int, TData, TContainer, TTable>
        where TData : ShopBaseData
        where TContainer : ProductContainer<TData>
        where TTable : ProductTable<TData, TContainer, TTable>, new()
    {
        protected override bool Build(ref string message, TContainer container, bool checkValidity)
        {
            // Rows enter in file order. With productIDs 10, 11, 10, the third row fails the build,
            // writes "productID:10 is Duplicate!" and leaves 10 and 11 stored.
            return Build(ref message, container.items, product => product.productID, "productID");
        }
    }

    /// <summary>
    /// Each concrete table is its own T, which gives it its own singleton and the default file name
    /// of its class, here RotationProductTable.xml.
    /// </summary>
    public class RotationProductTable : ProductTable<RotationProductData, RotationProductContainer, RotationProductTable> { }
    public class BoxProductTable : ProductTable<BoxProductData, BoxProductContainer, BoxProductTable> { }
    public class OtherProductTable : ProductTable<OtherProductData, OtherProductContainer, OtherProductTable> { }
    public class GoldProductTable : ProductTable<GoldProductData, GoldProductContainer, GoldProductTable> { }
    public class CashProductTable : ProductTable<CashProductData, CashProductContainer, CashProductTable> { }
    public class CRMProductTable : ProductTable<CRMProductData, CRMProductContainer, CRMProductTable> { }
    /// <summary>
    /// Subscription is spelled SubScription throughout, so its file is
    /// SubScriptionProductTable.xml.
    /// </summary>
    public class SubScriptionProductTable : ProductTable<SubScriptionProductData, SubScriptionProductContainer, SubScriptionProductTable> { }
}
