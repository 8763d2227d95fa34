namespace Evdebex.GameAuth
{
    /// <summary>
    /// The stores a product is sold in; GOOGLE_PLAY follows APP_STORE.
    /// </summary>
    public enum MarketType
    {
        APP_STORE = 1,
        GOOGLE_PLAY = 2,
    }
}
