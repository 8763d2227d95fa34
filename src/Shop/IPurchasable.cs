namespace Evdebex.Shop
{
    /// <summary>
    /// A product that can be bought: its id, its description and its price.
    /// </summary>
    public interface IPurchasable
    {
        int productID { get; set; }
        string itemDesc { get; set; }
        string descID { get; set; }
        bool used { get; set; }
        string priceType { get; set; }
        int priceAmount { get; set; }
    }
}
