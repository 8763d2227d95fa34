using System;
using Evdebex;
using Evdebex.Database;
using Evdebex.Security;
using MaldivesUnity.LitJson;

namespace Evdebex.Clan
{
    /// <summary>
    /// 클랜 출석 정보
    /// </summary>
    [DatabaseResult]
    public class ClanStampInfo
    {
        /// <summary>
        /// Attendance record for one clan and day.
        /// </summary>
        [DatabaseColumn(1), JsonAttrib(Name = "ClanIdx")]
        public long ClanIdx { get; set; }

        /// <summary>
        /// 출석 일자
        /// </summary>
        [DatabaseColumn(2), JsonAttrib(Name = "AttendDate")]
        public DateTime AttendDate { get; set; }

        /// <summary>
        /// Date after which the attendance reward can no longer be claimed.
        /// </summary>
        [DatabaseColumn(3), JsonAttrib(Name = "RewardExpireDate")]
        public DateTime RewardExpireDate { get; set; }

        /// <summary>
        /// 보상 수령 여부
        /// </summary>
        [DatabaseColumn(4), JsonAttrib(Name = "IsRecvReward")]
        public bool IsRecvReward { get; set; }

        /// <summary>
        /// 출석 인원 수
        /// </summary>
        [DatabaseColumn(5), JsonAttrib(Name = "AttendMemberCount")]
        public short AttendMemberCount { get; set; }

        /// <summary>
        /// 클랜 레벨
        /// </summary>
        [DatabaseColumn(6), JsonAttrib(Name = "ClanLevel")]
        public short ClanLevel { get; set; }
    }
}
