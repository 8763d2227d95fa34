namespace Evdebex.Clan
{
    using MaldivesUnity.LitJson;
    using Evdebex.Database;

    /// <summary>
    /// 클랜 프로필 정보
    /// </summary>
    [DatabaseResult()]
    public class ClanProfileInfo
    {
        /// <summary>
        /// 클랜 INDEX
        /// </summary>
        [DatabaseColumn(1)]
        [JsonAttrib(Name = "ClanIdx")]
        public long ClanIdx { get; set; }

        /// <summary>
        /// 마스터 유저 INDEX
        /// </summary>
        [DatabaseColumn(2)]
        [JsonAttrib(Name = "MasterMemberIdx")]
        public long MasterMemberIdx { get; set; }

        /// <summary>
        /// 마스터 유저 이름
        /// </summary>
        [DatabaseColumn(3)]
        [JsonAttrib(Name = "MasterMemberName")]
        public string MasterMemberName { get; set; }

        /// <summary>
        /// 마스터 유저 썸네일
        /// </summary>
        [DatabaseColumn(4)]
        [JsonAttrib(Name = "MasterMemberThumbnailUrl")]
        public string MasterMemberThumbnailUrl { get; set; }

        /// <summary>
        /// 마스터 유저 국가코드
        /// </summary>
        [DatabaseColumn(5)]
        [JsonAttrib(Name = "MasterMemberCountry")]
        public string MasterMemberCountry { get; set; }

        /// <summary>
        /// 마스터 유저 스탯 레벨
        /// </summary>
        [DatabaseColumn(6)]
        [JsonAttrib(Name = "MasterMemberAllStatLevel")]
        public short MasterMemberAllStatLevel { get; set; }

        /// <summary>
        /// 클랜 이름
        /// </summary>
        [DatabaseColumn(7)]
        [JsonAttrib(Name = "ClanName")]
        public string ClanName { get; set; }
               
        /// <summary>
        /// 클랜 소개문구
        /// </summary>
        [DatabaseColumn(8)]
        [JsonAttrib(Name = "Introduction")]
        public string Introduction { get; set; }

        /// <summary>
        /// 클랜 공지사항
        /// </summary>
        [DatabaseColumn(9)]
        [JsonAttrib(Name = "Notice")]
        public string Notice { get; set; }

        /// <summary>
        /// 클랜 레벨
        /// </summary>
        [DatabaseColumn(10)]
        [JsonAttrib(Name = "Level")]
        public short Level { get; set; }

        /// <summary>
        /// 클랜 경험치
        /// </summary>
        [DatabaseColumn(11)]
        [JsonAttrib(Name = "AccrueExp")]
        public int AccrueExp { get; set; }

        /// <summary>
        /// 클랜 자산
        /// </summary>
        [DatabaseColumn(12)]
        [JsonAttrib(Name = "ShareCash")]
        public long ShareCash { get; set; }

        /// <summary>
        /// 클랜 심볼마크 ID
        /// </summary>
        [DatabaseColumn(13)]
        [JsonAttrib(Name = "SymbolMarkId")]
        public string SymbolMarkId { get; set; }

        /// <summary>
        /// 클랜원 능력치 총합
        /// </summary>
        [DatabaseColumn(14)]
        [JsonAttrib(Name = "TotalStatLevel")]
        public int TotalStatLevel { get; set; }

        /// <summary>
        /// 클랜원 능력치 평균
        /// </summary>
        [DatabaseColumn(15)]
        [JsonAttrib(Name = "AvgStatLevel")]
        public int AvgStatLevel { get; set; }

        /// <summary>
        /// 클랜원 수
        /// </summary>
        [DatabaseColumn(16)]
        [JsonAttrib(Name = "MemberCount")]
        public short MemberCount { get; set; }

        /// <summary>
        /// 클랜 최고 디비전
        /// </summary>
        [DatabaseColumn(17)]
        [JsonAttrib(Name = "TopDivision")]
        public int TopDivision { get; set; }

        /// <summary>
        /// 클랜 최고 디비전 순위
        /// </summary>
        [DatabaseColumn(18)]
        [JsonAttrib(Name = "TopDivisionRank")]
        public int TopDivisionRank { get; set; }

        /// <summary>
        /// 클랜 전적 - 승
        /// </summary>
        [DatabaseColumn(19)]
        [JsonAttrib(Name = "TotalWinCount")]
        public int TotalWinCount { get; set; }

        /// <summary>
        /// 클랜 전적 - 패
        /// </summary>
        [DatabaseColumn(20)]
        [JsonAttrib(Name = "TotalLoseCount")]
        public int TotalLoseCount { get; set; }

        /// <summary>
        /// 클랜 전적 - 무
        /// </summary>
        [DatabaseColumn(21)]
        [JsonAttrib(Name = "TotalDrawCount")]
        public int TotalDrawCount { get; set; }

        /// <summary>
        /// 클랜 최고 연승
        /// </summary>
        [DatabaseColumn(22)]
        [JsonAttrib(Name = "TopWinningStreak")]
        public short TopWinningStreak { get; set; }

        /// <summary>
        /// 클랜 연승
        /// </summary>
        [DatabaseColumn(23)]
        [JsonAttrib(Name = "WinningStreak")]
        public short WinningStreak { get; set; }

        /// <summary>
        /// 클랜 최고 연패
        /// </summary>
        [DatabaseColumn(24)]
        [JsonAttrib(Name = "TopLosingStreak")]
        public short TopLosingStreak { get; set; }

        /// <summary>
        /// 클랜 연패
        /// </summary>
        [DatabaseColumn(25)]
        [JsonAttrib(Name = "LosingStreak")]
        public short LosingStreak { get; set; }

        /// <summary>
        /// 연속승리 횟수
        /// </summary>
        [DatabaseColumn(26)]
        [JsonAttrib(Name = "ChainBonusCount")]
        public int ChainBonusCount { get; set; }

        /// <summary>
        /// 퍼펙트승리 횟수
        /// </summary>
        [DatabaseColumn(27)]
        [JsonAttrib(Name = "PerfectClearCount")]
        public int PerfectClearCount { get; set; }

        /// <summary>
        /// 최대 저축 쉐어캐쉬
        /// </summary>
        [DatabaseColumn(28)]
        [JsonAttrib(Name = "TopAccrueShareCash")]
        public int TopAccrueShareCash { get; set; }

        /// <summary>
        /// 클랜 공격 성공횟수
        /// </summary>
        [DatabaseColumn(29)]
        [JsonAttrib(Name = "AttackSuccessCount")]
        public int AttackSuccessCount { get; set; }

        /// <summary>
        /// 클랜 방어 성공횟수
        /// </summary>
        [DatabaseColumn(30)]
        [JsonAttrib(Name = "DefenceSuccessCount")]
        public int DefenceSuccessCount { get; set; }

        /// <summary>
        /// 클랜 디비전
        /// </summary>
        [DatabaseColumn(31)]
        [JsonAttrib(Name = "Division")]
        public int Division { get; set; }

        /// <summary>
        /// 클랜 마스터 소개문구
        /// </summary>
        [DatabaseColumn(32)]
        [JsonAttrib(Name = "MasterIntroduction")]
        public string MasterIntroduction { get; set; }

        /// <summary>
        /// 클랜 디비전순위
        /// </summary>
        [JsonAttrib(Name = "DivisionRank")]
        public int DivisionRank { get; set; }
    }
}
