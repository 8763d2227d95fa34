namespace Evdebex.StringTable
{
    /// <summary>
    /// The prefix of an item name's string ID: "{category}_{itemId}".
    /// </summary>
    public enum StringItemCategory
    {
        Item,
        Skill,
        Coach,
    }
}
