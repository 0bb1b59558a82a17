/*
 * Formats lists as brace-wrapped debug strings and gathers array elements by a list of indexes;
 * every method is static and keeps no state.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace RensaNix.CatRun.Battle.Utility
{
    public static class ArrayUtility
    {
        /// <summary>
        /// Each value gets three decimals inside braces, followed by two spaces, so {1.5, 2} prints
        /// as "{1.500}  {2.000}  ". An empty list gives an empty string.
        /// </summary>
        public static string PrintFloat(List<float> list)
        {
            var sb = new StringBuilder();
            foreach (var item in list)
            {
                sb.Append("{" + string.Format("{0:F3}", item )+ "}  ");
            }
            return sb.ToString();
        }
        public static string PrintInt(List<int> list)
        {
            var sb = new StringBuilder();
            foreach (var item in list)
            {
                sb.Append("{" + string.Format("{0}", item )+ "}  ");
            }
            return sb.ToString();
        }
        public static string Print<T>(List<T> list)
        {
            var sb = new StringBuilder();
            foreach (var item in list)
            {
                sb.Append("{" + string.Format("{0}", item )+ "}  ");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 根据多个下标获取元素列表
        /// </summary>
        /// <param name="array"></param>
        /// <param name="indexs"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static T[] GetElements<T>(this T[] array, int[] indexs)
        {
            // The result follows the order of indexs and repeats an element when an index repeats.
            // Any index outside array throws IndexOutOfRangeException.
            T[] elements = new T[indexs.Length];
            for (int i = 0; i < indexs.Length; i++)
            {
                elements[i]= array[indexs[i]];
            }
            return elements;
        }
    }
}
