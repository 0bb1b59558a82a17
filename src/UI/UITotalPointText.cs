/*
 * Drives the total-points label: caches its Animator, text and highlight sprite in Awake, then
 * sets the number or counts it toward a target, and fades the highlight with DOTween. Awake must
 * have run before any other member is used, since each one relies on the cached components.
 */
using DG.Tweening;
using UnityEngine;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.UI
{
    public class UITotalPointText : MonoBehaviour
    {
        private Animator _animator;
        private TMPro.TextMeshProUGUI _text;
        private SpriteRenderer _highlightSprite;
        private Tweener _animateTextTweener;

        public Transform Root
        {
            get { return transform.parent; }
        }

        private void Awake()
        {
            _animator = GetComponentInChildren<Animator>();
            _text = GetComponentInChildren<TMPro.TextMeshProUGUI>();
            _highlightSprite = transform.RecursiveFind("Highlight").GetComponent<SpriteRenderer>();
        }

        private void OnEnable()
        {
            // Runs the fade-out path, so the highlight is deactivated after 0.2 seconds rather
            // than at once.
            Highlight(false);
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

        public void AnimateIntText(int toNum)
        {
            // The current text is the tween's starting number, so it must already hold an integer.
            // Empty text skips the animation, and non-numeric text makes int.Parse throw.
            if (string.IsNullOrEmpty(_text.text))
            {
                return;
            }

            var fromNum = int.Parse(_text.text);
            if (_animateTextTweener != null)
            {
                // Kill(false) stops the previous count without jumping it to its end value, so the
                // new count starts from the number shown now.
                _animateTextTweener.Kill(false);
            }
            // Counts to toNum over 0.5 seconds, writing every integer along the way to the text.
            // OnComplete clears the reference, so the next call has nothing to kill.
            _animateTextTweener = DOTween.To(() => fromNum, value =>
            {
                fromNum = value;
                _text.text = value.ToString();
            }, toNum, .5f).OnComplete(() => { _animateTextTweener = null; });
        }

        /// <summary>
        /// 高亮显示
        /// </summary>
        /// <param name="visible"></param>
        public void Highlight(bool visible)
        {
            if (visible)
            {
                _highlightSprite.gameObject.SetActive(true);
                var startColor = _highlightSprite.color;
                startColor.a = 0;
                var endColor = startColor;
                endColor.a = 1;
                _highlightSprite.color = startColor;
                // Tween ids are fixed strings, so killing by id stops that fade on every instance,
                // not only this one.
                DOTween.Kill("TotalPointHightlightFadeOut", false);
                DOTween.To(() => startColor, value =>
                {
                    startColor = value;
                    _highlightSprite.color = startColor;
                }, endColor, .2f).SetId("TotalPointHightlightFadeIn");
            }
            else
            {
                var startColor = _highlightSprite.color;
                startColor.a = 1;
                var endColor = startColor;
                endColor.a = 0;
                // Alpha is set to 1 first, so fading out always starts from fully visible.
                _highlightSprite.color = startColor;
                DOTween.Kill("TotalPointHightlightFadeIn", false);
                DOTween.To(() => startColor, value =>
                {
                    startColor = value;
                    _highlightSprite.color = startColor;
                }, endColor, .2f).OnComplete(() => { _highlightSprite.gameObject.SetActive(false); })
                    .SetId("TotalPointHightlightFadeOut");
            }
        }

        public void ForceHighlight(bool visible)
        {
            _highlightSprite.gameObject.SetActive(visible);
        }
    }
}
