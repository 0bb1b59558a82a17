/*
 * UIButton that can also play named Animator states. The Animator is found on itself or a child in
 * Awake, so subclasses that override Awake must call base.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RensaNix.CatRun.UI.Widget
{
    public class UIAnimateButton : UIButton
    {
        private Animator _animator;

        protected virtual void Awake()
        {
            _animator = GetComponentInChildren<Animator>();
        }

        public void PlayAnimation(string clipName)
        {
            if (_animator == null)
            {
                Debug.LogError("Can't find Animation");
                return;
            }

            _animator.Play(clipName);
        }
    }
}
