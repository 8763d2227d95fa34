using System;
using System.Collections.Generic;

using Evdebex.Database;
using Evdebex.Security;

using MaldivesUnity.LitJson;

namespace Evdebex.Stat
{
    /// <summary>
    /// Keyed by stat type; each type holds at most one StatItem and later updates replace it.
    /// </summary>
    public class StatData : Dictionary<StatType, StatItem>
    {
        //기본 생성자
        public StatData()
        {

        }

        //초기값으로 STAT을 생성하는 생성자 / initlvevl은 DB에 STAT 테이블 없는 유닛에게 넣어주는 초기 레벨.
        public StatData(int initLevel)
        {
            // Creates one entry for every StatType value, all at the same level with zero
            // experience.
            foreach (StatType type in Enum.GetValues(typeof(StatType)))
            {
                UpdateStat(new StatItem
                {
                    STAT_ID = type,
                    STAT_LEVEL = initLevel,
                    STAT_EXP = 0,
                });
            }
        }

        //DB로 받아온 STAT을 생성하는 생성자
        public StatData(IList<StatItem> statList)
        {
            foreach (StatItem data in statList)
            {
                UpdateStat(data);
            }
        }

        //Stat Data에서 Stat 레벨 얻어오기
        public int GetStatLevel(StatType type)
        {
            StatItem statItem = null;
            TryGetValue(type, out statItem);

            if (statItem == null)
                return 0;

            return statItem.STAT_LEVEL;
        }

        /// <summary>
        /// Stores the given object itself, so later changes to it show through this dictionary.
        /// </summary>
        public void UpdateStat(StatItem stat)
        {
            if (ContainsKey(stat.STAT_ID))
                this[stat.STAT_ID] = stat;
            else
                Add(stat.STAT_ID, stat);
        }

        public void UpdateStat(StatType type, int level, int exp = 0)
        {
            UpdateStat(new StatItem()
            {
                STAT_EXP = exp,
                STAT_ID = type,
                STAT_LEVEL = level,
            });
        }

        public void UpdateStat(StatData statData)
        {
            foreach (KeyValuePair<StatType, StatItem> stat in statData)
            {
                UpdateStat(stat.Value);
            }
        }

        public void SetStatData(List<StatItem> statList)
        {
            foreach (StatItem data in statList)
            {
                UpdateStat(data);
            }
        }

        /// <summary>
        /// 스탯 전체 합.지능 10, 민첩 10 ... 다 합친값
        /// </summary>
        public int GetTotalStatLevel()
        {
            // Sums levels of all stored stats; no overflow check.
            int sum = 0;
            foreach (KeyValuePair<StatType, StatItem> item in this)
            {
                sum += item.Value.STAT_LEVEL;
            }
            return sum;
        }

        /// <summary>
        /// 능력치 전체 초기화
        /// 코치 능력이 없는경우.
        /// Coach없을경우에 이쪽 코드를 타는일은 없겠지.
        /// 코치가 생겼을경우 처음 가져다 박았던 지장수에 대한 의문과
        /// 코치의 리스트를 참고하여 초기화하기로함.
        /// 실증적으로 코드를 유심히 지켜보니 이쪽으로 실행을 타는 경우는
        /// 1) 최초 갱신작업( 이때는 coach 값이 null이다.)
        /// 2) 코치 원작 변경.( Coach 클리어 해서 이쪽으로 옴)
        /// 
        /// 암튼 그런데 코치가 정해진상황에서 여기로 실행을 타는경우가 있는지는 전무한상황 차후 체크 요청
        /// </summary>
        public void Reset()
        {
            // Zeroes the stored items in place; objects shared via UpdateStat see the change.
            foreach (KeyValuePair<StatType, StatItem> item in this)
            {
                item.Value.STAT_LEVEL = 0;
                item.Value.STAT_EXP = 0;
            }
        }

        /// <summary>
        /// 코치의 값만 초기화하게 만들어둠.
        /// GameService에서 고쳐준값이 있긴한데,
        /// 그 뒤에 이 값도 추가로 사용하고 있음.  
        /// 추후 작업이 필요할경우 
        /// 둘중에 한가지만 처리할 수 있도록 작업 필요 
        /// (때문에 이가 값으로 주기적으로 호출되지 않도록 관리 필요할듯.  )
        /// 20130711
        /// </summary>
        /// <param name="coachID"></param>
        public void Reset(int coachID)
        {
            // An unknown coach ID leaves all stats unchanged.
            var data = Evdebex.Coach.CoachTable.Instance.GetCoach(coachID);
            if (data == null)
            {
                return;
            }
            for (int i = 0; i < data.TrainableStats.Count; i++)
            {
                StatType type = data.TrainableStats[i].Stats_ID;
                // Replaces each trainable stat with a fresh item at level 0 and 0 experience;
                // other stats keep their values.
                UpdateStat(type, 0, 0);
            }
        }
    }

    [DatabaseResult]
    public class StatItem
    {
        /// <summary>
        /// Stored as ev_int and converted through int on every access; ev_int's meaning is defined
        /// elsewhere.
        /// </summary>
        public ev_int _STAT_ID;
        public ev_int _STAT_EXP;
        public ev_int _STAT_LEVEL;

        [DatabaseColumn(1)]
        [JsonAttrib(Name = "STAT_ID")]
        public StatType STAT_ID
        {
            get
            {
                // Any int casts to StatType, even one that names no defined enum value.
                return (StatType)(int)_STAT_ID;
            }
            set
            {
                _STAT_ID = (int)value;
            }
        }

        [DatabaseColumn(2)]
        [JsonAttrib(Name = "STAT_EXP")]
        public int STAT_EXP
        {
            get
            {
                return _STAT_EXP;
            }
            set
            {
                _STAT_EXP = value;
            }
        }

        [DatabaseColumn(3)]
        [JsonAttrib(Name = "STAT_LEVEL")]
        public int STAT_LEVEL
        {
            get
            {
                return _STAT_LEVEL;
            }
            set
            {
                _STAT_LEVEL = value;
            }
        }

        public StatItem()
        {
            STAT_LEVEL = 0;
            STAT_EXP = 0;
        }
    }
}
