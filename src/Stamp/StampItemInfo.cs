/*
 * Describes stamp cards read from the database and sent as JSON: StampItemInfo holds one card's
 * ID, user type, title, total stamp count, attended count and attend date, and carries its rewards
 * as StampRewardItemInfo entries, each a RewardItem tagged with the stamp index it pays out on.
 */
using System;
using System.Collections.Generic;

using Evdebex.Database;
using Evdebex.GameAuth;
using Evdebex.Rewards;

using MaldivesUnity.LitJson;

namespace Evdebex.Stamp
{
    [DatabaseResult]
    public class StampRewardItemInfo : RewardItem
    {
        [DatabaseColumn(10)]
        [JsonAttrib(Name = "StampIndex")]
        public byte StampIndex { get; set; }

    }

    [DatabaseResult]
    public class StampItemInfo
    {
        [DatabaseColumn(1)]
        [JsonAttrib(Name = "StampID")]
        public short StampID { get; set; }

        [DatabaseColumn(5)]
        [JsonAttrib(Name = "StampType")]
        public UserType StampType { get; set; }

        [DatabaseColumn(10)]
        [JsonAttrib(Name = "StampTitle")]
        public string StampTitle { get; set; }

        [DatabaseColumn(15)]
        [JsonAttrib(Name = "StampTotalCount")]
        public byte StampTotalCount { get; set; }

        [DatabaseColumn(20)]
        [JsonAttrib(Name = "AttendCount")]
        public byte AttendCount { get; set; }

        /// <summary>
        /// JSON output uses the name LastAttendDate, not the property name NextAttendDate.
        /// </summary>
        [DatabaseColumn(25)]
        [JsonAttrib(Name = "LastAttendDate")]
        public DateTime NextAttendDate { get; set; }

        [JsonAttrib(Name = "RewardInfo")]
        public List<StampRewardItemInfo> RewardInfo { get; set; }
    }
}
