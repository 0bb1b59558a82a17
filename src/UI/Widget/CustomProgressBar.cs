/*
 * Shows a clamped integer as a material-driven bar plus "value/max" text. Both animate over one
 * second with DOTween whenever Value or MaxValue changes.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace RensaNix.CatRun.UI.Widget
{
    public class CustomProgressBar : MonoBehaviour
    {
        private const string _barProperty = "_line";
        private Material _material;
        private TMPro.TextMeshProUGUI _textHp;
        private int _maxValue = 100;
        public int MaxValue
        {
            get { return _maxValue; }
            set
            {
                _maxValue = value;
                // Reassigning Value clamps it to the new maximum and redraws, so lowering MaxValue
                // from 100 to 50 drops a Value of 80 to 50.
                Value = Value;
            }
        }

        private int _value = 100;
        public int Value
        {
            get { return _value; }
            set
            {
                var lastValue = _value;
                _value = Mathf.Clamp(value, 0, MaxValue);
                UpdateBar(lastValue, _value);
            }
        }

        private void Awake()
        {
            _material = GetComponent<MeshRenderer>().material;
            _textHp = GetComponentInChildren<TMPro.TextMeshProUGUI>();
        }

        private void UpdateBar(int lastValue, int currentValue)
        {
            // The fill fraction is tweened into the shader float "_line", starting from the
            // material's current value. Awake must have run first, since it sets _material and
            // _textHp.
            float percent = 1f * Value / MaxValue;
            DOTween.To(() => _material.GetFloat(_barProperty), percentValue =>
            {
                _material.SetFloat(_barProperty, percentValue);
            }, percent, 1);
            DOTween.To(() => lastValue, newValue =>
            {
                _textHp.text = string.Format("{0}/{1}", newValue, MaxValue);
                lastValue = newValue;
            }, Value, 1);
        }
    }
}
