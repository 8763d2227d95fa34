/**
 * @file   TCServiceAddress.cs
 * @brief  TCService에서 사용하는 주소.
 * @date   2016.06.07 Tue
 **/

namespace Evdebex.Common
{
    /// <summary>
    /// Holds relative request paths as string fields. Each path is a controller segment, a slash
    /// and an action segment, with no leading or trailing slash. Outer-class fields are const,
    /// which makes them implicitly static, so they are read as TCServiceAddress.name with no
    /// instance. Fields in the two nested classes need the nested class name as well, as in
    /// TCServiceAddress.Auth.requestLogin or TCServiceAddress.Social.url_requestInviteFriend. The
    /// class keeps no instance state.
    /// </summary>
    public class TCServiceAddress
    {
        /// <summary>
        /// 서버 리소스 정보 불러오기
        /// </summary>
        public const string url_requestResourcesInfo = "Public/RequestResourcesInfo";

#region Login & Join
        /// <summary>
        /// Groups the account session paths on the GameAuth controller. Unlike the rest of the
        /// class, these fields are static readonly rather than const. They are read at run time, so
        /// they cannot appear where a compile-time constant is required, such as a switch case
        /// label or an attribute argument.
        /// </summary>
        public static class Auth
        {
            /// <summary>
            /// A new value in one of these readonly fields reaches callers in other assemblies
            /// without their being recompiled. A const value, by contrast, is copied into each
            /// calling assembly when that assembly is compiled.
            /// </summary>
            public static readonly string requestLogin = "GameAuth/Login";
            public static readonly string requestLogout = "GameAuth/Logout";
            public static readonly string requestLink = "GameAuth/SetPlatformLink";
            public static readonly string requestWithdraw = "GameAuth/Withdraw";
            public static readonly string requestCancelWithdraw = "GameAuth/CancelWithdraw";
        }
        /// <summary>
        /// 버전 체크
        /// </summary>
        public const string url_VersionChecker_CheckGameVersion = "R3/CheckGameVersion";

        /// <summary>
        /// Uses the same GameAuth controller segment as the Auth class above, but it is a const on
        /// the outer class, so it is reached as TCServiceAddress.url_requestChannellingImmigration
        /// and not through Auth.
        /// </summary>
        public const string url_requestChannellingImmigration = "GameAuth/ChannellingImmigration";
        public const string url_requestUpdateSession = "GameAuth/UpdateSession";
        /// <summary>
        /// The six paths from here all use Download action names but sit on five different
        /// controllers: UserData, GameCustomData, UserCustomData, UserParty and Mail. Only the
        /// segment before the slash tells them apart.
        /// </summary>
        public const string url_requestDownloadUserData = "UserData/DownloadUserData";
        public const string url_requestDownloadGameCustomData = "GameCustomData/DownloadGameCustomData";
        public const string url_requestDownloadUserCustomData = "UserCustomData/DownloadUserCustomData";
        public const string url_requestDownloadPartyMemberList = "UserParty/DownloadPartyMemberList";
        public const string url_requestDownloadMailList = "Mail/DownloadMailList";
        public const string url_requestDownloadFriendPointMailList = "Mail/DownloadFriendPointMailList";

        /// <summary>
        /// Most Change paths in this block go to UserData. The custom-data path goes to
        /// UserCustomData and the two party-state paths go to UserParty.
        /// </summary>
        public const string url_requestChangeUserName = "UserData/ChangeUserName";
        public const string url_requestChangeGameFriendGiftAllow = "UserData/ChangeGameFriendGiftAllow";
        public const string url_requestChangeMoney = "UserData/ChangeMoney";
        public const string url_requestChangeAp = "UserData/ChangeAp";
        public const string url_requestChangePublicData = "UserData/ChangePublicData";
        /// <summary>
        /// A separate route from url_requestChangePublicData just above; the two paths differ only
        /// by the trailing 2.
        /// </summary>
        public const string url_requestChangePublicData2 = "UserData/ChangePublicData2";
        public const string url_requestChangeUserCustomData = "UserCustomData/ChangeUserCustomData";
        public const string url_requestChangeTimezone = "UserData/ChangeTimezone";
        public const string url_requestChangePartyMemberState = "UserParty/ChangePartyMemberState"; 
        /// <summary>
        /// The field name carries CocoTag, but the path it holds ends in ByTag, so match routes by
        /// the value and not by the field name.
        /// </summary>
        public const string url_requestChangePartyMemberStateByCocoTag = "UserParty/ChangePartyMemberStateByTag";

        public const string url_requestReadMail = "Mail/ReadMail";
        /// <summary>
        /// This field drops the request prefix its neighbours use in their names. Its path still
        /// sits on Mail, beside the plain read route url_requestReadMail.
        /// </summary>
        public const string url_readGloveSelectMail = "Mail/ReadGloveSelectMail";
        public const string url_requestChangeNotificationAllow = "UserData/ChangeNotificationAllow";

