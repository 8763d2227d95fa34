using System;

namespace Evdebex.Clan
{
    /// <summary>
    /// 클랜전 정보
    /// </summary>
    public class ClanWarInfoData
    {
        /// <summary>
        /// 클랜전 모드
        /// </summary>
        public byte WarMode { get; set; }

        /// <summary>
        /// 클랜전 상대 클랜 인덱스 (상대 클랜)
        /// </summary>
        public long ClanIdx1 { get; set; }

        /// <summary>
        /// 클랜전 상대 클랜 클랜 사단 (상대 클랜)
        /// </summary>
        public int ClanDivision1 { get; set; }

        /// <summary>
        /// 클랜전 상대 클랜 클랜 사단 랭크 (상대 클랜)
        /// </summary>
        public int ClanDivisionRank1 { get; set; }

        /// <summary>
        /// 클랜전 상대 클랜 인덱스 (자신 클랜)
        /// </summary>
        public long ClanIdx2 { get; set; }

        /// <summary>
        /// 클랜전 상대 클랜 클랜 사단 (자신 클랜)
        /// </summary>
        public int ClanDivision2 { get; set; }

        /// <summary>
        /// 클랜전 상대 클랜 클랜 사단 랭크 (자신 클랜)
        /// </summary>
        public int ClanDivisionRank2 { get; set; }

        /// <summary>
        /// 클랜전 매칭 일자
        /// </summary>
        public DateTime MatchingDate { get; set; }

        /// <summary>
        /// 클랜전 시작 일자
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// 클랜전 종료 일자
        /// </summary>
        public DateTime EndDate { get; set; }
    }
}
