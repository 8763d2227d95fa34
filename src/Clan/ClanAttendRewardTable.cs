/*
 * Loads clan attendance rewards from an XML-backed container into a map keyed by clan level, and
 * answers reward lookups from that map. Each level holds its rows in load order. When asked, Build
 * first checks every item, skill and coach reward ID against its lookup table. If any check fails,
 * Build rejects the whole load before storing a single row. The two GetRewardItems overloads read
 * that map: one picks the rows for the highest attendance threshold reached, and the other groups
 * all of a level's rows by threshold. Release empties both the inherited items and the level map.
 */
using System;
using System.Linq;
using System.Security;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex;
using Evdebex.Rewards;
using Evdebex.Xml;
using Evdebex.Security;
using Evdebex.GameItem;
using Evdebex.Coach;
using Evdebex.Skill;

namespace Evdebex.Clan
{
    public class ClanAttendRewardTable : BaseTable<int, ClanAttendReward, ClanAttendRewardContainer, ClanAttendRewardTable>
    {
        /// <summary>
        /// key: clanLevel / value: Clan_Attend_Rewards
        /// </summary>
        private SortedList<int, List<ClanAttendReward>> _rewardTable = new SortedList<int, List<ClanAttendReward>>();

        protected override bool Build(ref string message, ClanAttendRewardContainer container, bool checkValidity)
        {
            if (checkValidity)
            {
                // Collects one cause line per failing row; if it is still empty after the loop,
                // every checked row passed. Reward types other than item, skill and coach are not
                // checked at all.
                var text = string.Empty;
                foreach (var _item in container.RewardList)
                {
                    if (_item.RewardType == RewardTypes.REWARD_ITEM)
                    {
                        if (GameItemTable.Instance.GetItemData(_item.RewardID) == null)
                        {
                            text += string.Format("  [Cause: (ClanAttendRewardTable) ClanLevel:{0} Reward_Type:{1} RewardId:{2} is not exists GameItemTable!]\n", _item.ClanLevel, _item.RewardType, _item.RewardID);
                        }
                    }
                    else if (_item.RewardType == RewardTypes.REWARD_SKILL)
                    {
                        if (SkillTable.Instance.GetSkillItemData(_item.RewardID) == null)
                        {
                            text += string.Format("  [Cause: (ClanAttendRewardTable) ClanLevel:{0} Reward_Type:{1} RewardId:{2} is not exists SkillTable!]\n", _item.ClanLevel, _item.RewardType, _item.RewardID);
                        }
                    }
                    else if (_item.RewardType == RewardTypes.REWARD_COACH)
                    {
                        if (CoachTable.Instance.GetCoach(_item.RewardID) == null)
                        {
                            text += string.Format("  [Cause: (ClanAttendRewardTable) ClanLevel:{0} Reward_Type:{1} RewardId:{2} is not exists CoachTable!]\n", _item.ClanLevel, _item.RewardType, _item.RewardID);
                        }
                    }
                }
                // The check runs after every row has been examined, so one failed build reports
                // all bad rows together rather than only the first.
                if (!string.IsNullOrEmpty(text))
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += text;
                    return false;
                }
            }

            //Set xml data
            foreach (var data in container.RewardList)
            {
                // A new list is created for every row but kept only when the level is seen for the
                // first time; later rows of that level join the existing list, preserving file
                // order.
                var rewardList = new List<ClanAttendReward>();
                if (!_rewardTable.ContainsKey(data.ClanLevel))
                {
                    rewardList.Add(data);
                    _rewardTable.Add(data.ClanLevel, rewardList);
                }
                else
                {
                    _rewardTable[data.ClanLevel].Add(data);
                }
            }
            // The reported count is the container's row count, not the number of distinct levels.
            message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, container.RewardList.Count);
            return true;
        }

        /// <summary>
        /// Keeps the rows whose Person is at most attendCount, then returns only those at the
        /// largest such Person. For example, with thresholds 5, 10 and 20 and attendCount 12, only
        /// the rows at 10 are returned. With attendCount 3, or with an unknown level, the result is
        /// an empty list rather than null.
        /// </summary>
        public List<RewardItem> GetRewardItems(int clanLevel, int attendCount)
        {
            List<RewardItem> items = new List<RewardItem>();

            List<ClanAttendReward> info = null;
            if (!_rewardTable.TryGetValue(clanLevel, out info)) return items;
            
            //인원 범위에 포함되지 않는 인원데이터 삭제
            info = info.FindAll(obj => obj.Person <= attendCount);
            if (info.Count == 0) return items;

            //가장 고인원에 해당되는 리스트값
            var max = info.Max(obj => obj.Person);

            //기프트 리스트 추가
            for (int i = 0; i < info.Count; i++)
            {
                // Because max is the largest remaining Person, this behaves as an equality test;
                // several rows sharing that threshold are all returned.
                if (info[i].Person >= max)
                {
                    items.Add(new RewardItem(info[i].RewardType, info[i].RewardID, info[i].RewardValue));
                }
            }

            return items;
        }

        /// <summary>
        /// Groups every row of the level by Person in ascending key order, regardless of
        /// attendance. For example, rows at 10, 5 and 10 give {5: one item, 10: two items}. An
        /// unknown level gives an empty list.
        /// </summary>
        public SortedList<int, List<RewardItem>> GetRewardItems(int clanLevel)
        {
            SortedList<int, List<RewardItem>> itemsList = new SortedList<int, List<RewardItem>>();
            List<ClanAttendReward> rewards = null;
            if (!_rewardTable.TryGetValue(clanLevel, out rewards))
                return itemsList;
            for (int i = 0; i < rewards.Count; i++)
            {
                if (!itemsList.ContainsKey(rewards[i].Person))
                {
                    List<RewardItem> items = new List<RewardItem>();
                    items.Add(new RewardItem(rewards[i].RewardType, rewards[i].RewardID, rewards[i].RewardValue));
                    itemsList.Add(rewards[i].Person, items);
                }
                else
                {
                    itemsList[rewards[i].Person].Add(new RewardItem(rewards[i].RewardType, rewards[i].RewardID, rewards[i].RewardValue));
                }
            }

            return itemsList;
        }

        /// <summary>
        /// The null check on the level map is only a guard, since the field is initialised when it
        /// is declared.
        /// </summary>
        public override void Release()
        {
            items.Clear();
            if (_rewardTable != null)
            {
                _rewardTable.Clear();
            }
        }
    }
}
