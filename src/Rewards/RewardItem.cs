using Evdebex.Database;

using MaldivesUnity.LitJson;

namespace Evdebex.Rewards
{
    /// <summary>
    /// One reward: its type (a RewardTypes value), the id in that type's table, and the amount.
    /// </summary>
    [DatabaseResult]
    public class RewardItem
    {
        [DatabaseColumn(1)]
        [JsonAttrib(Name = "RewardType")]
        public string RewardType { get; set; }

        [DatabaseColumn(2)]
        [JsonAttrib(Name = "RewardID")]
        public int RewardID { get; set; }

        [DatabaseColumn(3)]
        [JsonAttrib(Name = "RewardValue")]
        public int RewardValue { get; set; }

        public RewardItem()
        {
        }

        public RewardItem(string rewardType, int rewardId, int rewardValue)
        {
            RewardType = rewardType;
            RewardID = rewardId;
            RewardValue = rewardValue;
        }
    }

    /// <summary>
    /// The reward types that name the table their id belongs to.
    /// </summary>
    public static class RewardTypes
    {
        public const string REWARD_ITEM = "ITEM";
        public const string REWARD_SKILL = "SKILL";
        public const string REWARD_COACH = "COACH";
    }
}
