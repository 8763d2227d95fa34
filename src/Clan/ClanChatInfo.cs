namespace Evdebex.Clan
{
    using MaldivesUnity.LitJson;
    using System;

    /// <summary>
    /// 클랜 채팅메시지 정보
    /// </summary>
    public class ClanChatInfo
    {
        /// <summary>
        ///메시지 작성자의 클랜 계급
        /// </summary>
        [JsonAttrib(Name = "Grade")]
        public ClanMemberGrade Grade;

        /// <summary>
        /// 메시지 작성자의 ID
        /// </summary>
        [JsonAttrib(Name = "Id")]
        public string Id;

        /// <summary>
        /// 메시지 내용
        /// </summary>
        [JsonAttrib(Name = "Message")]
        public string Message;

        /// <summary>
        /// 메시지 전송 일시
        /// </summary>
        [JsonAttrib(Name = "dateTime")]
        public DateTime SubmitDateTime;
    }
}