        /// <summary>
        /// The three billing paths share the Bill controller. url_requestDownloadBillGoodsInfo
        /// further down also uses Bill, with its action spelled out in full as
        /// DownloadBillGoodsInformation.
        /// </summary>
        public const string url_requestPurchasable = "Bill/RequestPurchasable";
        public const string url_requestPurchaseIab = "Bill/PurchaseIab";
        public const string url_requestPurchaseCancel = "Bill/RequestPurchaseCancel";

        /// <summary>
        /// OpenReview is on UserData, like most of the account-state changes above it.
        /// </summary>
        public const string url_requestOpenReview = "UserData/OpenReview";

        /// <summary>
        /// Named for user experience, but the path it holds is UserLevel/UpdateUserLevel, and no
        /// other field in the class uses the UserLevel controller.
        /// </summary>
        public const string url_requestChangeUserExp = "UserLevel/UpdateUserLevel";
#endregion

#region Gachapon
        public const string url_requestDownloadGachaInfo = "Gachapon/DownloadGachaInfo";
        public const string url_requestDownloadGachaInfoByIdx = "Gachapon/DownloadGachaInfoByIdx";
        public const string url_requestBuyGachaItem = "Gachapon/BuyGachaItem";
        /// <summary>
        /// Its action segment is UserTicketHoldings, without the Download prefix that the field
        /// name and the two gacha-info paths above carry.
        /// </summary>
        public const string url_requestDownloadGachaTicketHoldings = "Gachapon/UserTicketHoldings";
#endregion

#region Scores
        /// <summary>
        /// The weekly rank paths use the WeeklyScoreRank controller, while the four board paths
        /// below use ScoreBoard. Each group has its own download and change actions on its own
        /// controller.
        /// </summary>
        public const string url_requestDownloadWeeklyScoreRank = "WeeklyScoreRank/DownloadWeeklyScoreRank";
        public const string url_requestChangeWeeklyScoreRank = "WeeklyScoreRank/ChangeWeeklyScoreRank";

        public const string url_requestDownloadChapterScoreBoard = "ScoreBoard/DownloadChapterScoreBoard";
        public const string url_requestDownloadStageProgressBoard = "ScoreBoard/DownloadStageProgressBoard";
        public const string url_requestDownloadFriendStageScoreBoard = "ScoreBoard/DownloadFriendStageScoreBoard";
        /// <summary>
        /// The only write path on ScoreBoard; the other three ScoreBoard fields hold Download
        /// actions.
        /// </summary>
        public const string url_requestChangeScoreBoard = "ScoreBoard/ChangeScoreBoard";
#endregion

#region Stamp
        /// <summary>
        /// Named for event data, but the action segment is just Event; the attendance reward path
        /// below is likewise just Attend.
        /// </summary>
        public const string url_requestStampEventData = "Stamp/Event";
        public const string url_requestStampAttendReward = "Stamp/Attend";
#endregion

#region Coupon
        /// <summary>
        /// The name says SendCouponCode, but the path it holds is Coupon/UseCoupon.
        /// </summary>
        public const string url_requestSendCouponCode = "Coupon/UseCoupon";
#endregion

#region Mail
        /// <summary>
        /// Both unread-count paths use the Mail controller, the same one as the mail list and read
        /// paths in the login region above.
        /// </summary>
        public const string url_requestGetUnreadMailCount = "Mail/GetUnreadMailCount";
        public const string url_requestGetUnreadFriendPointMailCount = "Mail/GetUnreadFriendPointMailCount";
#endregion

        /// <summary>
        /// The action segment is ChangeUserIntro, a shorter form than the field name.
        /// </summary>
        public const string url_requestChangeUserIntroduction = "UserData/ChangeUserIntro";
        public const string url_requestDownloadBillGoodsInfo = "Bill/DownloadBillGoodsInformation";
        /// <summary>
        /// The action segment spells Gameitem with a lower-case i, while the controller segment
        /// before it is GameItem.
        /// </summary>
        public const string url_requestDeleteExpiredItems = "GameItem/DeleteExpiredGameitem";
        public const string url_requestChangeUserProfileVisible = "UserData/ChangeUserProfileVisible";
        public const string url_requestPlayedUserData = "UserData/PlayedUserData";




        //아케이드
        public const string url_ArcadeMatchStart = "ArcadeMatch/requestGameStart";
        /// <summary>
        /// Arcade start and result reuse the action names requestGameStart and requestGameResult,
        /// which also appear in the challenger, revenge and event-league groups below. Only the
        /// controller segment tells these routes apart.
        /// </summary>
        public const string url_ArcadeMatchResult = "ArcadeMatch/requestGameResult";
        public const string url_ArcadeClearProgress = "ArcadeMatch/requestClearProgress";
        public const string url_ArcadeFriendClearProgress = "ArcadeMatch/requestFriendClearProgress";
        /// <summary>
        /// Unlike the other arcade actions, this one starts with an upper-case Request.
        /// </summary>
        public const string url_RequestArcadeReward = "ArcadeMatch/RequestArcadeReward";

