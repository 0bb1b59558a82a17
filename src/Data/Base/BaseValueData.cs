/*
 * Concrete parameter values that can be added to or removed from one another, element by element.
 */
using RensaNix.CatRun.Ability;

namespace RensaNix.CatRun.Data.Base
{
    /// <summary>
    /// 从range转换而来，不存
    /// </summary>
    [System.Serializable]
    public class BaseValueData
    {
        public int Id;
        public float[] Parameters;

        /// <summary>
        /// Adds other's values position by position, so {1, 2} merged with {0.5, 1} becomes {1.5,
        /// 3}. other must be at least as long as this array, and UnMerge subtracts the same way to
        /// undo a Merge.
        /// </summary>
        public void Merge(BaseValueData other)
        {
            for (int i = 0; i < Parameters.Length; i++)
            {
                Parameters[i] += other.Parameters[i];
            }
        }
        
        public void UnMerge(BaseValueData other)
        {
            for (int i = 0; i < Parameters.Length; i++)
            {
                Parameters[i] -= other.Parameters[i];
            }
        }
    }
}
