using Evdebex;
using Evdebex.Database;
using MaldivesUnity.LitJson;

namespace Evdebex.Clan
{
    /// <summary>
    /// 클랜 랭킹 데이터
    /// </summary>
    [DatabaseResult]
    public class ClanTopRankingItem
    {
        /// <summary>
        /// 클랜 인덱스
        /// </summary>
        [DatabaseColumn(1), JsonAttrib(Name = "ClanIdx")]
        public long ClanIdx { get; set; }
        /// <summary>
        /// 클랜 사단
        /// </summary>
        [DatabaseColumn(2), JsonAttrib(Name = "Division")]
        public int Division { get; set; }
        /// <summary>
        /// 클랜 점수
        /// </summary>
        [DatabaseColumn(3), JsonAttrib(Name = "Score")]
        public long Score { get; set; }
        /// <summary>
        /// 오늘 클랜 순위
        /// </summary>
        [DatabaseColumn(4), JsonAttrib(Name = "TodayRank")]
        public int TodayRank { get; set; }
        /// <summary>
        /// 어제 클랜 순위
        /// </summary>
        [DatabaseColumn(5), JsonAttrib(Name = "YesterdayRank")]
        public int YesterdayRank { get; set; }
        /// <summary>
        /// 총 클랜 수
        /// </summary>
        [DatabaseColumn(6), JsonAttrib(Name = "TotalClanCount")]
        public int TotalClanCount { get; set; }
        /// <summary>
        /// 클랜원 멤버 인덱스
        /// </summary>
        [DatabaseColumn(7), JsonAttrib(Name = "MasterMemberIdx")]
        public long MasterMemberIdx { get; set; }
        /// <summary>
        /// 클랜 이름
        /// </summary>
        [DatabaseColumn(8), JsonAttrib(Name = "Name")]
        public string Name { get; set; }
        /// <summary>
        /// 클랜 심볼 마크 아이디
        /// </summary>
        [DatabaseColumn(9), JsonAttrib(Name = "SymbolMarkId")]
        public string SymbolMarkId { get; set; }
        /// <summary>
        /// 클랜 소개
        /// </summary>
        [DatabaseColumn(10), JsonAttrib(Name = "Introduction")]
        public string Introduction { get; set; }
        /// <summary>
        /// 클랜 레벨
        /// </summary>
        [DatabaseColumn(11), JsonAttrib(Name = "Level")]
        public short Level { get; set; }

        /// <summary>
        /// 클랜 인원 수
        /// </summary>
        [DatabaseColumn(12), JsonAttrib(Name = "MemberCount")]
        public short MemberCount {get; set;}
    }
}