        //들불전
        public const string url_ChallengerMatchStart = "ChallengerMatch/requestGameStart";
        /// <summary>
        /// The challenger paths share the ChallengerMatch controller with the three
        /// protection-break paths further down.
        /// </summary>
        public const string url_ChallengerMatchStaffMission = "ChallengerMatch/requestStaffMission";
        /// <summary>
        /// Picking an opponent is its own route on ChallengerMatch, separate from starting the
        /// match.
        /// </summary>
        public const string url_requestMatchPlayer = "ChallengerMatch/requestMatchPlayer";
        public const string url_ChallengerMatchResult = "ChallengerMatch/requestGameResult";

        //랭커전
        public const string url_requestRankerMatchPickPlayer = "RankerMatch/requestPickPlayer";
        /// <summary>
        /// Ranker start and result repeat RankerMatch inside the action segment as well as in the
        /// controller segment.
        /// </summary>
        public const string url_requestRankerMatchStart = "RankerMatch/requestRankerMatchGameStart";
        public const string url_requestRankerMatchResult = "RankerMatch/requestRankerMatchGameResult";
        /// <summary>
        /// Holds MatchBase/RequestBreakTimeAction, the same string as url_ChallengerBreakTimeAction
        /// and url_RevengeBreakTimeAction. The three are separate constants, so editing one leaves
        /// the other two unchanged. Code that compares only the string value cannot tell which of
        /// the three was used.
        /// </summary>
        public const string url_requestRankerMatchBreakTimeAction = "MatchBase/RequestBreakTimeAction";

        //보호권
        public const string url_requestBreakProtect = "ChallengerMatch/breakProtect";
        /// <summary>
        /// All three protection-break actions are ChallengerMatch routes rather than routes on a
        /// controller of their own.
        /// </summary>
        public const string url_requestBreakGoldProtect = "ChallengerMatch/breakGoldProtect";
        public const string url_requestBreakSuperProtect = "ChallengerMatch/breakSuperProtect";

        //설욕전
        public const string url_requestRevengePlayer = "RevengeMatch/requestRevengePlayer";
        public const string url_requestRevengeStart = "RevengeMatch/requestGameStart";
        public const string url_requestRevengeResult = "RevengeMatch/requestGameResult";
        /// <summary>
        /// Despite the Challenger name, this path is on the RevengeMatch controller. The other
        /// match log path, url_getMatchLog, is MatchBase/GetMatchLog.
        /// </summary>
        public const string url_requestChallengerMatchLog = "RevengeMatch/requestMatchLog";
        public const string url_requestRevengeCount = "RevengeMatch/requestRevengeCount";
        /// <summary>
        /// Another holder of MatchBase/RequestBreakTimeAction, equal in value to the ranker-match
        /// field above.
        /// </summary>
        public const string url_ChallengerBreakTimeAction = "MatchBase/RequestBreakTimeAction";

        //하드모드
        public const string url_RevengeBreakTimeAction = "MatchBase/RequestBreakTimeAction";
        /// <summary>
        /// This path and the next go to MatchBase. So does the break-time field just above, whose
        /// value repeats the one held by the ranker and challenger fields.
        /// </summary>
        public const string url_DownRecoveryAction = "MatchBase/requestDownRecovery";
        public const string url_requestRetryWinningBonus = "MatchBase/RequestRetryWinningBonus";

        //데이터 로드
        public const string url_getMatchLog = "MatchBase/GetMatchLog";
        /// <summary>
        /// Both data-load paths use GetX action names on MatchBase, unlike the requestX form used
        /// by most match routes.
        /// </summary>
        public const string url_getDivisionRankingProfileData = "MatchBase/GetDivisionRankingProfileData";

        
        //소셜매치
        public const string url_requestSocialMatchPickPlayer = "SocialMatch/requestPickPlayer";
        /// <summary>
        /// The social-match actions are requestMatchStart and requestMatchGameResult. The
        /// RankerMatch group uses different names, requestRankerMatchGameStart and
        /// requestRankerMatchGameResult.
        /// </summary>
        public const string url_requestSocialMatchStart = "SocialMatch/requestMatchStart";
        public const string url_requestSocialMatchResult = "SocialMatch/requestMatchGameResult";

        //게임 데이터 불러오기
        public const string url_requestGameData = "Game/requestGameData";
        /// <summary>
        /// Sits on the Game controller with url_requestGameData and is separate from the Profile
        /// controller paths further down.
        /// </summary>
        public const string url_requestUpdateProfileUrl = "Game/UpdateProfileUrl";

        //학원
        public const string url_requestCoachList = "Training/requestCoaches";
        /// <summary>
        /// Finding a coach and employing one are separate actions. A third employ action,
        /// requestEmployCoachByStar, appears further down this group.
        /// </summary>
        public const string url_requestFindCoach = "Training/requestFindCoach";
        public const string url_requestEmployCoach = "Training/requestEmployCoach";
        /// <summary>
        /// Downloads the coach table from Training as its own route, apart from the coach list path
        /// above.
        /// </summary>
        public const string url_requestDownloadCoachTable = "Training/DownloadCoachTable";
        /// <summary>
        /// The name says TrainingCoach, but the path is Training/requestCoachLevelUp.
        /// </summary>
        public const string url_requestTrainingCoach = "Training/requestCoachLevelUp";

