/*
 * Holds an id and one range per parameter, and rolls them into a concrete BaseValueData with one
 * random value per range.
 */
namespace RensaNix.CatRun.Data.Base
{
    [System.Serializable]
    public class BaseRangeData
    {
        public int Id;
        public RangeFloat[] Parameters;

        public BaseValueData CreateValueData()
        {
            var data = new BaseValueData();
            data.Id = Id;
            data.Parameters = GetRandomParameters();
            return data;
        }
        public float[] GetRandomParameters()
        {
            // A null range array gives null parameters, not an empty array.
            if (Parameters == null)
            {
                return null;
            }

            float[] paras = new float[Parameters.Length];
            for (int i = 0; i < Parameters.Length; i++)
            {
                paras[i] = Parameters[i].GetRandomValue();
            }

            return paras;
        }
    }
}
