/*
 * Sets this object's local Z once in Awake from the screen's width-to-height ratio. An aspect
 * within 0.01 of one of five reference ratios takes that ratio's distance field. An aspect between
 * two references is interpolated linearly between their distances. An aspect below the lowest
 * reference takes DisZ2720, and one above 16:9 takes DisZ2411.
 */
using UnityEngine;

namespace RensaNix.CatRun.Battle.Utility
{
    public class AutoFitScreen : MonoBehaviour
    {
        private const float _aspect27_20 = 1.3339844f;
        private const float _aspect3_2 = 1.5f;
        private const float _aspect16_10 = 1.6f;
        private const float _aspect16_9 = 1.7777778f;
        private const float _aspect24_11 = 2.1653333f;

        public float DisZ2720;

        public float DisZ2411;

        public float DissZ169 = -22.23014f;


        public float DisZ1610 = -36.5f;

        public float DisZ32 = -45f;
        
        private void Awake()
        {
            Debug.Log(string.Format("WxH:{0} x {1}", Screen.width, Screen.height));
            // Casting to float first avoids integer division, which would turn 1920 / 1080 into 1.
            float aspect = ((float) Screen.width) / Screen.height;
            var position = transform.localPosition;
            if (Mathf.Abs(aspect - _aspect16_9) < 0.01f)
            {
                position.z = DissZ169;
            }
            else if (Mathf.Abs(aspect - _aspect16_10) < 0.01f)
            {
                position.z = DisZ1610;
            }
            else if (Mathf.Abs(aspect - _aspect3_2) < 0.01f)
            {
                position.z = DisZ32;
            }
            else if (Mathf.Abs(aspect - _aspect27_20) < 0.01f)
            {
                position.z = DisZ2720;
            }
            else if (Mathf.Abs(aspect - _aspect24_11) < 0.01f)
            {
                position.z = DisZ2411;
            }
            else
            {
                // No reference matched within tolerance, so the aspect is placed between its
                // neighbouring references or clamped to an end value.
                if (aspect < _aspect27_20)
                {
                    position.z = DisZ2720;
                }
                else if (aspect < _aspect3_2)
                {
                    // With the default field values, an aspect of 1.55 lies halfway between 1.5
                    // and 1.6, so z = -45 + (-36.5 - -45) * 0.5 = -40.75.
                    position.z = GetMiddlePoint(aspect, _aspect27_20, DisZ2720, _aspect3_2, DisZ32);
                }
                else if (aspect < _aspect16_10)
                {
                    position.z = GetMiddlePoint(aspect, _aspect3_2, DisZ32, _aspect16_10, DisZ1610);
                }
                else if (aspect < _aspect16_9)
                {
                    position.z = GetMiddlePoint(aspect, _aspect16_10, DisZ1610, _aspect16_9, DissZ169);
                }
                else
                {
                    // Every aspect above 16:9 that missed the checks, including those between 16:9
                    // and 24:11, takes DisZ2411 without interpolation.
                    position.z = DisZ2411;
                }
            }

            transform.localPosition = position;
        }

        /// <summary>
        /// Linear interpolation that returns startValue when aspect equals start and endValue when
        /// aspect equals end. Callers only pass aspects that lie between the two references.
        /// </summary>
        private float GetMiddlePoint(float aspect, float start, float startValue, float end, float endValue)
        {
            return startValue + (endValue - startValue) * (aspect - start) / (end - start);
        }
    }
}