        /// <summary>
        /// Named TrainingStart, this field holds Training/requestWorkStart. The next four paths are
        /// the immediate-done, done, release and cancel actions of the same Work family.
        /// </summary>
        public const string url_requestTrainingStart = "Training/requestWorkStart";
        public const string url_requestWorkImmediateDone = "Training/requestWorkImmediateDone";
        public const string url_requestWorkDone = "Training/requestWorkDone";
        public const string url_requestWorkRelease = "Training/requestWorkRelease";
        public const string url_requestWorkCancel = "Training/requestWorkCancel";
        /// <summary>
        /// The field name is spelled StatStus, while its path ends in requestStatStatus.
        /// </summary>
        public const string url_requestStatStus = "Training/requestStatStatus";
        public const string url_requestStatUpgrade = "Training/requestStatUpgrade";
        public const string url_requestEmployCoachByStar = "Training/requestEmployCoachByStar";
        public const string url_requestStatPurchase = "Training/requestStatPurchase";

        //스킬
        public const string url_requestPurchaseSkill = "Skill/requestPurchaseSkill";
        /// <summary>
        /// Buying a single skill and buying from the skill list are separate Skill routes.
        /// </summary>
        public const string url_requestPurchaseSkillList = "Skill/requestPurchaseSkillList";

        /// <summary>
        /// Start, cancel, complete and release each have their own route for the ability upgrade;
        /// url_requestUpgradeImmediately further down is yet another separate action.
        /// </summary>
        public const string url_requestStartUpgradeAbility = "Skill/requestStartUpgradeAbility";
        public const string url_requestCancelUpgradeAbility = "Skill/requestCancelUpgradeAbility";
        public const string url_requestCompleteUpgradeAbility = "Skill/requestCompleteUpgradeAbility";
        public const string url_requestReleaseUpgradeAbility = "Skill/requestReleaseUpgradeAbility";
        /// <summary>
        /// Equipping and unequipping a skill use two separate routes.
        /// </summary>
        public const string url_requestEquipSkill = "Skill/requestEquipSkill";
        public const string url_requestUnEquipSkill = "Skill/requestUnEquipSkill";
        public const string url_requestSkillAllData = "Skill/requestSkillAllData";
        public const string url_requestPurchaseSlot = "Skill/requestPurchaseSlot";
        public const string url_requestUpgradeImmediately = "Skill/requestUpgradeImmediately";
        public const string url_requestUpdateSkillAbility = "Skill/requestUpdateSkillAbility";

        /// <summary>
        /// The preset, slot-list and reset actions here use an upper-case Request prefix, unlike
        /// the lower-case request actions above them on the same Skill controller.
        /// </summary>
        public const string url_requestChangeSkillPreset = "Skill/RequestChangeSkillPreset";
        public const string url_requestPurchasePreset = "Skill/RequestPurchasePreset";
        public const string url_requestGetSkillSlotList = "Skill/RequestGetSkillSlotList";
        public const string url_requestResetSkill = "Skill/RequestResetSkill";

        //아이템
        //장비
        public const string url_requestItemEquipAll = "GameItem/requestItemEquipAll";
        /// <summary>
        /// The equip and colour paths are on GameItem and use the lower-case request action prefix.
        /// </summary>
        public const string url_requestItemEquip = "GameItem/requestItemEquip";
        public const string url_requestItemColorUpdate = "GameItem/requestItemColorUpdate";
        /// <summary>
        /// The name says PurchasedCostumes, but the path ends in requestPurchaseCostume, singular
        /// and without the d.
        /// </summary>
        public const string url_requestPurchasedCostumes = "GameItem/requestPurchaseCostume";

        /// <summary>
        /// All gear paths share GameItem; url_requestMainGearSlot and url_requestGearGradeUp
        /// further down use the same controller.
        /// </summary>
        public const string url_requestGears = "GameItem/requestGears";
        public const string url_requestGearLevelup = "GameItem/requestGearLevelup";
        public const string url_requestGearCombine = "GameItem/requestGearCombine";
        public const string url_requestPurchasedGears = "GameItem/requestPurchasedGears";
        public const string url_requestUpdateGearSlot = "GameItem/requestUpdateGearSlot";
        public const string url_requestReleaseGearSlot = "GameItem/requestReleaseGearSlot";
        /// <summary>
        /// Selling and donating gear are separate GameItem routes, as are the two option-change
        /// actions below them.
        /// </summary>
        public const string url_requestGearSell = "GameItem/requestGearSell";
        public const string url_requestGearDonate = "GameItem/requestGearDonate";
        public const string url_requestChangeGearOption = "GameItem/requestChangeGearOption";
        public const string url_requestChangeGearNotMaterial = "GameItem/requestChangeGearNotMaterial";

