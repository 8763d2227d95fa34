namespace Evdebex.SuperRich
{
    /// <summary>
    /// A super rich item's category; HOUSE, VEHICLE and STAFF each have a slot.
    /// </summary>
    public enum eSuperRichType
    {
        NONE = 0,
        HOUSE,
        VEHICLE,
        STAFF,
    }

    public enum eSuperRichMissionKind
    {
        None = 0,
    }
}
