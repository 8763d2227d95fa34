namespace Evdebex.Clan
{
    using MaldivesUnity.LitJson;
    using Evdebex.Database;
    using Evdebex.Rewards;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Xml;

    /// <summary>
    /// 클랜 출석 보상 정보
    /// </summary>
    public class ClanAttendReward
    {
        /// <summary>
        /// 클랜레벨
        /// </summary>
        [XmlAttribute("ClanLevel")]
        public int ClanLevel { get; set; }
        /// <summary>
        /// 인원수
        /// </summary>
        [XmlAttribute("Person")]
        public int Person { get; set; }

        /// <summary>
        /// 보상타입
        /// </summary>
        [XmlAttribute("RewardType")]
        public string RewardType { get; set; }

        /// <summary>
        /// Reward ID
        /// </summary>
        [XmlAttribute("RewardID")]
        public int RewardID { get; set; }

        /// <summary>
        /// 보상갯수 
        /// </summary>
        [XmlAttribute("RewardValue")]
        public int RewardValue { get; set; }

        /// <summary>
        /// 보상 아이템으로 변환한다.
        /// </summary>
        public RewardItem ToRewardItem()
        {
            // Carries the three reward fields over unchanged; ClanLevel and Person are not part of
            // the reward item.
            return new RewardItem(RewardType, RewardID, RewardValue);
        }
    }

    /// <summary>
    /// 클랜 출석 보상 테이블
    /// </summary>
    [XmlOption(Xml.UsingFlags.Client | Xml.UsingFlags.Server)]
    [XmlRoot("ClanAttendRewardTable")]
    public class ClanAttendRewardContainer
    {
        /// <summary>
        /// 보상리스트
        /// </summary>
        [XmlArray("AttendRewardList")]
        [XmlArrayItem("Data", typeof(ClanAttendReward))]
        public List<ClanAttendReward> RewardList;
    }
}
