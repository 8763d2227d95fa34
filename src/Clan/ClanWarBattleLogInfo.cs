/*
 * Holds one clan war fight log: the attacker's clan and member, the target's clan and member, a
 * win flag and a score. It is mapped by DatabaseColumn ordinals 1 to 8 under matching JSON names.
 */
using Evdebex;
using Evdebex.Database;
using MaldivesUnity.LitJson;

namespace Evdebex.Clan
{
    /// <summary>
    /// 클랜전 로그
    /// </summary>
    [DatabaseResult]
    public class ClanWarBattleLogInfo
    {
        /// <summary>
        /// Ordinals 1 to 3 describe the attacker and 4 to 6 the target, in the order clan name,
        /// member index, member name.
        /// </summary>
        [DatabaseColumn(1), JsonAttrib(Name = "AttackerClanName")]
        public string AttackerClanName { get; set; }

        [DatabaseColumn(2), JsonAttrib(Name = "AttackerMemberIdx")]
        public long AttackerMemberIdx { get; set; }

        [DatabaseColumn(3), JsonAttrib(Name = "AttackerMemberName")]
        public string AttackerMemberName { get; set; }

        [DatabaseColumn(4), JsonAttrib(Name = "TargetClanName")]
        public string TargetClanName { get; set; }

        [DatabaseColumn(5), JsonAttrib(Name = "TargetMemberIdx")]
        public long TargetMemberIdx { get; set; }

        [DatabaseColumn(6), JsonAttrib(Name = "TargetMemberName")]
        public string TargetMemberName { get; set; }

        /// <summary>
        /// IsWin and Score are single values for the whole fight, not one per side.
        /// </summary>
        [DatabaseColumn(7), JsonAttrib(Name = "IsWin")]
        public bool IsWin { get; set; }

        [DatabaseColumn(8), JsonAttrib(Name = "Score")]
        public int Score { get; set; }
    }
}
