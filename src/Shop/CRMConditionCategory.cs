namespace Evdebex.Shop
{
    /// <summary>
    /// The condition a CRM product is offered on.
    /// </summary>
    public enum CRMConditionCategory
    {
        None = 0,
    }
}
