/*
 * Picks distinct indexes at random, where a larger weight makes an index proportionally more
 * likely on each draw.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Battle.Utility
{
    /// <summary>
    /// 权重相关操作
    /// </summary>
    public static class WeightUtility
    {
        /// <summary>
        /// 根据权重随机选择count个下标
        /// </summary>
        /// <param name="weights"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static int[] RandomGetIndexs(List<int> weights, int count)
        {
            // Logs an error and returns null when weights is null or has fewer entries than count.
            if (weights == null || weights.Count < count)
            {
                Debug.LogError("Count less than elements");
                return null;
            }

            // Works on a copy because chosen entries are set to zero below, and the caller's
            // weights must stay intact.
            weights = weights.ToList();
            int[] indexs = new int[count];
            for (int i = 0; i < count; i++)
            {
                int totalWeight = weights.Sum();
                int random = ZzRandom.Range(0, totalWeight);
                // Walks the running total. With weights {10, 30, 60} and a draw of 25, index 0
                // fails (25 ≥ 10, leaving 15), and index 1 is chosen because 15 < 30.
                for (int j = 0; j < weights.Count; j++)
                {
                    if (random < weights[j])
                    {
                        indexs[i] = j;
                        weights[j] = 0; //下次防止再随到
                        break;
                    }
                    else
                    {
                        random -= weights[j];
                    }
                }
            }

            return indexs;
        }
    }
}
