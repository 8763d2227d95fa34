using Evdebex.Database;
using Evdebex.Security;
using MaldivesUnity.LitJson;

namespace Evdebex.Skill
{
    /// <summary>
    /// Which kind of skill an owned skill row is.
    /// </summary>
    public enum SkillClassType
    {
        NORMAL,
        CLAN,
    }

    /// <summary>
    /// An owned skill: the columns every skill row maps. Each kind tells its class.
    /// </summary>
    [DatabaseResult]
    public abstract class BaseSkillItem
    {
        protected ev_int _Skill_ID = 0;
        protected ev_byte _Skill_Level = 0;

        [DatabaseColumn(1)]
        [JsonAttrib(Name = "Skill_ID")]
        public int Skill_ID
        {
            get { return _Skill_ID; }
            set { _Skill_ID = value; }
        }

        [DatabaseColumn(2)]
        [JsonAttrib(Name = "Skill_Level")]
        public byte Skill_Level
        {
            get { return _Skill_Level; }
            set { _Skill_Level = value; }
        }

        public abstract SkillClassType GetSkillClassType();
    }
}
