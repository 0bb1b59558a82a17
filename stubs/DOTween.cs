// Stand-in for DOTween (DG.Tweening), not its code: a tween reads its start value on its first
// frame, moves linearly with Host.Frame and sets the end value exactly on its last, then runs
// OnComplete. Tweens can be killed one by one or by id.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);

    public delegate void TweenCallback();

    public sealed class Tweener
    {
        private readonly Action _readStart;
        private readonly Action<float> _apply;
        private readonly float _duration;
        private float _elapsed;
        private bool _started;
        private TweenCallback _onComplete;

        internal Tweener(Action readStart, Action<float> apply, float duration)
        {
            _readStart = readStart;
            _apply = apply;
            _duration = duration;
        }

        internal object Id { get; private set; }

        public Tweener OnComplete(TweenCallback action)
        {
            _onComplete = action;
            return this;
        }

        public Tweener SetId(object id)
        {
            Id = id;
            return this;
        }

        /// <summary>
        /// complete true sets the end value and runs OnComplete first.
        /// </summary>
        public void Kill(bool complete = false)
        {
            DOTween.Remove(this, complete);
        }

        /// <summary>
        /// Moves on by deltaTime; true once the end value is set.
        /// </summary>
        internal bool Step(float deltaTime)
        {
            if (!_started)
            {
                _started = true;
                _readStart();
            }
            _elapsed += deltaTime;
            var fraction = _duration > 0f ? Math.Min(1f, _elapsed / _duration) : 1f;
            _apply(fraction);
            return fraction >= 1f;
        }

        internal void Complete()
        {
            if (_onComplete != null)
            {
                _onComplete();
            }
        }
    }

    public static class DOTween
    {
        private static readonly List<Tweener> _tweens = new List<Tweener>();

        public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
        {
            var start = 0;
            return Add(new Tweener(() => start = getter(),
                f => setter((int)Math.Round(start + (endValue - start) * (double)f)), duration));
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            var start = 0f;
            return Add(new Tweener(() => start = getter(), f => setter(Lerp(start, endValue, f)), duration));
        }

        public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            var start = default(Color);
            return Add(new Tweener(() => start = getter(), f => setter(new Color(Lerp(start.r, endValue.r, f),
                Lerp(start.g, endValue.g, f), Lerp(start.b, endValue.b, f), Lerp(start.a, endValue.a, f))), duration));
        }

        /// <summary>
        /// Kills every tween with this id; returns how many.
        /// </summary>
        public static int Kill(object targetOrId, bool complete = false)
        {
            var killed = _tweens.FindAll(tween => Equals(tween.Id, targetOrId));
            foreach (var tween in killed)
            {
                Remove(tween, complete);
            }
            return killed.Count;
        }

        internal static void Remove(Tweener tween, bool complete)
        {
            if (_tweens.Remove(tween) && complete)
            {
                tween.Step(float.PositiveInfinity);
                tween.Complete();
            }
        }

        internal static void Update(float deltaTime)
        {
            foreach (var tween in _tweens.ToArray())
            {
                if (_tweens.Contains(tween) && tween.Step(deltaTime))
                {
                    _tweens.Remove(tween);
                    tween.Complete();
                }
            }
        }

        private static Tweener Add(Tweener tween)
        {
            _tweens.Add(tween);
            return tween;
        }

        /// <summary>
        /// Exactly from at 0 and exactly to at 1.
        /// </summary>
        private static float Lerp(float from, float to, float fraction)
        {
            return from * (1f - fraction) + to * fraction;
        }
    }
}
