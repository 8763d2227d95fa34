namespace Evdebex.Stat
{
    /// <summary>
    /// The trained stats (Power, Resist, Combination, Critical, Speed by Jab, Hook, Uppercut, then
    /// Health and Recovery), followed by the groups that name several of them at once.
    /// </summary>
    public enum StatType
    {
        POWER_JAB,
        POWER_HOOK,
        POWER_UPPERCUT,
        RESIST_JAB,
        RESIST_HOOK,
        RESIST_UPPERCUT,
        COMBINATION_JAB,
        COMBINATION_HOOK,
        COMBINATION_UPPERCUT,
        CRITICAL_JAB,
        CRITICAL_HOOK,
        CRITICAL_UPPERCUT,
        SPEED_JAB,
        SPEED_HOOK,
        SPEED_UPPERCUT,
        HEALTH,
        RECOVERY,
        ALL,
        POWER_GROUP,
        RESIST_GROUP,
        COMBINATION_GROUP,
        SPEED_GROUP,
        HEALTH_GROUP,
    }
}
