namespace Evdebex.Clan
{
    using MaldivesUnity.LitJson;
    using Evdebex.Database;

    /// <summary>
    /// 클랜 레벨에 대한 테이블
    /// </summary>
    [DatabaseResult()]
    public class ClanLevelExpInfo
    {
        /// <summary>
        /// 레벨
        /// </summary>
        [DatabaseColumn(1)]
        [JsonAttrib(Name = "Level")]
        public short Level { get; set; }

        /// <summary>
        /// 요구 경험치
        /// </summary>
        [DatabaseColumn(2)]
        [JsonAttrib(Name = "Exp")]
        public int Exp { get; set; }

        /// <summary>
        /// 최대 클랜원수
        /// </summary>
        [DatabaseColumn(3)]
        [JsonAttrib(Name = "MaxMemberCount")]
        public short MaxMemberCount { get; set; }
    }
}
