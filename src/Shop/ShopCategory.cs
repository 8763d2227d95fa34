namespace Evdebex.Shop
{
    /// <summary>
    /// The product kinds of the shop, one table each; XML names them by member name.
    /// </summary>
    public enum ShopCategory
    {
        ROTATION,
        BOX,
        OTHER,
        GOLD,
        CASH,
        CRM,
        SUBSCRIPTION,
    }
}
