/*
 * Integer with an optional range: reading Value clamps to [min, max], while RealValue returns the
 * stored number unclamped.
 */
using UnityEngine;

namespace RensaNix.CatRun.Map.Battle.Value
{
    public class ValueInt
    {
        private int _value;

        public int Value
        {
            get { return Mathf.Clamp(_value, _min, _max); }
            set { _value = value; }
        }
        public int RealValue
        {
            get { return _value; }
        }
        private int _min;
        /// <summary>
        /// Unless the range constructor is used, the bounds stay at 0 and int.MaxValue, so negative
        /// values read as 0.
        /// </summary>
        private int _max = int.MaxValue;

        public float GetPercent()
        {
            if (_max == _min)
            {
                return 0.5f;
            }

            // With a range of 0 to 200, a value of 50 gives 0.25. A stored 250 reads as 200 and
            // gives 1.
            return (Mathf.Abs(Value - _min) * 1f) / (Mathf.Abs(_max - _min));
        }

        public ValueInt()
        {
        }

        public ValueInt(int value)
        {
            this._value = value;
        }

        public ValueInt(int value, int min, int max)
        {
            this._value = value;
            this._min = min;
            this._max = max;
        }
    }
}
