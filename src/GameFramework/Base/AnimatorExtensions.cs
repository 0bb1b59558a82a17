using System.Collections;
using UnityEngine;

namespace RensaNix.CatRun.GameFramework.Base
{
    public static class AnimatorExtensions
    {
        /// <summary>
        /// Plays the state and returns a Coroutine, run by the nearest MonoBehaviour at or above the
        /// Animator, that ends once the state has played through.
        /// </summary>
        public static Coroutine PlayAnimation(this Animator animator, string stateName)
        {
            animator.Play(stateName);
            return animator.GetComponentInParent<MonoBehaviour>().StartCoroutine(WaitForState(animator));
        }

        private static IEnumerator WaitForState(Animator animator)
        {
            // The state that Play sets is entered on the next frame.
            yield return null;
            while (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1f)
            {
                yield return null;
            }
        }
    }
}
