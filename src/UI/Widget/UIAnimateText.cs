/*
 * Text widget that plays animations, sets text and colour, restores its starting colour, and
 * counts integer text toward a target.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.UI.Widget
{
    public class UIAnimateText : MonoBehaviour
    {
        private Animator _animator;
        private TMPro.TextMeshProUGUI _text;
        private Color _textColor;

        private void Awake()
        {
            _animator = GetComponentInChildren<Animator>();
            _text = GetComponentInChildren<TMPro.TextMeshProUGUI>();
            // Captured once, so ResetColor returns to the colour the text had when Awake ran, not
            // to a later SetColor value.
            _textColor = _text.color;
        }

        /// <summary>
        /// Animator播放某个动画
        /// </summary>
        /// <param name="clipName"></param>
        /// <returns></returns>
        public Coroutine PlayAnimation(string clipName)
        {
            if (_animator == null)
            {
                Debug.LogError("Can't find Animation");
                return null;
            }

            return _animator.PlayAnimation(clipName);
        }

        /// <summary>
        /// 设置文本
        /// </summary>
        /// <param name="text"></param>
        public void SetText(string text)
        {
            _text.text = text;
        }

        public void SetColor(Color color)
        {
            _text.color = color;
        }

        public void ResetColor()
        {
            _text.color = _textColor;
        }

        public void AnimateIntText(int to)
        {
            if (string.IsNullOrEmpty(_text.text))
            {
                return;
            }

            // The text must already hold an integer: empty text returns early, and non-numeric
            // text makes int.Parse throw.
            var from = int.Parse(_text.text);
            if (from != to)
            {
                // Each call starts a new 0.5-second count without stopping earlier ones.
                DOTween.To(() => from, value =>
                {
                    from = value;
                    _text.text = value.ToString();
                }, to, .5f);
            }
        }
    }
}
