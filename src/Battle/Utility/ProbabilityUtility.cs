/*
 * Turns probabilities and weights into display labels and fractions into percent text. Fixed
 * five-tier labels cover probabilities in [0,1] and weights in [0,100], and a caller-supplied
 * threshold array covers other weight ranges. Each threshold is an inclusive upper bound, checked
 * from lowest to highest, so the first bound a value does not exceed picks its label.
 */
using System;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Battle.Utility
{
    public class ProbabilityUtility
    {
        /// <summary>
        /// 计算概率描述[0,1]
        /// </summary>
        /// <returns></returns>
        public static string GetProbabilityDescription(float probability)
        {
            // A boundary belongs to the lower tier, so 0.2 maps to the first label and 0.21 to the
            // second. Values below 0 fall in the first tier and values above 1 in the last.
            if (probability<=0.2f)
            {
                return "略微";
            }
            else if (probability<=0.4f)
            {
                return "小幅";
            }
            else if (probability<=0.6f)
            {
                return "中幅";
            }
            else if (probability<=0.8f)
            {
                return "大幅";
            }
            else
            {
                return "极大";
            }
        }
        /// <summary>
        /// 计算权重描述[0,100]
        /// </summary>
        /// <param name="weight"></param>
        /// <returns></returns>
        public static string GetWeightDescription(int weight)
        {
            // Same five tiers scaled by 100, so 40 gives the second label and 41 the third.
            if (weight<=20)
            {
                return "略微";
            }
            else if (weight<=40)
            {
                return "小幅";
            }
            else if (weight<=60)
            {
                return "中幅";
            }
            else if (weight<=80)
            {
                return "大幅";
            }
            else
            {
                return "极大";
            }
        }
        
        /// <summary>
        /// 计算权重描述
        /// </summary>
        /// <param name="weight"></param>
        /// <param name="weightRange">[小~中]=>[中~大]，来自[小~中~大]，从小到大排</param>
        /// <returns></returns>
        public static string GetWeightDescription(int weight, int[] weightRange)
        {
            // weightRange must be sorted ascending. Any length other than 2 or 4 logs an error and
            // returns null.
            if (weightRange.Length != 2 && weightRange.Length!=4)
            {
                UnityEngine.Debug.LogError(string.Format("Can't divide range, range count is {0}", weightRange.Length));
                return null;
            }
            switch (weightRange.Length)
            {
                // Two bounds give three labels. With {30, 70}, a weight of 30 gets the first
                // label, 50 the second and 71 the third.
                case 2:
                    if (weight<=weightRange[0])
                    {
                        return "小幅";
                    }
                    else if (weight<=weightRange[1])
                    {
                        return "中幅";
                    }
                    else
                    {
                        return "大幅";
                    }
                // Four bounds give all five labels, and the last label is used only above the
                // final bound.
                case 4:
                    if (weight<=weightRange[0])
                    {
                        return "略微";
                    }
                    else if (weight<=weightRange[1])
                    {
                        return "小幅";
                    }
                    else if (weight<=weightRange[2])
                    {
                        return "中幅";
                    }
                    else if (weight<=weightRange[3])
                    {
                        return "大幅";
                    }
                    else
                    {
                        return "极大";
                    }
            }
            
            return null;
        }
        public static string FloatToPercent(float probability, int digits = 2, bool hasSymbol = false)
        {
            // Rounds to digits decimals before multiplying by 100, so 0.456 with digits 2 becomes
            // about 46. The % sign is appended only when hasSymbol is true.
            return Math.Round(probability, digits) * 100 + (hasSymbol ? "%" : string.Empty);
        }

        public static string ToSignPercent(float probability, int digits = 2, bool hasSymbol = false)
        {
            // Same rounding and scaling as FloatToPercent, but the number passes through ToSign
            // before the optional % is added.
            return ((float)(Math.Round(probability, digits) * 100)).ToSign() + (hasSymbol ? "%" : string.Empty);
        }
    }
}
