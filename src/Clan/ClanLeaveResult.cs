namespace Evdebex.Clan
{
    using MaldivesUnity.LitJson;
    using Evdebex.Database;
    using System;

    /// <summary>
    /// 클랜 탈퇴시 필요한 결과값
    /// </summary>
    [DatabaseResult()]
    public class ClanLeaveResult
    {
        /// <summary>
        /// 클랜 INDEX
        /// </summary>
        [DatabaseColumn(1)]
        [JsonAttrib(Name = "ClanIdx")]
        public long ClanIdx { get; set; }

        /// <summary>
        /// 탈퇴 멤버 INDEX
        /// </summary>
        [DatabaseColumn(2)]
        [JsonAttrib(Name = "LeaveClanIdx")]
        public long LeaveClanIdx { get; set; }

        /// <summary>
        /// 클랜 삭제 여부
        /// </summary>
        [DatabaseColumn(3)]
        [JsonAttrib(Name = "DeleteClan")]
        public bool DeleteClan { get; set; }

        /// <summary>
        /// 클랜 탈퇴한 시점
        /// </summary>
        [DatabaseColumn(4)]
        [JsonAttrib(Name = "LeaveClanDate")]
        public DateTime LeaveClanDate { get; set; }
    }
}
