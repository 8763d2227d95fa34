namespace Evdebex.Skill
{
    /// <summary>
    /// A skill ability level, as the caller of CommonLogicFunc.CalcSkillUpgradeTime hands it in:
    /// the seconds its upgrade takes with no event rate.
    /// </summary>
    public class SkillAbilityItemData
    {
        public int UpgradeSeconds;
    }
}
