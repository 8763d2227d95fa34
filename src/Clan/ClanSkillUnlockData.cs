using System.Xml.Serialization;

namespace Evdebex.Clan
{
    /// <summary>
    /// 클랜 스킬 아이템 잠금 데이터
    /// </summary>
    public class ClanSkillUnlockData
    {
        /// <summary>
        /// Clan level at which the skill id becomes available; both read from XML attributes.
        /// </summary>
        [XmlAttribute("UnlockClanLevel")]
        public short UnlockClanLevel;

        [XmlAttribute("ClanSkill_Id")]
        public int ClanSkillId;
    }
}
