/*
 * Adds named children under a parent, or an Animator child whose controller holds one clip of a
 * given name and length.
 */
using UnityEngine;

namespace RensaNix.CatRun.Example
{
    /// <summary>
    /// Builds the children that the behaviours' Awake looks up.
    /// </summary>
    public static class Scene
    {
        public static GameObject Child(GameObject parent, string name)
        {
            var child = new GameObject(name);
            child.transform.SetParent(parent.transform);
            return child;
        }

        public static Animator AnimatorChild(GameObject parent, string clipName, float length)
        {
            var animator = Child(parent, "Animator").AddComponent<Animator>();
            // The clip's name is the state name that Play must be given for the state to play
            // through in length seconds.
            animator.runtimeAnimatorController = new RuntimeAnimatorController
            {
                animationClips = new[] { new AnimationClip { name = clipName, length = length } }
            };
            return animator;
        }
    }
}
