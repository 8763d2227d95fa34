namespace Evdebex.Skill
{
    /// <summary>
    /// What a skill ability changes: here the stat variations, one per trained stat, in
    /// StatType's order.
    /// </summary>
    public enum SkillAbilityType
    {
        POWER_JAB_STAT_VARIATION,
        POWER_HOOK_STAT_VARIATION,
        POWER_UPPERCUT_STAT_VARIATION,
        RESIST_JAB_STAT_VARIATION,
        RESIST_HOOK_STAT_VARIATION,
        RESIST_UPPERCUT_STAT_VARIATION,
        COMBINATION_JAB_STAT_VARIATION,
        COMBINATION_HOOK_STAT_VARIATION,
        COMBINATION_UPPERCUT_STAT_VARIATION,
        CRITICAL_JAB_STAT_VARIATION,
        CRITICAL_HOOK_STAT_VARIATION,
        CRITICAL_UPPERCUT_STAT_VARIATION,
        SPEED_JAB_STAT_VARIATION,
        SPEED_HOOK_STAT_VARIATION,
        SPEED_UPPERCUT_STAT_VARIATION,
        HEALTH_STAT_VARIATION,
        RECOVERY_STAT_VARIATION,
    }
}
