namespace Evdebex.Coach
{
    using MaldivesUnity.LitJson;
    using Stat;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using Xml;

    /// <summary>
    /// 코치정보를 관리하기 위해 코치 테이블을 생성한다.
    /// </summary>
    public class CoachTable : BaseTable<int, CoachItemData, CoachContainer, CoachTable>
    {
        /// <summary>
        /// 스탯별 훈련 비용 목록
        /// </summary>
        public Dictionary<StatType, List<TrainingCostItem>> TrainingCost;
        /// <summary>
        /// 코치 정보를 관리하는 사전
        /// </summary>
        public Dictionary<int, Coach> Coaches { get; private set; }

        /// <summary>
        /// 코치 정보 풀어주기
        /// </summary>
        public override void Release()
        {
            // Only the coach dictionary is emptied; TrainingCost keeps its lists until the next
            // Build replaces them.
            if (Coaches != null) { Coaches.Clear(); }
        }

        /// <summary>
        /// 코치 정보를 가진 구조체를 불러와 저장한다.
        /// </summary>
        protected override bool Build(ref string message, CoachContainer container, bool checkValidity)
        {
            // Validation runs only when asked; without it a duplicate Coach_ID makes the
            // Coaches.Add below throw instead of producing a failure message.
            if (checkValidity)
            {
                // Holds the first entry seen for each Coach_ID, so every later repeat of the same
                // ID counts as a duplicate.
                var dataChecker = new Dictionary<int, CoachItemData>();

                var duplicatedCoachIds = new List<int>();

                foreach (var data in container.Coaches)
                {
                    if (dataChecker.ContainsKey(data.Coach_ID))
                        duplicatedCoachIds.Add(data.Coach_ID);
                    else
                        dataChecker.Add(data.Coach_ID, data);
                }

                // Trainable stats whose Coach_ID matches no coach entry; they would otherwise be
                // dropped silently by the null check further down.
                var abandonedStats = new List<TrainableStat>();
                foreach (var stat in container.TrainableStats)
                {
                    if (!dataChecker.ContainsKey(stat.Coach_ID))
                        abandonedStats.Add(stat);
                }

                // Both checks report before returning, so one message can list duplicates and
                // orphaned stats together.
                if (duplicatedCoachIds.Count > 0)
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    foreach (int duplicated in duplicatedCoachIds)
                        message += string.Format("  [Cause: Coach_ID:{0} is Duplicate!]\n", duplicated);
                }

                if (abandonedStats.Count > 0)
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    foreach (var abandon in abandonedStats)
                        message += string.Format("  [Cause: (Coach_ID:{0}) Stats_ID:{1} doesn't exist on the CoachTable!]\n", abandon.Coach_ID, abandon.Stats_ID);
                }

                // A failed check returns before Coaches is rebuilt, so the table built by the
                // previous successful run stays in place.
                if (duplicatedCoachIds.Count > 0 || abandonedStats.Count > 0)
                    return false;
            }
            
            // A fresh dictionary per build, so IDs from an earlier load never linger.
            Coaches = new Dictionary<int, Coach>();
            for (int i = 0; i < container.Coaches.Count; ++i)
            {
                var coach = new Coach(container.Coaches[i]);
                // Every coach starts with an empty list, so callers can read TrainableStats
                // without a null check even for a coach that has no stats.
                coach.TrainableStats = new List<TrainableStat>();
                Coaches.Add(coach.Coach_ID, coach);
            }
            
            // This must run after all coaches are added, because GetCoach looks an entry up in the
            // finished dictionary.
            for (int i = 0; i < container.TrainableStats.Count; ++i)
            {
                var item = container.TrainableStats[i];
                var coach = GetCoach(item.Coach_ID);
                // Without validation an orphaned stat is skipped here rather than failing the
                // build.
                if (coach != null)
                    coach.TrainableStats.Add(item);
            }

            // Costs are grouped by stat; entries for one stat keep the order they have in the XML.
            TrainingCost = new Dictionary<StatType, List<TrainingCostItem>>();
            for (int i = 0; i < container.TrainingCost.Count; ++i)
            {
                var item = container.TrainingCost[i];
                // A null entry aborts the build while Coaches is already rebuilt, so the coach
                // table is new but TrainingCost is incomplete.
                if (item == null)
                {
                    message += string.Format("Build Failed : {0}\n", this.XmlFileName);
                    message += string.Format("  [Cause: TrainingCost index : {0} is null]\n", i);
                    return false;
                }
                
                if (!TrainingCost.ContainsKey(item.StatId))
                {
                    TrainingCost.Add(item.StatId, new List<TrainingCostItem>());
                }

                TrainingCost[item.StatId].Add(item);
            }

