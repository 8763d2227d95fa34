namespace Evdebex.GameAuth
{
    /// <summary>
    /// The kind of user a stamp card is for, stored as its number.
    /// </summary>
    public enum UserType
    {
        None = 0,
    }
}