        //아이템 체계 변경에 따라 추가된 API
        public const string url_requestDownloadAllInventory = "GameItem/DownloadAllInventory";
        /// <summary>
        /// From here through url_requestExchangeGoldByCash the controller segment is written
        /// Gameitem. url_requestDownloadAllInventory just above and url_requestPurchaseInventory
        /// below write it GameItem.
        /// </summary>
        public const string url_requestDownloadGameiteminfos = "Gameitem/DownloadGameitemInfo";
        /// <summary>
        /// The action ends in GameshopProduct, without the List that the field name carries.
        /// </summary>
        public const string url_requestDownloadGameshopProductList = "Gameitem/DownloadGameshopProduct";
        public const string url_requestDownloadUserInventory = "Gameitem/DownloadUserInventory";
        public const string url_requestPurchaseGameShopProduct = "Gameitem/PurchaseGameshopProduct";
        public const string url_requestConsumeGameitem = "Gameitem/ConsumeGameitem";
        public const string url_requestConsumeClanitem = "Gameitem/ConsumeClanitem";
        public const string url_requestExchangeGoldByCash = "Gameitem/ExchangeGoldByCash";

        /// <summary>
        /// Written GameItem again, matching the stat-reset and glove paths that follow.
        /// </summary>
        public const string url_requestPurchaseInventory = "GameItem/PurchaseInventory";

        // 스탯 리셋 상품
        public const string url_purchaseStatReset = "GameItem/PurchaseStatReset";

        public const string url_purchaseGloveSelect = "GameItem/PurchaseGloveSelect";
        /// <summary>
        /// requestChangeGloveShowID starts with a lower-case letter, while PurchaseGloveSelect just
        /// above starts with an upper-case one, though both are on GameItem.
        /// </summary>
        public const string url_requestChangeGloveShowID = "GameItem/requestChangeGloveShowID";

        //메인 장비 변경
        public const string url_requestMainGearSlot = "GameItem/requestMainGearSlot";
        //장비 등급 올리기
        public const string url_requestGearGradeUp = "GameItem/requestGearGradeUp";

        //업적
        public const string url_requestAchievementRegister = "Achievement/RequestAchievementRegister";
        /// <summary>
        /// Register, list and complete are three separate Achievement routes. Repeat achievements
        /// below have their own list, complete and update routes.
        /// </summary>
        public const string url_requestAchievementList = "Achievement/RequestAchievementList";
        public const string url_requestAchievementComplete = "Achievement/RequestAchievementComplete";

        public const string url_requestRepeatAchievementList = "Achievement/RequestRepeatAchievementList";
        /// <summary>
        /// The action is RequestCompleteRepeatAchievement, with its words in a different order from
        /// the field name.
        /// </summary>
        public const string url_requestRepeatAchievementComplete = "Achievement/RequestCompleteRepeatAchievement";
        public const string url_requestRepeatAchievementUpdate = "Achievement/RequestUpdateRepeatAchievement";

        //스테미나 보내기
        public const string url_requestSendStamina = "Social/RequestSendStamina";
        /// <summary>
        /// Goes to the Social controller, which is different from the SocialSystem controller used
        /// by the nested Social class at the end of this file.
        /// </summary>
        public const string url_requestSocialLeagueInvite = "Social/RequestLeagueInvite";
        /// <summary>
        /// RequestPrevReward also appears on DivisionLeague below. They are different routes
        /// because their controller segments differ.
        /// </summary>
        public const string url_requestSocialLeaguePrevReward = "Social/RequestPrevReward";

        //랭커리그
        public const string url_requestDivisionLeagueRanking = "DivisionLeague/RequestDivisionRanking";
        /// <summary>
        /// Division ranking and top ranking are separate routes on DivisionLeague.
        /// </summary>
        public const string url_requestDivisionTopRanking = "DivisionLeague/RequestDivisionTopRanking";
        public const string url_requestDivisionLeaguePrevReward = "DivisionLeague/RequestPrevReward";


        //캐릭터
        //캐릭터 생성
        public const string url_requestCreateCharacter = "Character/RequestCreateCharacter";
        //캐릭터 기본정보
        public const string url_requestCharacterData = "Character/RequestCharacterData";
        //캐릭터 스탯정보
        public const string url_requestStatData = "Character/RequestStatData";
        //캐릭터 장비정보
        public const string url_requestEquipData = "Character/RequestEquipData";
        //캐릭터 스킬정보
        public const string url_requestSkillData = "Character/RequestSkillData";
        //캐릭터 리그 정보
        public const string url_requestLeagueData = "Character/RequestLeagueData";
        //캐릭터 글러브 변경 로그
        public const string url_requestLogChangeGlove = "Character/RequestLogChangeGlove";
        //닉네임 변경, 랭크 조회
        public const string url_requestChangeUserProfile = "Character/requestChangeUserProfile";
        //닉네임 유효성 검사
        public const string url_requestValidateNickname = "Character/requestCheckValidateNickname";
        //닉네임 중복 추천
        public const string url_requestRecommendNickname = "Character/RequestRecommendNickname";
        
        //대여글러브
        //대여 글러브 리스트 조회
        public const string url_requestRentableGloveList = "GloveRental/RequestRentableGloveList";
        //대여 글러브 대여
        public const string url_requestGloveRental = "GloveRental/RequestGloveRental";

        //프로필 정보 조회
        public const string url_requestProfile = "Profile/RequestProfile";
        //전적 조회
        public const string url_requestPlayRecord = "Profile/RequestPlayRecord";

