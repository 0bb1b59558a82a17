/*
 * Random helpers built on ZzRandom: picking distinct elements, shuffling, and raw random integers.
 * Each list method works on a new list, so the caller's list keeps its order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Battle.Utility
{
    public static class RandomUtility
    {
        public static List<T> RandomGetElements<T>(List<T> list, int count)
        {
            List<T> result = list.ToList(); //克隆列表避免原数据被修改
            // When count reaches or exceeds the list size, the whole copy comes back in its
            // original order without shuffling. An empty list returns empty.
            if (result.Count == 0 || result.Count <= count)
            {
                return result;
            }

            // Partial Fisher–Yates shuffle. Step i swaps slot i with a randomly chosen slot from i
            // onward, so after count steps the first count slots hold distinct picks.
            for (int i = 0; i < count; i++)
            {
                int randomIndex = ZzRandom.Range(i, result.Count);
                var temp = result[randomIndex];
                result[randomIndex] = result[i];
                result[i] = temp;
            }

            return result.Take(count).ToList();
        }

        /// <summary>
        /// Same algorithm as the List overload, used for read-only sources.
        /// </summary>
        public static IList<T> RandomGetElements<T>(IReadOnlyList<T> list, int count)
        {
            List<T> result = list.ToList(); //克隆列表避免原数据被修改
            if (result.Count == 0 || result.Count <= count)
            {
                return result;
            }

            for (int i = 0; i < count; i++)
            {
                int randomIndex = ZzRandom.Range(i, result.Count);
                var temp = result[randomIndex];
                result[randomIndex] = result[i];
                result[i] = temp;
            }

            return result.Take(count).ToList();
        }

        /// <summary>
        /// 打乱数组元素
        /// </summary>
        /// <param name="list"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static List<T> Scramble<T>(List<T> list)
        {
            List<T> result = new List<T>();
            foreach (var item in list)
            {
                // Each item is inserted at a random position in the list built so far, which
                // shuffles the copy. The first item can only go at position 0.
                int location = ZzRandom.Range(0, result.Count + 1);
                result.Insert(location, item);
            }

            return result;
        }

        public static List<T> Scramble<T>(IReadOnlyList<T> list)
        {
            List<T> result = new List<T>();
            foreach (T item in list)
            {
                int location = ZzRandom.Range(0, result.Count + 1);
                result.Insert(location, item);
            }

            return result;
        }

        public static int RandomInt()
        {
            return ZzRandom.Range(int.MinValue, int.MaxValue);
        }

        public static int RandomIntInFloat()
        {
            return ZzRandom.Range(-100000, 100000);
        }
    }
}
