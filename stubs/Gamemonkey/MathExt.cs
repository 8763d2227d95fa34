// Stand-in for the outside Gamemonkey math helpers, which can't be had here.
// Only the members CommonLogicFunc calls.
using System;

namespace Gamemonkey
{
    public static class MathExt
    {
        public static decimal RoundUp(decimal value)
        {
            return Math.Ceiling(value);
        }

        public static double RoundUp(double value)
        {
            return Math.Ceiling(value);
        }

        public static double RoundDown(double value)
        {
            return Math.Floor(value);
        }

        public static float Min(float a, float b)
        {
            return Math.Min(a, b);
        }

        public static double Min(params double[] values)
        {
            double min = values[0];
            for (int i = 1; i < values.Length; i++)
            {
                min = Math.Min(min, values[i]);
            }
            return min;
        }
    }
}
