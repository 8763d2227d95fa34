using System;
using System.Collections.Generic;

namespace Evdebex.GameItem
{
    /// <summary>
    /// One entry of a weighted draw: the item and its weight.
    /// </summary>
    public class RandomItemData
    {
        public ulong Probability { get; set; }
        public object Item { get; set; }
    }

    public static class GameItemRandomChoice
    {
        /// <summary>
        /// Draws one entry with a chance of its Probability over the sum of all; null when the
        /// list is empty or every Probability is 0. The sum must fit in a long.
        /// </summary>
        public static RandomItemData ChoiceOne(List<RandomItemData> items)
        {
            ulong total = 0;
            foreach (var item in items)
            {
                total += item.Probability;
            }

            ulong roll = (ulong)Random.Shared.NextInt64((long)total);
            foreach (var item in items)
            {
                if (roll < item.Probability)
                {
                    return item;
                }
                roll -= item.Probability;
            }
            return null;
        }
    }
}
