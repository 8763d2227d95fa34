using System;
using Evdebex;
using Evdebex.Database;
using MaldivesUnity.LitJson;

namespace Evdebex.Clan
{
    /// <summary>
    /// 클랜전 경기 정보
    /// </summary>
    [DatabaseResult]
    public class ClanWarBattleInfo
    {
        /// <summary>
        /// 매치 인덱스
        /// </summary>
        [DatabaseColumn(1), JsonAttrib(Name = "MatchIdx")]
        public long MatchIdx { get; set; }

        /// <summary>
        /// 대상 클랜 인원 인덱스
        /// </summary>
        [DatabaseColumn(2), JsonAttrib(Name = "TargetMemeberIdx")]
        public long TargetMemeberIdx { get; set; }

        /// <summary>
        /// 대상 클랜 인원 이름
        /// </summary>
        [DatabaseColumn(3), JsonAttrib(Name = "MemberName")]
        public string MemberName { get; set; }

        /// <summary>
        /// 대상 클랜 인원 썸네일 프로필 이미지 URL
        /// </summary>
        [DatabaseColumn(4), JsonAttrib(Name = "ThumbnailUrl")]
        public string ThumbnailUrl { get; set; }

        /// <summary>
        /// 대상 클랜 인원 국가
        /// </summary>
        [DatabaseColumn(5), JsonAttrib(Name = "Country")]
        public string Country { get; set; }

        /// <summary>
        /// 대상 클랜 인원 클랜 심볼 마크 아이디
        /// </summary>
        [DatabaseColumn(6), JsonAttrib(Name = "SymbolMarkId")]
        public string SymbolMarkId { get; set; }

        /// <summary>
        /// 대상 클랜 인원 승리 여부
        /// </summary>
        [DatabaseColumn(7), JsonAttrib(Name = "IsWin")]
        public bool IsWin { get; set; }

        /// <summary>
        /// 대상 클랜 인원 플레이 시간
        /// </summary>
        [DatabaseColumn(8), JsonAttrib(Name = "PlayTime")]
        public short PlayTime { get; set; }

        /// <summary>
        /// 대상 클랜 인원 스코어
        /// </summary>
        [DatabaseColumn(9), JsonAttrib(Name = "Score")]
        public int Score { get; set; }

        /// <summary>
        /// 대상 클랜 인원 전투 시작 일시
        /// </summary>
        [DatabaseColumn(10), JsonAttrib(Name = "LogDate")]
        public DateTime LogDate { get; set; }

        /// <summary>
        /// 클랜전 리포트 여부
        /// </summary>
        [DatabaseColumn(11), JsonAttrib(Name = "IsReported")]
        public bool IsReported { get; set; }
    }
}
