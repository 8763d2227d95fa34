/*
 * Holds a match opponent's data as read from JSON. Each property is bound by JsonAttrib to a key
 * spelled exactly as the property. The keys run from the name, level and country through the
 * nested gear, VIP, skill, stat, super rich and clan skill objects.
 */
using System.Collections.Generic;

using Evdebex.Clan;
using Evdebex.GameItem;
using Evdebex.Skill;
using Evdebex.Stat;
using Evdebex.SuperRich;
using Evdebex.Vip;
using MaldivesUnity.LitJson;

namespace Evdebex.MatchBot
{
    /// <summary>
    /// The opponent of a match as the player sees it (a user or a bot).
    /// </summary>
    public class MatchUserProfile
    {
        [JsonAttrib(Name = "UserName")]
        public string UserName { get; set; }
        [JsonAttrib(Name = "UserLevel")]
        public short UserLevel { get; set; }
        [JsonAttrib(Name = "Country")]
        public string Country { get; set; }
        [JsonAttrib(Name = "ProfileImgUrl")]
        public string ProfileImgUrl { get; set; }
        [JsonAttrib(Name = "AcquirableLeaderScore")]
        public int AcquirableLeaderScore { get; set; }
        [JsonAttrib(Name = "Costumes")]
        public List<InventoryItem> Costumes { get; set; }
        /// <summary>
        /// A single slot object here, whereas UserProfileData carries gear slots as a list under
        /// gearSlot.
        /// </summary>
        [JsonAttrib(Name = "GearSlot")]
        public GearSlotItem GearSlot { get; set; }
        [JsonAttrib(Name = "GearItems")]
        public List<GearItem> GearItems { get; set; }
        [JsonAttrib(Name = "VipData")]
        public VipInfo VipData { get; set; }
        /// <summary>
        /// Holds SkillItem rows, the NORMAL class of BaseSkillItem, each with its Skill_ID and
        /// Skill_Level columns.
        /// </summary>
        [JsonAttrib(Name = "Skills")]
        public List<SkillItem> Skills { get; set; }
        [JsonAttrib(Name = "SkillSlots")]
        public List<SkillSlotItem> SkillSlots { get; set; }
        [JsonAttrib(Name = "StatData")]
        public StatData StatData { get; set; }
        [JsonAttrib(Name = "MemberIdx")]
        public long MemberIdx { get; set; }
        [JsonAttrib(Name = "IntroMsg")]
        public string IntroMsg { get; set; }
        /// <summary>
        /// A long, like MemberIdx, while the two score fields are ints.
        /// </summary>
        [JsonAttrib(Name = "LootableGolds")]
        public long LootableGolds { get; set; }
        /// <summary>
        /// Bound to the key SCORE in capitals, unlike AcquirableLeaderScore above.
        /// </summary>
        [JsonAttrib(Name = "SCORE")]
        public int SCORE { get; set; }
        [JsonAttrib(Name = "SuperrichSlot")]
        public SuperRichSlot SuperrichSlot { get; set; }
        [JsonAttrib(Name = "ClanSkillList")]
        public List<ClanSkillItem> ClanSkillList { get; set; }
        [JsonAttrib(Name = "ClanSkillSlot")]
        public ClanSkillSlotItem ClanSkillSlot { get; set; }
    }
}
