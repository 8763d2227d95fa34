namespace Evdebex.Clan
{
    using MaldivesUnity.LitJson;
    using Evdebex.Database;

    /// <summary>
    /// 클랜 조회시 필요한 결과값
    /// </summary>
    [DatabaseResult()]
    public class ClanDivisionInfo
    {
        /// <summary>
        /// 주 INDEX
        /// </summary>
        [DatabaseColumn(1)]
        [JsonAttrib(Name = "WeekIdx")]
        public short WeekIdx { get; set; }

        /// <summary>
        /// 클랜 디비전
        /// </summary>
        [DatabaseColumn(2)]
        [JsonAttrib(Name = "Division")]
        public int Division { get; set; }

        /// <summary>
        /// 클랜 디비전 인덱스
        /// </summary>
        [DatabaseColumn(3)]
        [JsonAttrib(Name = "DivisionIdx")]
        public short DivisionIdx { get; set; }

        /// <summary>
        /// 주간 점수
        /// </summary>
        [DatabaseColumn(4)]
        [JsonAttrib(Name = "Score")]
        public long Score { get; set; }
    }
}