        //스타의 투자
        public const string url_requestNextExtraIncomeTime = "ExtraIncome/RequestNextExtraIncomeTime";
        /// <summary>
        /// The Clan group later has a matching pair on the Clan controller,
        /// RequestNextBlackGoldIncomeTime and RequestBlackGoldIncomeReward.
        /// </summary>
        public const string url_requestExtraIncomeReward = "ExtraIncome/RequestExtraIncomeReward";


        // For Test
        public const string url_testTraining = "Training/testTraining";
        /// <summary>
        /// url_testTraining just above sits on the Training controller, but these test paths use a
        /// lower-case test controller segment.
        /// </summary>
        public const string url_testDeleteUser = "test/testDeleteUser";
        public const string url_testLevelup = "test/testLevelUp";
        public const string url_testChangeStamina = "test/testChangeStamina";
        public const string url_testDeleteUserRank = "test/testDeleteUserRank";


        // 데일리 미션
        public const string url_requestUpdateDailyMission = "DailyMission/RequestUpdateDailyMission";
        /// <summary>
        /// Update, completed and get are the three daily-mission routes, all on DailyMission.
        /// </summary>
        public const string url_requestCompletedDailyMission = "DailyMission/RequestCompletedDailyMission";
        public const string url_requestGetDailyMission = "DailyMission/RequestGetDailyMission";

        /// <summary>
        /// 튜토리얼 완료
        /// </summary>
        public const string url_requestEndTutorial = "Tutorial/RequestEndTutorial";

        /// <summary>
        /// 인디케이터 가져오기
        /// </summary>
        public const string url_requestGetIndicator = "Tutorial/RequestGetIndicator";

        /// <summary>
        /// 인디케이터 시작
        /// </summary>
        public const string url_requestStartIndicator = "Tutorial/RequestStartIndicator";

        /// <summary>
        /// 인디케이터 종료
        /// </summary>
        public const string url_requestEndIndicator = "Tutorial/RequestEndIndicator";

        /// <summary>
        /// 인디케이터 설정
        /// </summary>
        public const string url_requestSetIndicator = "Tutorial/RequestSetIndicator";

        /// <summary>
        ///  mail notification 리스트 요청
        /// </summary>
        public const string url_requestNotifications = "Notification/RequestNotifications";

        /// <summary>
        /// mail notification 요청
        /// </summary>
        public const string url_requestUpdateNotificationAllow         = "Notification/RequestUpdateNotificationAllow";
        /// <summary>
        /// The name ends in AllowAll, but the action segment is RequestUpdateNotificationUpdateAll.
        /// </summary>
        public const string url_requestUpdateNotificationAllowAll      = "Notification/RequestUpdateNotificationUpdateAll";
        /// <summary>
        /// The midnight setting has its own route instead of sharing the general allow path above.
        /// </summary>
        public const string url_requestUpdateNotificationMidnightAllow = "Notification/RequestUpdateNotificationMidnightAllow";

        /// <summary>
        /// //게임 공지
        /// </summary>
        public const string url_requestMessageList = "SystemMessage/RequestMessageList";

        /// <summary>
        /// //CRM 팝업
        /// </summary>
        public const string url_requestCRMShowPopup = "UnexpectedPopup/RequestCRMShowPopup";

        //Write Memory Cheat Log
        public const string url_writeMemoryCheatLog = "CheatLog/WriteMemoryCheat";

        // replay memory 테스트용 //
        public const string url_requestDownloadGameData = "CheatLog/DownloadGameData";

        /// <summary>
        /// Replay data and crack-user reports share the Replay controller, separate from the
        /// CheatLog paths just above.
        /// </summary>
        public const string url_requestReplayData = "Replay/RequestReplayData";
        public const string url_reportCrackUser = "Replay/ReportCrackUser";

        // 클랜
        public const string url_getClanRecommendList = "Clan/GetClanRecommendList";
        /// <summary>
        /// Sent join requests, received join requests and deleting the received history are three
        /// separate Clan routes.
        /// </summary>
        public const string url_getClanJoinReqList = "Clan/GetClanJoinReqList";
        public const string url_getClanJoinRecvList = "Clan/GetClanJoinRecvList";
        public const string url_deleteClanJoinRecvHistory = "Clan/DeleteClanJoinRecvHistory";
        public const string url_createClan = "Clan/CreateClan";
        public const string url_joinClanMember = "Clan/JoinClanMember";
        public const string url_joinCancelClanMember = "Clan/JoinCancelClanMember";
        public const string url_acceptClanMember = "Clan/AcceptClanMember";
        public const string url_expelClanMember = "Clan/ExpelClanMember";
        public const string url_rejectClanMember = "Clan/RejectClanMember";
        public const string url_leaveClanMember = "Clan/LeaveClanMember";
        public const string url_getMyClanInfo = "Clan/GetMyClanInfo";
        public const string url_getClanProfileInfo = "Clan/GetClanProfileInfo";
        public const string url_searchClan = "Clan/SearchClan";
        public const string url_getClanInventory = "Clan/GetClanInventory";
        public const string url_checkClanNameDuplicate = "Clan/CheckClanNameDuplicate";
        public const string url_changeClanMemberPosition = "Clan/ChangeClanMemberPosition";
        public const string url_changeClanOption = "Clan/ChangeClanOption";
        public const string url_updateClanNotice = "Clan/UpdateClanNotice";
        public const string url_updateClanIntroduction = "Clan/UpdateClanIntroduction";

