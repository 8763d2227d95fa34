/*
 * Holds one clan's record. Each property is filled from a database result column by its
 * DatabaseColumn ordinal and written to JSON under the name given in JsonAttrib, and every JSON
 * name here matches its property name. The ordinals run from 1 to 16 with no gaps or repeats.
 */
using Evdebex;
using Evdebex.Database;
using Evdebex.Security;
using MaldivesUnity.LitJson;

namespace Evdebex.Clan
{
    [DatabaseResult]
    public class ClanInfo
    {
        /// <summary>
        /// Ordinals are positional, so inserting a property in the middle means renumbering every
        /// one after it.
        /// </summary>
        [DatabaseColumn(1), JsonAttrib(Name = "ClanIdx")]
        public long ClanIdx { get; set; }

        [DatabaseColumn(2), JsonAttrib(Name = "MasterMemberIdx")]
        public long MasterMemberIdx { get; set; }

        [DatabaseColumn(3), JsonAttrib(Name = "Name")]
        public string Name { get; set; }

        [DatabaseColumn(4), JsonAttrib(Name = "Introduction")]
        public string Introduction { get; set; }

        [DatabaseColumn(5), JsonAttrib(Name = "Notice")]
        public string Notice { get; set; }

        /// <summary>
        /// Level is a short here, while ClanAttendRewardTable takes clan levels as int; a short
        /// widens to int implicitly when passed there.
        /// </summary>
        [DatabaseColumn(6), JsonAttrib(Name = "Level")]
        public short Level { get; set; }

        [DatabaseColumn(7), JsonAttrib(Name = "AccrueExp")]
        public int AccrueExp { get; set; }

        /// <summary>
        /// ShareCash is a long, while AccrueExp is only an int.
        /// </summary>
        [DatabaseColumn(8), JsonAttrib(Name = "ShareCash")]
        public long ShareCash { get; set; }

        [DatabaseColumn(9), JsonAttrib(Name = "SymbolMarkId")]
        public string SymbolMarkId { get; set; }

        [DatabaseColumn(10), JsonAttrib(Name = "TotalStatLevel")]
        public int TotalStatLevel { get; set; }

        [DatabaseColumn(11), JsonAttrib(Name = "AvgStatLevel")]
        public int AvgStatLevel { get; set; }

        [DatabaseColumn(12), JsonAttrib(Name = "MemberCount")]
        public short MemberCount { get; set; }

        [DatabaseColumn(13), JsonAttrib(Name = "AutoJoin")]
        public bool AutoJoin { get; set; }

        [DatabaseColumn(14), JsonAttrib(Name = "ShowClanRecommend")]
        public bool ShowClanRecommend { get; set; }

        [DatabaseColumn(15), JsonAttrib(Name = "ShowClanSearch")]
        public bool ShowClanSearch { get; set; }
        /// <summary>
        /// WarIdx takes the last ordinal, 16, so a new column would take 17.
        /// </summary>
        [DatabaseColumn(16), JsonAttrib(Name = "WarIdx")]
        public long WarIdx { get; set; }

    }
}
