using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Event;
using Evdebex.GameItem;
using Evdebex.Xml;

namespace Evdebex.GameCustomData
{
    [XmlRoot("GameCustomTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class GameCustomContainer
    {
        [XmlArray("Events"), XmlArrayItem("Event", typeof(GameCustomData))]
        public List<GameCustomData> items { get; set; }
    }

    /// <summary>
    /// A timed event rate: it applies from StartTime until EndTime. Target is the coach id for
    /// the training and coach employ kinds and the skill id for the skill upgrade kind; the other
    /// kinds leave it 0.
    /// </summary>
    public class GameCustomData
    {
        [XmlAttribute("Event_ID")]
        public int EventID;

        [XmlAttribute("Type")]
        public eEventType Type;

        [XmlAttribute("Target")]
        public int Target;

        [XmlAttribute("Rate")]
        public float Rate;

        [XmlAttribute("Start_Time")]
        public DateTime StartTime;

        [XmlAttribute("End_Time")]
        public DateTime EndTime;
    }

    /// <summary>
    /// The event rates by Event_ID. Each getter gives the rate of the first row of its kind and
    /// target that applies now, else the neutral value (rate 1, discount 0).
    /// </summary>
    public class GameCustomTable : KeyedTable<int, GameCustomData, GameCustomContainer, GameCustomTable>
    {
        protected override bool Build(ref string message, GameCustomContainer container, bool checkValidity)
        {
            return Build(ref message, container.items, data => data.EventID, "Event_ID");
        }

        private float GetRate(eEventType type, int target, float neutral)
        {
            DateTime now = DateTime.Now;
            foreach (var data in items.Values)
            {
                if (data.Type == type && data.Target == target && data.StartTime <= now && now < data.EndTime)
                {
                    return data.Rate;
                }
            }
            return neutral;
        }

        /// <summary>
        /// The upgrade rate of the glove's kind, its main option type; a glove of kind ANY has none.
        /// </summary>
        public float GetGloveUpgradeExpRate(GearItemData gloveData)
        {
            switch (gloveData.mainOptionType)
            {
                case MainOptionType.POWER_JAB: return GetRate(eEventType.GLOVE_UPGRADE_RATE_POWER_JAB, 0, 1f);
                case MainOptionType.POWER_HOOK: return GetRate(eEventType.GLOVE_UPGRADE_RATE_POWER_HOOK, 0, 1f);
                case MainOptionType.POWER_UPPERCUT: return GetRate(eEventType.GLOVE_UPGRADE_RATE_UPPERCUT, 0, 1f);
                case MainOptionType.HP: return GetRate(eEventType.GLOVE_UPGRADE_RATE_HP, 0, 1f);
                case MainOptionType.MEGAPUNCH: return GetRate(eEventType.GLOVE_UPGRADE_RATE_MEGAPUNCH, 0, 1f);
            }
            return 1f;
        }

        public float GetTrainigTimeRate(int coachId)
        {
            return GetRate(eEventType.TRAINING_TIME_RATE, coachId, 1f);
        }

        /// <summary>
        /// A percentage off the employ price.
        /// </summary>
        public float GetCoachEmployDiscountRate(int coachId)
        {
            return GetRate(eEventType.COACH_EMPLOY_DISCOUNT_RATE, coachId, 0f);
        }

        public float GetAlbaTimeRate()
        {
            return GetRate(eEventType.ALBA_TIME_RATE, 0, 1f);
        }

        /// <summary>
        /// The clan's part-time work (black gold income) has no kind of its own: the alba time
        /// rate applies to it too.
        /// </summary>
        public float GetClanAlbaTimeRate()
        {
            return GetRate(eEventType.ALBA_TIME_RATE, 0, 1f);
        }

        public float GetSkillUpgradeTimeRate(short skillId)
        {
            return GetRate(eEventType.SKILL_UPGRADE_TIME_RATE, skillId, 1f);
        }
    }
}
