namespace Evdebex.GameItem
{
    /// <summary>
    /// What a gear option does, read by member name from the option row's Type_ID.
    /// </summary>
    public enum GearOptionType
    {
        STAT,
        SKILL,
        EXP,
        GOLD,
        RAGE_GAIN,
        RESIST_GROGGY,
        DOWN_LOSS,
        MEGAPUNCH_DEFENSE,
        GLOVE_LEVELUP_BONUS,
        STAT_ADD,
        GLOVE_LEVELUP_EXP_BONUS,
        GLOVE_LEVELUP_PRICE_BONUS,
    }

    /// <summary>
    /// The kind of an option group, read by member name from Option_Kind_Type_ID. A SPECIAL group
    /// goes to a glove's fourth option slot.
    /// </summary>
    public enum GearOptionGroupType
    {
        NORMAL = 0,
        SPECIAL = 1,
    }
}
