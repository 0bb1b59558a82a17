using UnityEngine;

namespace RensaNix.CatRun.Utility
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// The number with its sign in front: 5 gives "+5", -5 gives "-5", 0 gives "0".
        /// </summary>
        public static string ToSign(this float value)
        {
            return (value > 0 ? "+" : string.Empty) + value;
        }

        /// <summary>
        /// The descendant of that name at any depth, searched depth first; null if none.
        /// </summary>
        public static Transform RecursiveFind(this Transform transform, string name)
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                var child = transform.GetChild(i);
                var found = child.name == name ? child : child.RecursiveFind(name);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }
    }
}
