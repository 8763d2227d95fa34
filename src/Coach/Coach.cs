using Evdebex.Stat;
using System.Collections.Generic;

/**
 * @file	Coach.cs
 * @brief	코치 데이터
 * @date	2016.06.02 Thu
 **/

namespace Evdebex.Coach
{
    /// <summary>
    /// Coach data that adds the list of trainable stats to CoachItemData.
    /// </summary>
    public class Coach : CoachItemData
    {
        /// <summary>
        /// Neither constructor sets this list, so it is null until assigned.
        /// </summary>
        public List<TrainableStat> TrainableStats;

        public Coach()
        {
        }

        /// <summary>
        /// Only what the base constructor copies is carried over; TrainableStats stays null.
        /// </summary>
        public Coach(CoachItemData copy) : base(copy)
        {
        }
    }
}
