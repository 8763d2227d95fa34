/*
 * Maps the JSON of another user's profile. MatchProfileData carries the profile line, and the
 * other fields carry lists of VIP, gear, slot, costume, stat and skill rows, each bound by
 * JsonAttrib to its key.
 */
using System.Collections.Generic;

using Evdebex.Clan;
using Evdebex.GameItem;
using Evdebex.Skill;
using Evdebex.Stat;
using Evdebex.Vip;
using MaldivesUnity.LitJson;

namespace Evdebex.UserData
{
    /// <summary>
    /// A user's profile as another player sees it: the profile line and the lists behind it.
    /// </summary>
    public class UserProfileData
    {
        [JsonAttrib(Name = "userprofiledata")]
        public MatchProfileData userprofiledata;
        [JsonAttrib(Name = "userVip")]
        public List<VipInfo> userVip;
        /// <summary>
        /// The key says gloves while the elements are GearItem.
        /// </summary>
        [JsonAttrib(Name = "gloves")]
        public List<GearItem> gloves;
        /// <summary>
        /// A list here, where MatchUserProfile has a single GearSlotItem.
        /// </summary>
        [JsonAttrib(Name = "gearSlot")]
        public List<GearSlotItem> gearSlot;
        [JsonAttrib(Name = "costumeList")]
        public List<InventoryItem> costumeList;
        [JsonAttrib(Name = "statList")]
        public List<StatItem> statList;
        [JsonAttrib(Name = "skillSlotItemList")]
        public List<SkillSlotItem> skillSlotItemList;
        /// <summary>
        /// SkillItem rows, the NORMAL class of skill.
        /// </summary>
        [JsonAttrib(Name = "skillItemList")]
        public List<SkillItem> skillItemList;
    }

    public class MatchProfileData
    {
        [JsonAttrib(Name = "userName")]
        public string userName;
        /// <summary>
        /// A short, like MatchUserProfile.UserLevel.
        /// </summary>
        [JsonAttrib(Name = "level")]
        public short level;
        [JsonAttrib(Name = "exp")]
        public long exp;
        /// <summary>
        /// Country and the two Division keys are capitalized, unlike their neighbours.
        /// </summary>
        [JsonAttrib(Name = "Country")]
        public string Country;
        [JsonAttrib(Name = "userMemo")]
        public string userMemo;
        [JsonAttrib(Name = "Division")]
        public int Division;
        [JsonAttrib(Name = "DivisionScore")]
        public int DivisionScore;
    }
}
