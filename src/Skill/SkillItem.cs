using Evdebex.Database;

namespace Evdebex.Skill
{
    /// <summary>
    /// A skill a user (or a bot) owns.
    /// </summary>
    [DatabaseResult]
    public class SkillItem : BaseSkillItem
    {
        public override SkillClassType GetSkillClassType()
        {
            return SkillClassType.NORMAL;
        }
    }

    /// <summary>
    /// A slot a skill is equipped in.
    /// </summary>
    [DatabaseResult]
    public class SkillSlotItem
    {
    }
}