        /// <summary>
        /// Matching by clan name is a distinct route from the general matching request above it.
        /// </summary>
        public const string url_requestMatchingClan = "Clan/RequestMatchingClan";
        public const string url_requestMatchingClanByName = "Clan/RequestMatchingClanByName";
        /// <summary>
        /// Clan war info and target-user info are read through separate routes.
        /// </summary>
        public const string url_getClanWarInfo = "Clan/GetClanWarInfo";
        public const string url_getClanWarTargetUserInfo = "Clan/GetClanWarTargetUserInfo";
        
        /// <summary>
        /// These generically named fields hold Clan routes. The PromoterMatch group below has
        /// similar names, url_requestRequestGameStart and url_requestRequestGameResult, for its own
        /// actions of the same names.
        /// </summary>
        public const string url_requestGameStart = "Clan/RequestGameStart";
        public const string url_requestGameResult = "Clan/RequestGameResult";

        /// <summary>
        /// Defence info is read through one route and updated through three, one each for skills,
        /// gloves and item slots.
        /// </summary>
        public const string url_getDefenceInfo = "Clan/GetDefenceInfo";
        public const string url_updateDefenceSkillInfo = "Clan/UpdateDefenceSkillInfo";
        public const string url_updateDefenceGloveInfo = "Clan/UpdateDefenceGloveInfo";
        public const string url_updateDefenceItemSlot = "Clan/UpdateDefenceItemSlot";
        public const string url_requestClanWarEnd = "Clan/RequestClanWarEnd";
        public const string url_requestClanPrevReward = "Clan/RequestClanPrevReward";

        public const string url_getClanLeagueRanking = "Clan/GetClanLeagueRanking";

        /// <summary>
        /// Refreshing the clan's own ranking is a separate route from reading the league ranking
        /// just above.
        /// </summary>
        public const string url_requestRefreshMyClanRanking = "Clan/RequestRefreshMyClanRanking";
        public const string url_getClanWarStageList = "Clan/GetClanWarStageList";
        public const string url_requestClanWarLog = "Clan/RequestClanWarLog";

        /// <summary>
        /// Cancelling matching and fetching the cancel result are two separate routes.
        /// </summary>
        public const string url_cancelMatching = "Clan/CancelMatching";
        public const string url_getMatchingCancelResult = "Clan/GetMatchingCancelResult";
        public const string url_getStageBattleList = "Clan/GetStageBattleList";
        public const string url_getClanWarResult = "Clan/GetClanWarResult";

        public const string url_attendClanStamp = "Clan/AttendClanStamp"; // 출석
        public const string url_recvRewardClanStamp = "Clan/RecvRewardClanStamp"; // 룰렛

        public const string url_sendSpiritGold = "Clan/SendSpiritGold"; // 흑금 보내기
        public const string url_requestAllSendSpiritGold = "Clan/RequestAllSendSpiritGold"; // 흑금 모두에게 보내기

        public const string url_requestNextBlackGoldIncomeTime = "Clan/RequestNextBlackGoldIncomeTime"; // 흑금의 소득
        public const string url_requestBlackGoldIncomeReward = "Clan/RequestBlackGoldIncomeReward"; // 흑금의 소득 받기

        public const string url_requestSendClanChat = "Clan/RequestSendClanChat"; // 클랜 채팅
        public const string url_requestGetClanChatList = "Clan/RequestGetClanChatList"; // 클랜 채팅 목록

        public const string url_requestOpenClanSkillSlot = "Clan/RequestOpenClanSkillSlot"; // 스킬슬롯 개방
        public const string url_requestUpdateClanSkillSlot = "Clan/RequestUpdateClanSkillSlot"; // 스킬슬롯 변경

        public const string url_requestPurchaseClanSkill = "Clan/RequestPurchaseClanSkill"; // 스킬 구매
        public const string url_requestUpgradeClanSkill = "Clan/RequestUpgradeClanSkill"; // 스킬 강화

        /// <summary>
        /// A Clan route of its own, distinct from url_getMyClanInfo and url_getClanProfileInfo
        /// above.
        /// </summary>
        public const string url_requestRefreshClanInfo = "Clan/RequestRefreshClanInfo";



        // 자본금
        /// <summary>
        /// 자본금 리스트
        /// </summary>
        public const string url_createCostumeForTest = "CostumeSet/CreateCostumeForTest";
        /// <summary>
        /// This field holds the costume set list route. The field directly under the summary
        /// comment above holds CostumeSet/CreateCostumeForTest.
        /// </summary>
        public const string url_requestCostumeSetList  = "CostumeSet/RequestCostumeSetList";
        public const string url_equipCostumeSet        = "CostumeSet/EquipCostumeSet";
        public const string url_cashLevelUpCostumeSet  = "CostumeSet/CashLevelUpCostumeSet";

