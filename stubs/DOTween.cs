// Replacement for DOTween (DG.Tweening), which no registry here serves: a small tween library with
// only the members that src/ calls. Tweens run on Engine.Step, linearly, on scaled time unless
// SetUpdate(true); a tween whose target is destroyed is dropped.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public enum LoopType { Restart, Yoyo }
    public enum LogBehaviour { Default, Verbose, ErrorsOnly }

    public abstract class Tween
    {
        public TweenCallback onComplete;
        internal float duration, elapsed;
        internal int loops = 1;
        internal LoopType loopType;
        internal bool relative, unscaled, begun;
        internal UnityEngine.Object target;

        internal Tween(UnityEngine.Object target, float duration)
        {
            this.target = target;
            this.duration = duration;
            DOTween.active.Add(this);
        }

        internal abstract void Begin();
        internal abstract void Apply(float fraction);

        internal float Length => loops < 0 ? float.PositiveInfinity : duration * loops;

        // Sets the tween to a time on its whole timeline, loops included.
        internal void Goto(float time)
        {
            if (!begun)
            {
                begun = true;
                Begin();
            }
            if (duration <= 0 || time >= Length)
            {
                Apply(loopType == LoopType.Yoyo && loops % 2 == 0 ? 0 : 1);
                return;
            }
            int loop = (int)(time / duration);
            float f = time / duration - loop;
            Apply(loopType == LoopType.Yoyo && loop % 2 == 1 ? 1 - f : f);
        }
    }

    public class Tweener : Tween
    {
        readonly Func<bool, Action<float>> begin;
        Action<float> set;

        // begin reads the start value (relative or not) and returns what sets a fraction.
        internal Tweener(UnityEngine.Object target, float duration, Func<bool, Action<float>> begin) : base(target, duration)
        {
            this.begin = begin;
        }

        internal override void Begin() => set = begin(relative);
        internal override void Apply(float fraction) => set(fraction);
    }

    public class Sequence : Tween
    {
        readonly List<(float at, Tween tween)> items = new List<(float, Tween)>();
        float last;

        internal Sequence() : base(null, 0) { }

        public Sequence Append(Tween t) => Insert(duration, t);

        public Sequence Join(Tween t) => Insert(last, t);

        public Sequence Insert(float atPosition, Tween t)
        {
            DOTween.active.Remove(t);
            items.Add((atPosition, t));
            last = atPosition;
            duration = Math.Max(duration, atPosition + t.Length);
            return this;
        }

        public float Duration() => duration;

        internal override void Begin()
        {
            foreach ((float _, Tween t) in items)
                t.Goto(0);
        }

        internal override void Apply(float fraction)
        {
            foreach ((float at, Tween t) in items)
                t.Goto(Math.Clamp(fraction * duration - at, 0, t.Length));
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> active = new List<Tween>();

        public static void Init(bool recycleAllByDefault, bool useSafeMode, LogBehaviour logBehaviour) { }

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return new Tweener(null, duration, rel =>
            {
                Vector3 a = getter(), b = rel ? a + endValue : endValue;
                return f => setter(Vector3.Lerp(a, b, f));
            });
        }

        public static Sequence Sequence() => new Sequence();

        internal static void Step(float deltaTime, float unscaledDeltaTime)
        {
            foreach (Tween t in active.ToArray())
            {
                if (t.target is not null && !t.target)
                {
                    active.Remove(t);
                    continue;
                }
                t.elapsed += t.unscaled ? unscaledDeltaTime : deltaTime;
                t.Goto(t.elapsed);
                if (t.elapsed >= t.Length)
                {
                    active.Remove(t);
                    t.onComplete?.Invoke();
                }
            }
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            t.unscaled = isIndependentUpdate;
            return t;
        }

        public static T SetRelative<T>(this T t) where T : Tween
        {
            t.relative = true;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops;
            t.loopType = loopType;
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOColor(this Image target, Color endValue, float duration)
        {
            return new Tweener(target, duration, rel =>
            {
                Color a = target.color;
                return f => target.color = Color.Lerp(a, endValue, f);
            });
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, duration, rel =>
            {
                Vector3 a = target.position, b = rel ? a + endValue : endValue;
                return f => target.position = Vector3.Lerp(a, b, f);
            });
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, duration, rel =>
            {
                Quaternion a = target.rotation, b = rel ? a * Quaternion.Euler(endValue) : Quaternion.Euler(endValue);
                return f => target.rotation = Quaternion.Lerp(a, b, f);
            });
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration) =>
            Axis(target, duration, endValue, 0, () => target.position, v => target.position = v);

        public static Tweener DOMoveY(this Transform target, float endValue, float duration) =>
            Axis(target, duration, endValue, 1, () => target.position, v => target.position = v);

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration) =>
            Axis(target, duration, endValue, 0, () => target.localPosition, v => target.localPosition = v);

        public static Tweener DOScaleY(this Transform target, float endValue, float duration) =>
            Axis(target, duration, endValue, 1, () => target.localScale, v => target.localScale = v);

        // Moves one axis only, so tweens of other axes can run beside it.
        static Tweener Axis(Transform target, float duration, float endValue, int axis, Func<Vector3> get, Action<Vector3> set)
        {
            return new Tweener(target, duration, rel =>
            {
                float a = axis == 0 ? get().x : get().y, b = rel ? a + endValue : endValue;
                return f =>
                {
                    Vector3 v = get();
                    if (axis == 0) v.x = a + (b - a) * f;
                    else v.y = a + (b - a) * f;
                    set(v);
                };
            });
        }
    }
}
