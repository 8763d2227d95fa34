namespace Evdebex.Clan
{
    using Database;
    using MaldivesUnity.LitJson;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 클랜 매칭대기정보 갱신을 위한 클래스
    /// </summary>
    public class ClanMatchingStateInfo
    {
        /// <summary>
        /// 클랜 IDX
        /// </summary>
        [JsonAttrib(Name = "CLAN_IDX")]
        public long ClanIdx { get; set; }

        /// <summary>
        /// 매칭 모드
        /// </summary>
        [JsonAttrib(Name = "MODE")]
        public byte Mode { get; set; }

        /// <summary>
        /// 매칭 상태
        /// </summary>
        [JsonAttrib(Name = "MATCHING_STATE")]
        public MatchingState MatchingState { get; set; }
    }


    /// <summary>
    /// 클랜 대전 매칭정보 테이블
    /// </summary>
    [DatabaseResult()]
    [Serializable]
    public class ClanMatchingInfo : IComparer<ClanMatchingInfo>, System.IComparable
    {
        /// <summary>
        /// 매칭 INDEX
        /// </summary>
        [DatabaseColumn(1)]
        [JsonAttrib(Name = "MATCHING_IDX")]
        public long MatchingIdx { get; set; }

        /// <summary>
        /// 클랜 INDEX
        /// </summary>
        [DatabaseColumn(2)]
        [JsonAttrib(Name = "CLAN_IDX")]
        public long ClanIdx { get; set; }

        /// <summary>
        /// 매칭 모드
        /// </summary>
        [DatabaseColumn(3)]
        [JsonAttrib(Name = "MODE")]
        public byte Mode { get; set; }

        /// <summary>
        /// 평균 스탯레벨
        /// </summary>
        [DatabaseColumn(4)]
        [JsonAttrib(Name = "AVG_STAT_LEVEL")]
        public int AvgStatLevel { get; set; }

        /// <summary>
        /// 클랜 디비전
        /// </summary>
        [DatabaseColumn(5)]
        [JsonAttrib(Name = "DIVISION")]
        public int Division { get; set; }

        /// <summary>
        /// 클랜 디비전 순위
        /// </summary>
        [DatabaseColumn(6)]
        [JsonAttrib(Name = "DIVISION_RANK")]
        public int DivisionRank { get; set; }

        /// <summary>
        /// 매칭 상태
        /// </summary>
        [DatabaseColumn(7)]
        [JsonAttrib(Name = "MATCHING_STATE")]
        public MatchingState MatchingState { get; set; }

        /// <summary>
        /// 매칭 등록일자
        /// </summary>
        [DatabaseColumn(8)]
        [JsonAttrib(Name = "REGIST_DATE")]
        public DateTime RegistDate { get; set; }

        /// <summary>
        /// 검색 범위
        /// </summary>
        [JsonAttrib(Name = "SEARCH_RANGE")]
        public int SearchRange { get; set; }

        /// <summary>
        /// Parameterless constructor used when the object is filled from a database row or JSON.
        /// </summary>
        public ClanMatchingInfo()
        { }

        /// <summary>
        /// 매칭 등록 정보를 생성한다. 등록일자는 현재 시각(UTC)으로 설정된다.
        /// </summary>
        public ClanMatchingInfo(byte mode, long clan_idx, int avg_stat_level, MatchingState state, int division, int division_rank)
        {
            this.Mode = mode;
            this.ClanIdx = clan_idx;
            this.AvgStatLevel = avg_stat_level;
            // The registration time is UTC because ElapsedTime subtracts it from DateTime.UtcNow;
            // a local time here would skew the wait by the UTC offset.
            this.RegistDate = DateTime.UtcNow;
            this.MatchingState = state;
            this.Division = division;
            this.DivisionRank = division_rank;
        }

        /// <summary>
        /// 매칭 정보를 초기화한다.
        /// </summary>
        public void Clear()
        {
            // MatchingState, Division and DivisionRank are not reset; only ClanIdx decides whether
            // the entry counts as empty.
            this.ClanIdx = 0;
            this.Mode = 0;
            this.AvgStatLevel = 0;
            this.SearchRange = 0;
            this.RegistDate = DateTime.MinValue;
        }

        /// <summary>
        /// 비어있는 매칭 정보인지 여부
        /// </summary>
        public bool IsEmpty
        {
            // A ClanIdx of 0 marks an unused slot, so a real clan must never have index 0.
            get { return this.ClanIdx == 0; }
        }

        /// <summary>
        /// 대기시간
        /// </summary>
        public TimeSpan ElapsedTime
        {
            get
            {
                // After Clear, RegistDate is DateTime.MinValue, so the elapsed time becomes very
                // large rather than zero.
                return DateTime.UtcNow - this.RegistDate;
            }
        }

        /// <summary>
        /// 비교값, 평균 스탯 레벨을 기준으로 ASC 정렬
        /// </summary>
        public int Compare(ClanMatchingInfo x, ClanMatchingInfo y)
        {
            // Lower average stat level sorts first. Example: levels 30 and 45 give -15, so the
            // level-30 clan comes first. Subtraction can overflow only if the levels are near the
            // int limits.
            int result = x.AvgStatLevel - y.AvgStatLevel;
            if (0 == result)
            {
                // Equal levels fall back to ClanIdx, so the order of clans with the same level is
                // fixed.
                return (x.ClanIdx.CompareTo(y.ClanIdx));
            }

            return result;
        }

        /// <summary>
        /// 비교값, 평균 스탯 레벨을 기준으로 ASC 정렬
        /// </summary>
        public int CompareTo(object obj)
        {
            // This follows the same order as Compare so that both sorting paths agree.
            if (obj is ClanMatchingInfo)
            {
                ClanMatchingInfo that = obj as ClanMatchingInfo;
                int result = this.AvgStatLevel - that.AvgStatLevel;
                if (0 == result)
                {
                    return (this.ClanIdx.CompareTo(that.ClanIdx));
                }

                return result;
            }

            // Any other object type, null included, throws instead of being ordered.
            throw new ArgumentException("Object is not a Temperature");
        }
    }


    /// <summary>
    /// 클랜 전용 매칭유저 프로파일
    /// </summary>
    public class ClanMatchUserProfile : Evdebex.MatchBot.MatchUserProfile
    {
        /// <summary>
        /// 유저 경험치
        /// </summary>
        [JsonAttrib(Name = "UserExp")]
        public long UserExp { get; set; }

        /// <summary>
        /// 클랜 심볼마크 ID
        /// </summary>
        [JsonAttrib(Name = "SymbolMarkId")]
        public string SymbolMarkId { get; set; }
    }
}
