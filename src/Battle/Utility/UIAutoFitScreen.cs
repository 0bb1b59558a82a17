/*
 * Sets this object's uniform local scale once in Awake from the screen's width-to-height ratio. An
 * aspect within 0.01 of one of five reference ratios takes that ratio's scale field. An aspect
 * between two references gets a linearly interpolated scale. An aspect below the lowest reference
 * or above 16:9 is clamped to the end scale.
 */
using UnityEngine;

namespace RensaNix.CatRun.Battle.Utility
{
    public class UIAutoFitScreen : MonoBehaviour
    {
        private const float _aspect27_20 = 1.3339844f;
        private const float _aspect3_2 = 1.5f;
        private const float _aspect16_10 = 1.6f;
        private const float _aspect16_9 = 1.7777778f;
        private const float _aspect24_11 = 2.1653333f;

        public float Scale16_9;
        public float Scale16_10;
        public float Scale3_2;
        public float Scale27_20;
        public float Scale24_11;

        private void Awake()
        {
            Debug.Log(string.Format("WxH:{0} x {1}", Screen.width, Screen.height));
            float aspect = ((float)Screen.width) / Screen.height;
            // The current scale is read here, but every branch below replaces it, so the existing
            // scale is always overwritten.
            Vector3 scale = transform.localScale;
            if (Mathf.Abs(aspect - _aspect16_9) < 0.01f)
            {
                scale = new Vector3(Scale16_9, Scale16_9, Scale16_9);
            }
            else if (Mathf.Abs(aspect - _aspect16_10) < 0.01f)
            {
                scale = new Vector3(Scale16_10, Scale16_10, Scale16_10);
            }
            else if (Mathf.Abs(aspect - _aspect3_2) < 0.01f)
            {
                scale = new Vector3(Scale3_2, Scale3_2, Scale3_2);
            }
            else if (Mathf.Abs(aspect - _aspect27_20) < 0.01f)
            {
                scale = new Vector3(Scale27_20, Scale27_20, Scale27_20);
            }
            else if (Mathf.Abs(aspect - _aspect24_11) < 0.01f)
            {
                scale = new Vector3(Scale24_11, Scale24_11, Scale24_11);
            }
            else
            {
                // An aspect below the lowest reference uses the 27:20 scale unchanged.
                if (aspect < _aspect27_20)
                {
                    scale = new Vector3(Scale27_20, Scale27_20, Scale27_20);
                }
                else if (aspect < _aspect3_2)
                {
                    // If Scale27_20 is 0.8 and Scale3_2 is 1.0, an aspect halfway between those
                    // references gives 0.9 on every axis.
                    var v = GetMiddlePoint(aspect, _aspect27_20, Scale27_20, _aspect3_2, Scale3_2);
                    scale = new Vector3(v, v, v);
                }
                else if (aspect < _aspect16_10)
                {
                    var v = GetMiddlePoint(aspect, _aspect3_2, Scale3_2, _aspect16_10, Scale16_10);
                    scale = new Vector3(v, v, v);
                }
                else if (aspect < _aspect16_9)
                {
                    var v = GetMiddlePoint(aspect, _aspect16_10, Scale16_10, _aspect16_9, Scale16_9);
                    scale = new Vector3(v, v, v);
                }
                else
                {
                    // Aspects above 16:9 that missed the tolerance checks, including those between
                    // 16:9 and 24:11, take Scale24_11 directly.
                    scale = new Vector3(Scale24_11, Scale24_11, Scale24_11);
                }
            }

            transform.localScale = scale;
        }

        /// <summary>
        /// Linear interpolation from startValue at start to endValue at end. The divisor is never
        /// zero because each caller passes two different references.
        /// </summary>
        private float GetMiddlePoint(float aspect, float start, float startValue, float end, float endValue)
        {
            return startValue + (endValue - startValue) * (aspect - start) / (end - start);
        }
    }
}
