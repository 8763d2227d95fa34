/*
 * Holds one clan join history entry: the sending member's profile and glove, plus the target
 * clan's summary and the join type. It is read by DatabaseColumn ordinals 1 to 14 and serialised
 * under identical JSON names.
 */
using System;
using Evdebex;
using Evdebex.Database;
using Evdebex.Coach;
using Evdebex.Clan;
using Evdebex.GameItem;
using MaldivesUnity.LitJson;

namespace Evdebex.Clan
{
    [DatabaseResult]
    public class ClanJoinHistoryInfo
    {
        [DatabaseColumn(1), JsonAttrib(Name = "FromMemberIdx")]
        public long FromMemberIdx { get; set; }

        [DatabaseColumn(2), JsonAttrib(Name = "MemberName")]
        public string MemberName { get; set; }

        [DatabaseColumn(3), JsonAttrib(Name = "ProfileImgUrl")]
        public string ProfileImgUrl { get; set; }

        [DatabaseColumn(4), JsonAttrib(Name = "Country")]
        public string Country { get; set; }

        /// <summary>
        /// The glove is identified by an int item ID, with its level stored as a byte, so levels
        /// range from 0 to 255.
        /// </summary>
        [DatabaseColumn(5), JsonAttrib(Name = "GloveItemId")]
        public int GloveItemId { get; set; }

        [DatabaseColumn(6), JsonAttrib(Name = "GloveItemLevel")]
        public byte GloveItemLevel { get; set; }

        [DatabaseColumn(7), JsonAttrib(Name = "ClanIdx")]
        public long ClanIdx { get; set; }

        [DatabaseColumn(8), JsonAttrib(Name = "ClanName")]
        public string ClanName { get; set; }

        /// <summary>
        /// SendDate is a plain DateTime; nothing here fixes its time zone.
        /// </summary>
        [DatabaseColumn(9), JsonAttrib(Name = "SendDate")]
        public DateTime SendDate { get; set; }

        [DatabaseColumn(10), JsonAttrib(Name = "MemberCount")]
        public short MemberCount { get; set; }

        /// <summary>
        /// ClanLevel is a short, the same type as ClanInfo.Level.
        /// </summary>
        [DatabaseColumn(11), JsonAttrib(Name = "ClanLevel")]
        public short ClanLevel { get; set; }

        [DatabaseColumn(12), JsonAttrib(Name = "SymbolMarkId")]
        public string SymbolMarkId { get; set; }

        /// <summary>
        /// The join type is an enum filled from column 13, so the stored value must match one of
        /// the ClanJoinType members to be meaningful.
        /// </summary>
        [DatabaseColumn(13), JsonAttrib(Name = "ClanJoinType")]
        public ClanJoinType ClanJoinType { get; set; }

        [DatabaseColumn(14), JsonAttrib(Name = "AllStatLevel")]
        public short AllStatLevel { get; set; }
    }
}
