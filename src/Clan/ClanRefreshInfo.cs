/*
 * Carries a clan's current war and refresh state as a JSON message. Unlike its neighbours, it has
 * no DatabaseResult or DatabaseColumn attributes, and its JSON names use underscores such as
 * War_Idx.
 */
using System;
using System.Collections.Generic;
using Evdebex;
using Evdebex.Database;
using Evdebex.Security;
using MaldivesUnity.LitJson;

namespace Evdebex.Clan
{
    public class ClanRefreshInfo
    {
        [JsonAttrib(Name = "War_Idx")]
        public long WarIdx;

        [JsonAttrib(Name = "Mode")]
        public byte Mode;

        [JsonAttrib(Name = "Clan_Idx")]
        public long ClanIdx;

        [JsonAttrib(Name = "Clan_Level")]
        public short ClanLevel;

        [JsonAttrib(Name = "Clan_Exp")]
        public int ClanExp;

        [JsonAttrib(Name = "Attend_Member_Count")]
        public short AttendMemberCount;

        /// <summary>
        /// MatchingState is the only auto-property; every other member is a public field.
        /// </summary>
        [JsonAttrib(Name = "Matching_State")]
        public MatchingState MatchingState { get; set; }

        /// <summary>
        /// The clan skill list reuses ClanSkillItem, so each entry reports SkillClassType.CLAN.
        /// </summary>
        [JsonAttrib(Name = "Clan_Skill_List")]
        public List<ClanSkillItem> ClanSkillList;

        [JsonAttrib(Name = "Regist_Date")]
        public DateTime RegistDate;
    }
}
