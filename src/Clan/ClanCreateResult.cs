namespace Evdebex.Clan
{
    using MaldivesUnity.LitJson;
    using Evdebex.Database;

    /// <summary>
    /// 클랜 생성시 필요한 결과값
    /// </summary>
    [DatabaseResult()]
    public class ClanCreateResult
    {
        /// <summary>
        /// 클랜 INDEX
        /// </summary>
        [DatabaseColumn(1)]
        [JsonAttrib(Name = "ClanIdx")]
        public long ClanIdx { get; set; }

        /// <summary>
        /// 소모된 골드
        /// </summary>
        [DatabaseColumn(2)]
        [JsonAttrib(Name = "ConsumeGold")]
        public int ConsumeGold { get; set; }

        /// <summary>
        /// 소모 이후 갯수
        /// </summary>
        [DatabaseColumn(3)]
        [JsonAttrib(Name = "ResultGold")]
        public long ResultGold { get; set; }
    }
}
