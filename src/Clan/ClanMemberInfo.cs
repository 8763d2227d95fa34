/*
 * Holds one clan member's row, with profile, position, experience, stat level and three
 * timestamps. It is mapped by DatabaseColumn ordinals 1 to 10, and its JSON names match the
 * property names.
 */
using System;
using Evdebex;
using Evdebex.Database;
using Evdebex.Coach;
using Evdebex.Security;
using MaldivesUnity.LitJson;

namespace Evdebex.Clan
{
    [DatabaseResult]
    public class ClanMemberInfo
    {
        [DatabaseColumn(1), JsonAttrib(Name = "MemberIdx")]
        public long MemberIdx { get; set; }

        [DatabaseColumn(2), JsonAttrib(Name = "Name")]
        public string Name { get; set; }

        [DatabaseColumn(3), JsonAttrib(Name = "ThumbnailUrl")]
        public string ThumbnailUrl { get; set; }

        [DatabaseColumn(4), JsonAttrib(Name = "Country")]
        public string Country { get; set; }

        /// <summary>
        /// Position is a raw short; this type defines no values or ranks for it.
        /// </summary>
        [DatabaseColumn(5), JsonAttrib(Name = "Position")]
        public short Position { get; set; }

        [DatabaseColumn(6), JsonAttrib(Name = "PrivateExp")]
        public int PrivateExp { get; set; }

        [DatabaseColumn(7), JsonAttrib(Name = "LastLoginDate")]
        public DateTime LastLoginDate { get; set; }

        [DatabaseColumn(8), JsonAttrib(Name = "AllStatLevel")]
        public short AllStatLevel { get; set; }

        /// <summary>
        /// Both timestamps are plain DateTime values with no time-zone handling in this type.
        /// </summary>
        [DatabaseColumn(9), JsonAttrib(Name = "SpiritGoldSendDate")]
        public DateTime SpiritGoldSendDate { get; set; }
        [DatabaseColumn(10), JsonAttrib(Name = "NextBlackGoldIncomeTime")]
        public DateTime NextBlackGoldIncomeTime { get; set; }

    }
}
