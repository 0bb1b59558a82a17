using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Data.Base
{
    /// <summary>
    /// The range that one parameter of a BaseRangeData is rolled in.
    /// </summary>
    [System.Serializable]
    public class RangeFloat
    {
        public float Min;
        public float Max;

        public float GetRandomValue()
        {
            return ZzRandom.Range(Min, Max);
        }
    }
}
