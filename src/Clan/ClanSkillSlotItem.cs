/*
 * Holds a clan's three skill slots and the number of open slots. Each value is stored in an ev_
 * wrapper field and exposed as a plain int or byte property for database and JSON mapping.
 * GetClanSkillSlotList returns only the slots that the open count unlocks.
 */
using System.Collections.Generic;
using Evdebex;
using Evdebex.Database;
using Evdebex.Security;
using MaldivesUnity.LitJson;

namespace Evdebex.Clan
{
    /// <summary>
    /// 클랜 스킬 슬롯 아이템
    /// </summary>
    [DatabaseResult]
    public class ClanSkillSlotItem
    {
        /// <summary>
        /// 클랜 팔로잉 슬롯 1
        /// </summary>
        protected ev_int _ClanSkillSlot_1;
        /// <summary>
        /// Each property's getter and setter rely on implicit conversions between ev_int and int,
        /// so callers only ever see plain ints.
        /// </summary>
        [DatabaseColumn(1), JsonAttrib(Name = "SlotIdx_1")]
        public int ClanSkillSlot_1 { get { return _ClanSkillSlot_1; } set { _ClanSkillSlot_1 = value; } }

        /// <summary>
        /// 클랜 팔로잉 슬롯 2
        /// </summary>
        protected ev_int _ClanSkillSlot_2;
        [DatabaseColumn(2), JsonAttrib(Name = "SlotIdx_2")]
        public int ClanSkillSlot_2 { get { return _ClanSkillSlot_2; } set { _ClanSkillSlot_2 = value; } }

        /// <summary>
        /// 클랜 팔로잉 슬롯 3
        /// </summary>
        protected ev_int _ClanSkillSlot_3;
        [DatabaseColumn(3), JsonAttrib(Name = "SlotIdx_3")]
        public int ClanSkillSlot_3 { get { return _ClanSkillSlot_3; } set { _ClanSkillSlot_3 = value; } }

        /// <summary>
        /// 클랜 슬롯 개방 개수
        /// </summary>
        protected ev_byte _OpenSlotCount;
        [DatabaseColumn(4), JsonAttrib(Name = "OpenSlotCount")]
        public byte OpenSlotCount { get { return _OpenSlotCount; } set { _OpenSlotCount = value; } }

        /// <summary>
        /// 클랜 스킬 슬롯 리스트 받기
        /// </summary>
        public List<int> GetClanSkillSlotList()
        {
            // For example, an OpenSlotCount of 0 or 1 yields slot 1 alone, 2 yields slots 1 and 2,
            // and 3 yields all three. A count of 4 or more matches no branch, and the method
            // returns an empty list.
            var clanSkillSlotList = new List<int>();
            if (OpenSlotCount <= 1)
            {
                clanSkillSlotList.Add(ClanSkillSlot_1);
            }
            else if (OpenSlotCount <= 2)
            {
                clanSkillSlotList.Add(ClanSkillSlot_1);
                clanSkillSlotList.Add(ClanSkillSlot_2);
            }
            else if (OpenSlotCount <= 3)
            {
                clanSkillSlotList.Add(ClanSkillSlot_1);
                clanSkillSlotList.Add(ClanSkillSlot_2);
                clanSkillSlotList.Add(ClanSkillSlot_3);
            }

            return clanSkillSlotList;
        }
    }
}
