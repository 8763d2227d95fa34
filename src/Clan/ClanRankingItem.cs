/*
 * Holds one clan ranking entry: score, division, the clan's summary fields and win, loss and draw
 * totals. It is mapped by DatabaseColumn ordinals 1 to 13 under matching JSON names.
 */
using System;
using Evdebex;
using Evdebex.Database;
using MaldivesUnity.LitJson;

namespace Evdebex.Clan
{
    [DatabaseResult]
    public class ClanRankingItem
    {
        [DatabaseColumn(1), JsonAttrib(Name = "ClanIdx")]
        public long ClanIdx { get; set; }

        /// <summary>
        /// Score is a long here, while ClanWarBattleLogInfo stores a per-fight Score as an int.
        /// </summary>
        [DatabaseColumn(2), JsonAttrib(Name = "Score")]
        public long Score { get; set; }

        [DatabaseColumn(3), JsonAttrib(Name = "Division")]
        public int Division { get; set; }

        [DatabaseColumn(4), JsonAttrib(Name = "MasterMemberIdx")]
        public long MasterMemberIdx { get; set; }

        [DatabaseColumn(5), JsonAttrib(Name = "Name")]
        public string Name { get; set; }

        [DatabaseColumn(6), JsonAttrib(Name = "SymbolMarkId")]
        public string SymbolMarkId { get; set; }

        [DatabaseColumn(7), JsonAttrib(Name = "Introduction")]
        public string Introduction { get; set; }

        [DatabaseColumn(8), JsonAttrib(Name = "Level")]
        public short Level { get; set; }

        [DatabaseColumn(9), JsonAttrib(Name = "MemberCount")]
        public short MemberCount { get; set; }

        [DatabaseColumn(10), JsonAttrib(Name = "SubmitDate")]
        public DateTime SubmitDate { get; set; }

        /// <summary>
        /// The three result counters are independent ints; this type never sums or checks them
        /// against each other.
        /// </summary>
        [DatabaseColumn(11), JsonAttrib(Name = "WinCount")]
        public int WinCount { get; set; }

        [DatabaseColumn(12), JsonAttrib(Name = "LoseCount")]
        public int LoseCount { get; set; }

        [DatabaseColumn(13), JsonAttrib(Name = "DrawCount")]
        public int DrawCount { get; set; }
    }
}