        // 이벤트 추일전
        public const string url_requestEventLeague = "EventLeague/RequestEventLeague";
        public const string url_requestEventLeagueProgress = "EventLeague/RequestEventLeagueProgress";
        /// <summary>
        /// Named EnterEvent, these two fields hold the EventLeague requestGameStart and
        /// requestGameResult actions.
        /// </summary>
        public const string url_requestEnterEventStart = "EventLeague/requestGameStart";
        public const string url_requestEnterEventResult = "EventLeague/requestGameResult";

        // 표정
        public const string url_requestFaceInfoList = "FaceInfo/RequestFaceInfoList";
        public const string url_updateFaceInfo      = "FaceInfo/UpdateFaceInfo";

        // Vip
        public const string url_requestEquipVip = "Vip/RequestEquipVip";
        /// <summary>
        /// Equipping and achieving are separate Vip routes.
        /// </summary>
        public const string url_requestAchieveVip = "Vip/RequestAchieveVip";

        // TimeBox
        public const string url_requestTimeBoxInfo = "TimeBox/RequestTimeBoxInfo";
        /// <summary>
        /// Start, open and buff each have their own TimeBox route, next to the info route above.
        /// </summary>
        public const string url_requestTimeBoxStart = "TimeBox/RequestTimeBoxStart";
        public const string url_requestTimeBoxOpen = "TimeBox/RequestTimeBoxOpen";
        public const string url_requestTimeBoxBuff = "TimeBox/RequestTimeBoxBuff";

        // 상점
        public const string url_requestRotationProduct = "Shop/RequestRotationProduct";
        public const string url_requestPurchaseShopProduct = "Shop/RequestPurchaseShopProduct";

        // 챌린저 시작 두배 이벤트
        public const string url_requestRequestPromoterMatchStart = "PromoterMatch/RequestPromoterMatchStart";
        /// <summary>
        /// The promoter-match info and start routes are separate from the RequestGameStart and
        /// RequestGameResult pair below on the same controller.
        /// </summary>
        public const string url_requestRequestPromoterMatchInfo = "PromoterMatch/RequestPromoterMatchInfo";

        public const string url_requestRequestGameStart = "PromoterMatch/RequestGameStart";
        public const string url_requestRequestGameResult = "PromoterMatch/RequestGameResult";

        public const string url_requestRequestPromoterMatchEnemyInfo = "PromoterMatch/RequestPromoterMatchEnemyInfo";

        // 부자난투
        public const string url_requestRequestSuperRichInfo = "SuperRich/RequestSuperRichInfo";
        public const string url_requestRequestSuperRichSlot = "SuperRich/RequestSuperRichSlot";
        /// <summary>
        /// The field name repeats the action segment exactly as stored, RequestButSuperRichItem.
        /// </summary>
        public const string url_requestRequestButSuperRichItem = "SuperRich/RequestButSuperRichItem";
        public const string url_requestRequestEquipSuperRichItem = "SuperRich/RequestEquipSuperRichItem";
        /// <summary>
        /// This action spells Superrich with a lower-case r, unlike the other SuperRich actions.
        /// </summary>
        public const string url_requestRequestSuperrichReward = "SuperRich/RequestSuperrichReward";


        //소셜시스템
        public static class Social
        {
            /// <summary>
            /// These social system routes are const fields in a nested static class, so they are
            /// read as TCServiceAddress.Social.url_name. Unlike the Auth fields, they can serve as
            /// compile-time constants.
            /// </summary>
            public const string url_requestRecommandList = "SocialSystem/RequestRecommandList";	                //친구요청 추천
            public const string url_requestSearchByNickname = "SocialSystem/RequestSearchByNickname";	        //닉네임 검색
            public const string url_requestInviteFriend = "SocialSystem/RequestInviteFriend";	                //친구요청
            public const string url_requestAcceptInvite = "SocialSystem/RequestAcceptInvite";	                //친구요청 승낙
            public const string url_requestReleaseFriend = "SocialSystem/RequestReleaseFriend";	            //친구 제거
            /// <summary>
            /// The action is EnterFriend, without the Request prefix that the other SocialSystem
            /// actions use.
            /// </summary>
            public const string url_requestEnterFriend = "SocialSystem/EnterFriend";	                        //친구 입장
            public const string url_requestGetInviteFriendList = "SocialSystem/RequestGetInviteFriendList";	//친구목록 조회
            public const string url_requestSendPoint = "SocialSystem/RequestSendPoint";	                        //포인트 보내기
            public const string url_requestFriendlyGame = "SocialSystem/RequestFriendlyGame";	                //친선경기
            /// <summary>
            /// Facebook login and friend sync are both on SocialSystem, not on the GameAuth
            /// controller used by the Auth login path.
            /// </summary>
            public const string url_requestRequestLoginFacebook = "SocialSystem/RequestLoginFacebook";	        //페이스북 로그인
            public const string url_requestFacebookFriendSync = "SocialSystem/RequestFacebookFriendSync";	    //페이스북 친구 동기화
        }
    }
}
