/*
 * Loads bot opponents from XML, checks them against the glove preset, costume set preset, skill,
 * VIP and game item tables, and serves them to matchmaking. Build puts visible bots into items and
 * the static SearchBotList, sorts that list by trophy, gives each bot a fixed main gear slot and a
 * VipInfo, and validates the default costume sets into CostumeItems. Those other tables must
 * already be built, because any missing reference fails the build. The pickers select bots by stat
 * range, stat threshold, index or trophy, and the profile methods copy bot fields into
 * MatchUserProfile or UserProfileData. The static randoms list is shared scratch space, and
 * Release empties every shared list before a rebuild.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.Linq;

using Evdebex.Xml;
using Evdebex.Common;
using Evdebex.Constants;
using Evdebex.Skill;
using Evdebex.CostumeSet;
using Evdebex.Stat;
using Evdebex.GameItem;
using Evdebex.UserData;
using Evdebex.Clan;
using Evdebex.DivisionLeague;
using Evdebex.Vip;
using Evdebex.GearPreset;
using Evdebex.SuperRich;

namespace Evdebex.MatchBot
{
    public class MatchBotTable : BaseTable<int, MatchBotData, MatchBotContainer, MatchBotTable>
    {
        private object profiledata;

        /// <summary>
        /// Default costume sets that passed validation in Build. Build appends to this list, so it
        /// only reflects one load after Release.
        /// </summary>
        static List<MatchBotCostumeSetData> _costumeItems = new List<MatchBotCostumeSetData>();
        public static List<MatchBotCostumeSetData> CostumeItems { get { return _costumeItems; } }

        /// <summary>
        /// 매칭용으로 사용하는 봇 List.
        /// </summary>
        private static List<MatchBotData> randoms = new List<MatchBotData>();

        /// <summary>
        /// Visible bots as (trophy, Botidx) pairs. It is sorted ascending by trophy at the end of
        /// Build, which is the order FindPivot's binary search requires.
        /// </summary>
        private static List<SearchDivisionPlayer> _SearchBotList = new List<SearchDivisionPlayer>();
        public static List<SearchDivisionPlayer> SearchBotList { get { return MatchBotTable._SearchBotList; } }

        /// <summary>
        /// Orders entries by trophy only, the same key as the sort in Build. With equal trophies,
        /// BinarySearch may land on any of them.
        /// </summary>
        private class TrophyBinarySearchComparer : IComparer<SearchDivisionPlayer>
        {
            public int Compare(SearchDivisionPlayer x, SearchDivisionPlayer y)
            {
                return x.trophy.CompareTo(y.trophy);
            }
        }
        private static TrophyBinarySearchComparer trophyComparer = new TrophyBinarySearchComparer();

        /// <summary>
        /// Processes rows in order, and the first invalid row stops the build with false and a
        /// message naming the cause. Rows accepted before that point remain in items and
        /// SearchBotList.
        /// </summary>
        protected override bool Build(ref string message, MatchBotContainer container, bool checkValidity)
        {
            foreach (MatchBotData elem in container.items)
            {
                // Each Botidx must fall in the id space that CommonLogicFunc.IsBotData accepts as
                // a bot.
                if ( CommonLogicFunc.IsBotData(elem.Botidx) == false )
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: Botidx:{0} is Not Available ID!]\n", elem.Botidx);
                    return false;
                }

                // Only visible bots are added to items below, so this check sees duplicates among
                // earlier visible rows.
                if (items.ContainsKey(elem.Botidx))
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: Botidx:{0} is Duplicate!]\n", elem.Botidx);
                    return false;
                }

                GearsPresetData mainGlovePreset = GearsPresetTable.Instance.Get(elem.GloveMainPresetId);
                if (mainGlovePreset == null)
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: Botidx:{0} is Main GlovePreset is not exist!! {1}!]\n", elem.Botidx, elem.GloveMainPresetId);
                    return false;
                }

                // Sub glove presets are optional, but every id listed must exist.
                if (elem.subGlovePresets != null)
                {
                    for (int i = 0; i < elem.subGlovePresets.Count; i++)
                    {
                        if (GearsPresetTable.Instance.Get(elem.subGlovePresets[i]) == null)
                        {
                            message += string.Format("Build Failed : {0}\n", XmlFileName);
                            message += string.Format("  [Cause: Botidx:{0} is Sub GlovePreset is not exist!! {1}!]\n", elem.Botidx, elem.subGlovePresets[i]);
                            return false;
                        }
                    }
                }

                CostumeSetInfoExt mainCostumePreset = null;
                // A CostumeSetPresetId of zero or less means no preset, and InitCostumeSetInfo
                // then receives null.
                if(elem.CostumeSetPresetId > 0)
                {
                    mainCostumePreset = CostumeSetPresetTable.Instance.Get(elem.CostumeSetPresetId);
                    if (mainCostumePreset == null)
                    {
                        message += string.Format("Build Failed : {0}\n", XmlFileName);
                        message += string.Format("  [Cause: Botidx:{0} is Main CostumeSetPresetId is not exist!! {1}!]\n", elem.Botidx, elem.CostumeSetPresetId);
                        return false;
                    }
                }

                if(elem.skills != null)
                {
                    foreach(SkillItem skillItem in elem.skills)
                    {
                        if(SkillTable.Instance.Exists(skillItem.Skill_ID) == false)
                        {
                            message += string.Format("Build Failed : {0}\n", XmlFileName);
                            message += string.Format("  [Cause: bottable Skill_ID:{0} is not exist!!!]\n", skillItem.Skill_ID);
                            return false;
                        }
                    }
                }

                // Both initializers run only after every reference above has been confirmed to
                // exist.
                elem.InitCostumeSetInfo(mainCostumePreset);
                elem.InitStat();

                GearSlotItem gearSlot = null;
                gearSlot = new GearSlotItem();
                // The bot's main glove always occupies slot index 2. GloveSn is the preset's
                // Gear_ID, which is also the sn that ToGloveItem gives the glove built from that
                // preset.
                gearSlot.SlotIdx = 2;
                gearSlot.GloveSn = mainGlovePreset.GloveItemID;
                gearSlot.MainSlot = true;
                elem.GearSlot = gearSlot;

                // A Vipid of 0 skips the lookup, but a VipInfo is still built below with Vip_ID 0.
                if (elem.Vipid != 0 && VipTable.Instance.Exists(elem.Vipid) == false)
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: bottable elem.Vipid:{0} is not exist!!!]\n", elem.Vipid);
                    return false;
                }

                VipInfo vip = null;
                vip = new VipInfo();
                vip.Vip_ID = elem.Vipid;
                vip.is_equipped = true;
                vip.option1_unlock = elem.grade1;
                vip.option2_unlock = elem.grade2;
                vip.option3_unlock = elem.grade3;
                vip.premium_unlock = elem.Premium;
                elem.vip = vip;

                // Hidden bots are validated but never stored, so every items-based lookup and
                // picker below ignores them.
                if(elem.IsShow == true)
                {
                    SearchDivisionPlayer el = new SearchDivisionPlayer(elem._leaderScore, elem.Botidx);
                    _SearchBotList.Add(el);

                    MatchBotTable.items.Add(elem.Botidx, elem);  // 매칭에서는 봇을 getItem 으로 호출하지 않으므로 등록하지 않아도 되지만, 테스트 및 매칭과 동일하게 하기 위해 전부 등록한다.
                }
            }

            _SearchBotList.Sort((SearchDivisionPlayer o1, SearchDivisionPlayer o2) =>
            {
                return o1.trophy.CompareTo(o2.trophy);
            });

            // A set is accepted only if each of its positive item ids resolves in GameItemTable.
            // The first unknown id fails the build, and sets validated before it stay in
            // CostumeItems.
            foreach (MatchBotCostumeSetData DefaultCostumeElem in container.costumeItems)
            {
                foreach(int itemId in DefaultCostumeElem.Items)
                {
                    if(GameItem.GameItemTable.Instance.GetItemData(itemId) == null)
                    {
                        message += string.Format("Build Failed : {0}\n", XmlFileName);
                        message += string.Format("  [Cause: CostumeSetIdx:{0} itemId:{1} is not exists GameItemTable!]\n", DefaultCostumeElem.CostumeSetIdx, itemId);
                        return false;
                    }
                }
                MatchBotTable._costumeItems.Add(DefaultCostumeElem);
            }
            // The count reports visible bots only.
            message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, MatchBotTable.items.Count);
            return true;
        }

        /// <summary>
        /// Scans searchList in its given order and returns the first bot whose total stat level is
        /// strictly above lastPlayUserStat, or null if none is. For example, stats [10,20,30] with
        /// lastPlayUserStat 20 picks the bot with 30. Any exception is replaced by a fixed message
        /// without the inner exception.
        /// </summary>
        public MatchBotData PickBotData(List<MatchBotData> searchList, long lastPlayUserStat)
        {
            MatchBotData pickedData = null;

            try
            {
                // 전체 리스트 순차
                foreach (MatchBotData data in searchList)
                {
                    int nTotalStatLevel = data.Stats.GetTotalStatLevel();
                    if (lastPlayUserStat < nTotalStatLevel)
                    {
                        pickedData = data;
                        break;
                    }
                }

                return pickedData;
            }
            catch
            {
                throw new Exception("not found bot data");
            }
        }

        /// <summary>
        /// Collects the visible bots whose total stat level lies within the inclusive [minStat,
        /// maxStat] range from CommonLogicFunc, then draws distinct ones at random. It returns null
        /// when none match.
        /// </summary>
        public List<MatchBotData> PickBotData(int poolCount, bool lastPlayResult, long lastPlayUserStat, int winCount,int loseCount,int searchCount,long myAllStat)
        {
            int bot_index = 0;
            short minStat = 0;
            short maxStat = 0;
            try
            {
                minStat = CommonLogicFunc.GetMinStatRange(lastPlayResult, lastPlayUserStat, winCount, loseCount, searchCount, myAllStat);
                maxStat = CommonLogicFunc.GetMaxStatRange(lastPlayResult, lastPlayUserStat, winCount, loseCount, searchCount, myAllStat);

                 randoms.Clear();          
                 foreach (MatchBotData databot in items.Values)
                 {
                     if (databot.IsShow == false) { continue; }
                     int totalStatLevel = databot.Stats.GetTotalStatLevel();
                     if (minStat <= totalStatLevel && totalStatLevel <= maxStat)
                     {
                         randoms.Add(databot);
                     }
                 }
                if(randoms.Count == 0)
                {
                    return null;
                }
                Dictionary<int,MatchBotData> tempDic = new Dictionary<int,MatchBotData>();

                // Each drawn bot is removed from randoms, so every draw is new. The loop stops at
                // poolCount bots or when candidates run out. For example, 5 candidates with
                // poolCount 3 yield 3 bots, and 2 candidates yield 2. Because this is a do-while
                // loop, at least one bot is returned even when poolCount is 0 or less.
                do
                {
                    int randomIndex = new System.Random().Next(0, randoms.Count);

                    MatchBotData tempData = randoms[randomIndex];
                    if (!tempDic.ContainsKey(tempData.Botidx))
                    {
                        tempDic.Add(tempData.Botidx, tempData);
                        randoms.Remove(tempData);
                    }

                } while (tempDic.Count < poolCount && randoms.Count != 0);

                return new List<MatchBotData>(tempDic.Values);
            }
            catch
            {
                // The exception message reports the computed range and how many candidates were
                // left in randoms.
                throw new Exception(string.Format("Pick Bot Data Exception\n Index : {0}\n minStat : {1}\n maxStat : {2}\n botListCount : {3}", bot_index, minStat, maxStat, randoms.Count));
            }
        }

        /// <summary>
        /// Linear search over visible bots; returns null for an unknown or hidden index.
        /// </summary>
        public MatchBotData PickBotData(int botIdx)
        {
            //데이타 셋팅
            foreach (MatchBotData databot in items.Values)
            {
                if(databot.Botidx == botIdx)
                {
                    return databot;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the index of the entry equal to ntrophy, or else the last entry below it,
        /// clamped into the list. For trophies [100,200,300]: 250 gives ~2 from BinarySearch, so
        /// pivot 1. 50 gives ~0, so -1, clamped to 0. 350 gives 2. An empty list also yields 0.
        /// </summary>
        int FindPivot(int ntrophy)
        {
            SearchDivisionPlayer t = new SearchDivisionPlayer(ntrophy, 0);
            int pivot = MatchBotTable.SearchBotList.BinarySearch(t, MatchBotTable.trophyComparer);
            if (pivot < 0)
                pivot = ~pivot - 1;
            pivot = Math.Max(0, Math.Min(pivot, SearchBotList.Count - 1));

            return pivot;
        }

        /// <summary>
        /// Fills userlist with bots spreading outward from the pivot, alternating one step down and
        /// one step up, until userlist holds MinSearchMember + MinSearchBot entries. Entries
        /// already in userlist count toward that limit. For trophies [100,200,300,400] and ntrophy
        /// 250, the order added is 200, 300, 100, 400.
        /// </summary>
        public void PickBotData(int ntrophy, ref List<SearchUserProfile> userlist)
        {
            int pivot = 0;
            int maxPlayerList = (int)ConstantTable.Items[ConstantsType.MinSearchMember] + (int)ConstantTable.Items[ConstantsType.MinSearchBot];//부족할 수 있으니 넉넉하게 픽한다

            try
            {
                pivot = FindPivot(ntrophy);
                // end holds the pivot index and moves upward; pivot now sits one above the pivot
                // index and moves downward.
                int end = pivot++;
                for (int i = 0; i < SearchBotList.Count; i++)
                {
                    // pivot starts one past the pivot entry and is decremented before use, so the
                    // first downward pick is the pivot entry itself.
                    if (0 < pivot)
                    {
                        --pivot;
                        if (userlist.Count < maxPlayerList)
                        {
                            SearchUserProfile searchUser = new SearchUserProfile();
                            searchUser.MemberIdx = SearchBotList[pivot].member_idx;
                            searchUser.Trophy = SearchBotList[pivot].trophy;
                            userlist.Add(searchUser);
                        }

                    }

                    // The upward walk stops at the last index; an empty list never enters the
                    // loop.
                    if (SearchBotList.Count - 1 > end)
                    {
                        ++end;
                        if (userlist.Count < maxPlayerList)
                        {
                            SearchUserProfile searchUser = new SearchUserProfile();
                            searchUser.MemberIdx = SearchBotList[end].member_idx;
                            searchUser.Trophy = SearchBotList[end].trophy;
                            userlist.Add(searchUser);
                        }

                    }

                    if (userlist.Count >= maxPlayerList)
                        break;
                }
            }
            catch
            {
                throw new Exception(string.Format("Pick Bot Data Exception\n Index : {0}\n botListCount : {1}", pivot, randoms.Count));
            }
        }

        /// <summary>
        /// Uses the same visible-bot, inclusive stat filter as the random picker but returns every
        /// matching Botidx. It does not touch the shared randoms list.
        /// </summary>
        public List<int> GetBotIndexListByStat(int minStat, int maxStat)
        {
            List<int> selectedList = new List<int>();

            foreach (MatchBotData databot in items.Values)
            {
                if (databot.IsShow == false) { continue; }
                
                int totalStatLevel = databot.Stats.GetTotalStatLevel();
                if (minStat <= totalStatLevel && totalStatLevel <= maxStat)
                {
                    selectedList.Add(databot.Botidx);
                }
            }

            return selectedList;
        }

        /// <summary>
        /// 첫 피가 아직 안뽑혔을때 제일 약한 봇중 하나를 뽑는다.
        /// </summary>
        public MatchUserProfile PickFirstBloodBot(int nLeaderScore, ref List<SearchUserProfile> userlist)
        {
            // The candidate range is inclusive on both ends and comes from constants.
            int minBotId = (int)ConstantTable.Items[ConstantsType.OnlineMatchWinningExpMinBotId];
            int maxBotId = (int)ConstantTable.Items[ConstantsType.OnlineMatchWinningExpMaxBotId];

            randoms.Clear();
            foreach (MatchBotData databot in items.Values)
            {
                if (databot.IsShow == false) { continue; }
                if (databot.Botidx >= minBotId && databot.Botidx <= maxBotId)
                {
                    randoms.Add(databot);

                    SearchUserProfile searchUser = new SearchUserProfile();
                    searchUser.MemberIdx = databot.Botidx;
                    searchUser.Trophy = databot._leaderScore;
                    // Only the first candidate is added, and only if userlist was empty on entry.
                    // The bot returned below is chosen at random separately and may be a different
                    // one.
                    if(userlist.Count == 0)
                    {
                        userlist.Add(searchUser);
                    }
                }
            }
            Random rand = new System.Random();
            // At least one visible bot must lie in the id range. With none, Next(0, 0) returns 0
            // and the index into randoms throws.
            int randomIndex = rand.Next(0, randoms.Count);
            MatchBotData pickedData = randoms[randomIndex];

            int maxGameResultScore = (int)ConstantTable.Items[ConstantsType.MaxGameResultScore];

            SuperRichSlot superRich = new SuperRichSlot();
            superRich.equipped_house_item_id = pickedData.SuperRich_House;
            superRich.equipped_vehicle_item_id = pickedData.SuperRich_Vehicle;
            superRich.equipped_staff_item_id = pickedData.SuperRich_Staff;

            // Unlike GetBotProfile, this profile computes stealable gold with a player level of 1,
            // leaves IntroMsg empty, and sets no clan skills.
            return new MatchUserProfile()
            {
                UserName = pickedData.Name,
                UserLevel = (short)pickedData.Level,
                Country = pickedData.NationailityType,
                ProfileImgUrl = pickedData.ThumbnailURL,
                AcquirableLeaderScore = (int)CommonLogicFunc.CalcWinLeaderScore(nLeaderScore, pickedData._leaderScore),
                Costumes = pickedData.costumes,
                GearSlot = pickedData.GearSlot,
                GearItems = pickedData.equippedSubGears,
                VipData = pickedData.vip,
                Skills = pickedData.skills,
                SkillSlots = new List<SkillSlotItem>(),
                StatData = pickedData.Stats,
                MemberIdx = pickedData.Botidx,
                IntroMsg = "",
                LootableGolds = CommonLogicFunc.CalcPcStealableGold(1, pickedData.GoldMax, pickedData.Level),
                SCORE = pickedData._leaderScore,
                SuperrichSlot = superRich
            };

        }


        /// <summary>
        /// botisx에 해당하는 data를 뽑는다.
        /// </summary>
        public MatchUserProfile GetBotProfile(int BotIdx, int pcLevel, int pcLeaderScore, int pcTotalStat = 0,int winningStreak = 0)
        {
            //데이타 셋팅
            if (items == null
                || items.ContainsKey(BotIdx) == false)
            {
                return null;
            }
            MatchBotData pickedData = items[BotIdx];

            SuperRichSlot superRich = new SuperRichSlot();
            superRich.equipped_house_item_id = pickedData.SuperRich_House;
            superRich.equipped_vehicle_item_id = pickedData.SuperRich_Vehicle;
            superRich.equipped_staff_item_id = pickedData.SuperRich_Staff;

            return new MatchUserProfile()
            {
                UserName = pickedData.Name,
                UserLevel = (short)pickedData.Level,
                Country = pickedData.NationailityType,
                ProfileImgUrl = pickedData.ThumbnailURL,
                AcquirableLeaderScore = (int)CommonLogicFunc.CalcWinLeaderScore(pcLeaderScore, pickedData._leaderScore),
                Costumes = pickedData.costumes,
                GearItems = pickedData.equippedSubGears,
                VipData = pickedData.vip,
                Skills = pickedData.skills,
                SkillSlots = new List<SkillSlotItem>(),
                StatData = pickedData.Stats,
                MemberIdx = pickedData.Botidx,
                GearSlot = pickedData.GearSlot,
                IntroMsg = pickedData.ProfileData_Message,
                LootableGolds = CommonLogicFunc.CalcPcStealableGold(pcLevel, pickedData.GoldMax, pickedData.Level),
                ClanSkillList = pickedData.clanSkills,
                ClanSkillSlot = new ClanSkillSlotItem(), 
                SCORE = pickedData._leaderScore,
                SuperrichSlot = superRich
            };
        }

        /// <summary>
        /// Unlike GetBotProfile, a missing bot throws. The filled profile always reports exp 0 and
        /// takes division grade and score from the bot row.
        /// </summary>
        public void GetBotProfileData(int BotIdx, out UserProfileData pickedData)
        {
            pickedData = new UserProfileData();

            //데이타 셋팅
            if (items == null)
            {
                throw new Exception("GetBotProfileData Items == null");
            }
            if (items.ContainsKey(BotIdx) == false)
            {
                throw new Exception("GetBotProfileData not found bot data : " + BotIdx); 
            }
            
            MatchBotData botData = items[BotIdx];
            pickedData.userprofiledata=new MatchProfileData();
            pickedData.userprofiledata.userName=botData.Name;
            pickedData.userprofiledata.level=(short)botData.Level;
            pickedData.userprofiledata.exp=0;
            pickedData.userprofiledata.Country=botData.NationailityType;
            pickedData.userprofiledata.userMemo=botData.ProfileData_Message;
            pickedData.userprofiledata.Division= botData._divisionGrade;
            pickedData.userprofiledata.DivisionScore = botData._leaderScore;

            pickedData.userVip = botData.viplist;
            pickedData.gloves = botData.gearitemlist;
            pickedData.gearSlot = botData.gearSlotlist;
            pickedData.costumeList = botData.costumes;
            pickedData.statList = botData.statList;
            pickedData.skillSlotItemList = botData.skillslotlist;
            pickedData.skillItemList = botData.skills;
        }

        /// <summary>
        /// Returns 0 for an unknown or hidden bot. Otherwise it adds the bot's own total stat level
        /// to the glove stat that CommonLogicFunc derives from its equipped main and sub gear.
        /// </summary>
        public int GetTotalStatLevel(int botIdx)
        {
            if (items.ContainsKey(botIdx) == false)
            {
                return 0;
            }
            return items[botIdx].Stats.GetTotalStatLevel() + CommonLogicFunc.GetTotalGloveStat(items[botIdx].equippedGlove, items[botIdx].equippedSubGears);
        }

        /// <summary>
        /// Build appends to the static lists, so this must run before a reload, or the old entries
        /// and costume sets would remain alongside the new ones.
        /// </summary>
        public override void Release()
        {
            items.Clear();
            randoms.Clear();
            if(MatchBotTable._costumeItems != null)
            {
                MatchBotTable._costumeItems.Clear();
            }
            if(MatchBotTable._SearchBotList != null)
            {
                MatchBotTable._SearchBotList.Clear();
            }
        }
    }

    /// <summary>
    /// One default costume set row, with one item id per costume part.
    /// </summary>
    public class MatchBotCostumeSetData
    {
        [XmlIgnore]
        private List<int> _items;
        [XmlAttribute("CostumeSetIdx")]
        public int CostumeSetIdx { get; set; }
        [XmlAttribute("Hair")]
        public int HairItemId { get; set; }
        [XmlAttribute("Face")]
        public int FaceItemId { get; set; }
        [XmlAttribute("Top")]
        public int TopItemId { get; set; }
        [XmlAttribute("Bottoms")]
        public int BottomsItemId { get; set; }
        [XmlAttribute("Shoes")]
        public int ShoesItemId { get; set; }
        [XmlAttribute("Acc")]
        public int AccItemId { get; set; }
        [XmlAttribute("Mustache")]
        public int MustacheItemId { get; set; }
        [XmlAttribute("Belt")]
        public int BeltItemId { get; set; }
        /// <summary>
        /// Builds the positive item ids in fixed order: Hair, Face, Top, Bottoms, Shoes, Acc,
        /// Mustache, Belt. Zero or negative ids are left out, so Hair 101, Face 0 and Top 205 give
        /// [101, 205]. The result is cached, but an empty result is rebuilt on every read.
        /// </summary>
        [XmlIgnore]
        public List<int> Items
        {
            get
            {
                if(_items == null || _items.Count == 0)
                {
                    _items = new List<int>();
                    if (0 < HairItemId)
                    {
                        _items.Add(HairItemId);
                    }
                    if(0 < FaceItemId)
                    {
                        _items.Add(FaceItemId);
                    }
                    if (0 < TopItemId)
                    {
                        _items.Add(TopItemId);
                    }
                    if(0 < BottomsItemId)
                    {
                        _items.Add(BottomsItemId);
                    }
                    if(0 < ShoesItemId)
                    {
                        _items.Add(ShoesItemId);
                    }
                    if(0 < AccItemId)
                    {
                        _items.Add(AccItemId);
                    }
                    if(0 < MustacheItemId)
                    {
                        _items.Add(MustacheItemId);
                    }
                    if(0 < BeltItemId)
                    {
                        _items.Add(BeltItemId);
                    }
                }
                return _items;
            }
        }
    }
}
