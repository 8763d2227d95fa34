namespace Evdebex.Clan
{
    using MaldivesUnity.LitJson;
    using Evdebex.Database;

    /// <summary>
    /// 클랜 경험치 변경정보
    /// </summary>
    [DatabaseResult()]
    public class ClanExpChangeInfo
    {
        /// <summary>
        /// 레벨업 여부
        /// </summary>
        [DatabaseColumn(1)]
        [JsonAttrib(Name = "IsLevelUp")]
        public bool IsLevelUp { get; set; }

        /// <summary>
        /// 갱신된 레벨
        /// </summary>
        [DatabaseColumn(2)]
        [JsonAttrib(Name = "NewLevel")]
        public short NewLevel { get; set; }

        /// <summary>
        /// 획득된 클랜 경험치
        /// </summary>
        [DatabaseColumn(3)]
        [JsonAttrib(Name = "AcquireExp")]
        public int AcquireExp { get; set; }

        /// <summary>
        /// 변경된 클랜 경험치
        /// </summary>
        [DatabaseColumn(4)]
        [JsonAttrib(Name = "NewClanAccrueExp")]
        public int NewClanAccrueExp { get; set; }

        /// <summary>
        /// 변경된 개인 기여 경험치
        /// </summary>
        [DatabaseColumn(5)]
        [JsonAttrib(Name = "NewMemberPrivateExp")]
        public int NewMemberPrivateExp { get; set; }
    }
}