            // The count is the number of coaches only, not trainable stats or cost rows.
            message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, Coaches.Count);
            return true;
        }
        /// <summary>
        /// 코치 정보를 가져온다
        /// </summary>
        public Coach GetCoach(int coach_id)
        {
            Coach result = null;
            // An unknown ID leaves result null rather than throwing, and Build relies on that null
            // to skip orphaned stats.
            Coaches.TryGetValue(coach_id, out result);
            return result;
        }

        /// <summary>
        /// 스탯 레벨에 맞는 트레이닝 비용을 가져온다.
        /// </summary>
        public TrainingCostItem GetTrainingCost(StatType type, int level)
        {
            // A stat with no cost rows throws KeyNotFoundException; a missing level returns null.
            // With duplicate levels the first listed row wins.
            return TrainingCost[type].Find(o => o.StatLevel == level);
        }

    }


    /// <summary>
    /// 코치 정보를 모델링
    /// </summary>
    [XmlOption(Xml.UsingFlags.Client | Xml.UsingFlags.Server)]
    [XmlRoot("CoachTable")]
    public class CoachContainer
    {
        /// <summary>
        /// 코치 정보
        /// </summary>
        [XmlArray("CoachData")]
        [XmlArrayItem("Data", typeof(CoachItemData))]
        public List<CoachItemData> Coaches { get; set; }

        /// <summary>
        /// 훈련 스텟 정보
        /// </summary>
        [XmlArray("TrainableStatsData")]
        [XmlArrayItem("Data", typeof(TrainableStat))]
        public List<TrainableStat> TrainableStats { get; set; }

        [XmlArray("TrainingData")]
        [XmlArrayItem("Data", typeof(TrainingCostItem))]
        public List<TrainingCostItem> TrainingCost { get; set; }
        
    }

    /// <summary>
    /// 코치 정보를 가져와 보여줍니다.
    /// </summary>
    public class CoachItemData
    {
        /// <summary>
        /// 코치 고유번호
        /// </summary>
        [XmlAttribute("Coach_ID")]
        public int Coach_ID;
        /// <summary>
        /// 코치이름
        /// </summary>
        [XmlAttribute("Name")]
        public string Name;


        /// <summary>
        /// 대사타입 ID
        /// </summary>
        [XmlAttribute("ToneType")]
        public string ScriptTypeID;

        /// <summary>
        /// 코치의 이미지이름.
        /// </summary>
        [XmlAttribute("Img_Name")]
        public string Img_Name;

        /// <summary>
        /// 보이는지/안보이는지를 나타냄
        /// </summary>
        [XmlAttribute("Visible")]
        public bool isVisible;

        /// <summary>
        /// 출력 우선순위 값으로 숫자가 클 수록 높은 우선순위를 가진다 
        /// </summary>
        [XmlAttribute("ShowPriority")]
        public int ShowPriority;

        /// <summary>
        /// 초기 계약시 코치 고용 비용 지불 여부 (게임의 시작시 무조건 TRUE)
        /// </summary>
        [XmlAttribute("InitialPay")]
        public bool InitialPay;

        /// <summary>
        /// 훈련시 사용하는 TP의 최소값
        /// </summary>
        [XmlAttribute("Training_MinTp")]
        public int TrainingMinTP;

        /// <summary>
        ///  훈련시 사용하는 TP의 최대값
        /// </summary>
        [XmlAttribute("Training_MaxTp")]
        public int TrainingMaxTP;

        /// <summary>
        /// 훈련시 사용하는 TP의 소요 시간 값에 있어 현재 사용하는 훈련 타입에 의해 배수가 적용되는 값 0-N (1일 경우 효율 없음)
        /// </summary>
        [XmlAttribute("TP_Effi_HD")]
        public int TP_Effi_HD;
        /// <summary>
        /// 훈련 시간 효율
        /// </summary>
        [XmlAttribute("TrainingTime_Effi_HD")]
        public int TrainingTime_Effi_HD;

        /// <summary>
        /// 훈련 자동 소요시간
        /// </summary>
        [XmlAttribute("Training_DefaultTime")]
        public int TrainingDefaultTime;

        /// <summary>
        /// 훈련이 주어진 스탯의 레벨에 따라 증가하는 TP소모 증가 계수..
        /// </summary>
        [XmlAttribute("Training_LevelHandler")]
        public double TrainingLevelHandler;

        /// <summary>
        /// 훈련이 스탯레벨에 따라 증가하는 소요시간.
        /// </summary>
        [XmlAttribute("Training_TimeHandler")]
        public double TrainingTimeHandler;

        /// <summary>
        /// 코치 고용시 Cash 가격
        /// </summary>
        [XmlAttribute("Employ_Cash")]
        public int EmployCash;

        /// <summary>
        /// 코치 고용시 Gold 가격
        /// </summary>
        [XmlAttribute("Employ_Gold")]
        public int EmployGold;

        /// <summary>
        /// 코치 고용시 잠금해제 할 업적 ID 값
        /// </summary>
        [XmlAttribute("UnlockAchvID")]
        public int AchievementID;
        /// <summary>
        /// 대기
        /// </summary>
        [XmlAttribute("DefaultSound")]
        public string DefaultSound;
        /// <summary>
        /// 훈련시작
        /// </summary>
        [XmlAttribute("WaitSound")]
        public string WaitSound;
        /// <summary>
        /// 훈련완료.
        /// </summary>
        [XmlAttribute("ResultSound")]
        public string ResultSound;


        /// <summary>
        /// Default Constructor
        /// </summary>
        public CoachItemData() { }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        public CoachItemData(CoachItemData copy)
        {
            this.Coach_ID = copy.Coach_ID;
            this.Img_Name = copy.Img_Name;
            this.TrainingMinTP = copy.TrainingMinTP;
            this.TrainingMaxTP = copy.TrainingMaxTP;
            this.Name = copy.Name;
            this.isVisible = copy.isVisible;
            this.InitialPay = copy.InitialPay;
            this.TP_Effi_HD = copy.TP_Effi_HD;
            this.TrainingTime_Effi_HD = copy.TrainingTime_Effi_HD;
            this.ScriptTypeID = copy.ScriptTypeID;
            this.ShowPriority = copy.ShowPriority;
            this.TrainingDefaultTime = copy.TrainingDefaultTime;
            this.TrainingLevelHandler = copy.TrainingLevelHandler;
            this.TrainingTimeHandler = copy.TrainingTimeHandler;
            this.EmployCash = copy.EmployCash;
            this.EmployGold = copy.EmployGold;
            this.AchievementID = copy.AchievementID;
            this.DefaultSound = copy.DefaultSound;
            this.WaitSound = copy.WaitSound;
            this.ResultSound = copy.ResultSound;
        }
    }

    [Database.DatabaseResult()]
    public class CoachStatus
    {
        /// <summary>
        /// 코치 고유번호
        /// </summary>
        [Database.DatabaseColumn(1)]
        [JsonAttrib(Name = "Coach_ID")]
        public int Coach_ID;
        
        /// <summary>
        /// 사용시작 할 때 설정된 할당 작업 상태값 0(None), 1(TP), 2(Train)
        /// </summary>
        [Database.DatabaseColumn(2)]
        [JsonAttrib(Name = "TaskState")]
        public eTaskType TaskState;

        /// <summary>
        /// 사용시 세팅된 값 TP_Max = 1, Train_마지막 훈련 스탯인덱스
        /// </summary>
        [Database.DatabaseColumn(3)]
        [JsonAttrib(Name = "TaskValue")]
        public int TaskValue = -1;

        /// <summary>
        /// 코치 사용시 사용(할당) 된 현재 레벨 값, 1 레벨 이하가 될 수 없습니다.
        /// </summary>
        [Database.DatabaseColumn(4)]
        [JsonAttrib(Name = "CurrentLevel")]
        public int CurrentLevel = 1;
        
        /// <summary>
        /// 코치 사용(실제 훈련 시작) 시에 설정됨 (훈련 시작 시간 DateTime.UtcNow)
        /// </summary>
        [Database.DatabaseColumn(5)]
        [JsonAttrib(Name = "useStartTime")]
        public DateTime useStartTime = DateTime.MinValue;

        /// <summary>
        /// 코치 사용(실제 훈련 시작) 시에 설정됨 (훈련 완료 시간)
        /// </summary>
        [Database.DatabaseColumn(6)]
        [JsonAttrib(Name = "useEndTime")]
        public DateTime useEndTime = DateTime.MinValue;

        /// <summary>
        /// 코치 사용 수, 예약된 훈련 경험치 값
        /// </summary>
        [Database.DatabaseColumn(7)]
        [JsonAttrib(Name = "reservedTrainExp")]
        public int reservedTrainExp;

        /// <summary>
        /// 코치 사용수, TrainExp로 검색하는 훈련 식별자 
        /// </summary>
        [Database.DatabaseColumn(8)]
        [JsonAttrib(Name = "currentTrainingID")]
        public int currentTrainingID = 0;
    }

    /// <summary>
    /// 스텟별 훈련할 수 있는 값
    /// </summary>
    public class TrainableStat
    {
        /// <summary>
        /// 코치의 고유번호
        /// </summary>
        [JsonAttrib(Name = "Coach_ID")]
        [XmlAttribute("Coach_ID")]
        public int Coach_ID;

        /// <summary>
        /// 코치 훈련 스탯 (야수,투수)
        /// </summary>
        [JsonAttrib(Name = "Stats_ID")]
        [XmlAttribute("Stats_ID")]
        public StatType Stats_ID;
    }
    
}
