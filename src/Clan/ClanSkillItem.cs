/*
 * Acts as a skill row that inherits everything from BaseSkillItem and marks itself as a clan
 * skill.
 */
using Evdebex;
using Evdebex.Database;
using Evdebex.Skill;
using MaldivesUnity.LitJson;

namespace Evdebex.Clan
{
    [DatabaseResult]
    public class ClanSkillItem : BaseSkillItem
    {
        public override SkillClassType GetSkillClassType()
        {
            return SkillClassType.CLAN;
        }
    }
}
