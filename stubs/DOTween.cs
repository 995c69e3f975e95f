// Stand-in for DOTween (DG.Tweening), which cannot be had here: tweens run on the frame loop of
// the Unity stand-in with delay, duration, From, loops and OnComplete. Values move linearly;
// the ease is accepted and ignored.
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T value);
}

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease { InOutQuad }

    public enum LoopType { Restart, Yoyo }

    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }

    public abstract class Tween
    {
        internal object target;
        internal float delay, duration, elapsed;
        internal int loops = 1;
        internal LoopType loopType;
        internal TweenCallback onComplete;
        internal bool started, killed;

        internal abstract void Begin();
        internal abstract void Apply(float t);

        public void Kill(bool complete = false)
        {
            if (complete && !killed) { Apply(1f); onComplete?.Invoke(); }
            killed = true;
        }

        /// <summary>Moves the tween on by dt; true once it has ended.</summary>
        internal bool Step(float dt)
        {
            if (killed || (target is UnityEngine.Object o && !o)) return true;
            if (delay > 0f) { delay -= dt; if (delay > 1e-4f) return false; dt = -delay; delay = 0f; }
            if (!started) { started = true; Begin(); }
            elapsed += dt;
            int done = duration <= 0f ? 1 : (int)((elapsed + 1e-4f) / duration);
            if (loops >= 0 && done >= loops)
            {
                Apply(loopType == LoopType.Yoyo && loops % 2 == 0 ? 0f : 1f);
                killed = true;
                onComplete?.Invoke();
                return true;
            }
            float t = duration <= 0f ? 1f : (elapsed - done * duration) / duration;
            Apply(loopType == LoopType.Yoyo && done % 2 == 1 ? 1f - t : t);
            return false;
        }
    }

    /// <summary>
    /// Sequence here is an empty class and not a tween; in DOTween it is a Tween that chains others
    /// through Append, Join and Insert.
    /// </summary>
    public class Sequence { }

    public class Tweener : Tween
    {
        internal Action begin;
        internal Action<float> apply;
        internal override void Begin() => begin?.Invoke();
        internal override void Apply(float t) => apply(t);
    }

    public class Tweener<T> : Tweener
    {
        private readonly DOSetter<T> setter;
        private T from;
        private readonly T to;
        private bool hasFrom;

        internal Tweener(DOGetter<T> getter, DOSetter<T> setter, T to, float duration, Func<T, T, float, T> lerp)
        {
            this.setter = setter;
            this.to = to;
            this.duration = duration;
            begin = () => { if (!hasFrom) from = getter(); };
            apply = t => setter(lerp(from, this.to, t));
        }

        /// <summary>Sets the value to fromValue now and tweens from it to the end value.</summary>
        public Tweener<T> From(T fromValue)
        {
            from = fromValue;
            hasFrom = true;
            setter(fromValue);
            return this;
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> tweens = new List<Tween>();

        internal static void Step(float dt)
        {
            foreach (var tween in tweens.ToList())
                if (tween.Step(dt)) tweens.Remove(tween);
        }

        internal static Tweener<T> Add<T>(object target, DOGetter<T> getter, DOSetter<T> setter, T to, float duration, Func<T, T, float, T> lerp)
        {
            var tween = new Tweener<T>(getter, setter, to, duration, lerp) { target = target };
            tweens.Add(tween);
            return tween;
        }

        public static Tweener<float> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration) =>
            Add(null, getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t);

        public static Tweener<Color> To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration) =>
            Add(null, getter, setter, endValue, duration, Color.LerpUnclamped);

        internal static int Kill(object target, bool complete)
        {
            var found = tweens.Where(t => t.target == target).ToList();
            foreach (var t in found) { t.Kill(complete); tweens.Remove(t); }
            return found.Count;
        }
    }

    public static class TweenSettingsExtensions
    {
        /// <summary>
        /// Unlike here, DOTween eases even tweens that never call SetEase, using Ease.OutQuad by
        /// default.
        /// </summary>
        public static T SetEase<T>(this T tween, Ease ease) where T : Tween => tween;
        public static T SetDelay<T>(this T tween, float delay) where T : Tween { tween.delay = delay; return tween; }
        public static T OnComplete<T>(this T tween, TweenCallback action) where T : Tween { tween.onComplete = action; return tween; }

        public static T SetLoops<T>(this T tween, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            tween.loops = loops;
            tween.loopType = loopType;
            return tween;
        }
    }

    public static class ShortcutExtensions
    {
        private static Tweener<Vector3> Vector(Transform t, DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 to, float duration) =>
            DOTween.Add(t, getter, setter, to, duration, Vector3.LerpUnclamped);

        public static Tweener<Vector3> DOScale(this Transform t, Vector3 endValue, float duration) =>
            Vector(t, () => t.localScale, v => t.localScale = v, endValue, duration);

        public static Tweener<Vector3> DOScale(this Transform t, float endValue, float duration) =>
            t.DOScale(new Vector3(endValue, endValue, endValue), duration);

        /// <summary>
        /// snapping is ignored here and in the other shortcuts; in DOTween, true rounds each value
        /// to whole numbers.
        /// </summary>
        public static Tweener<Vector3> DOLocalMove(this Transform t, Vector3 endValue, float duration, bool snapping = false) =>
            Vector(t, () => t.localPosition, v => t.localPosition = v, endValue, duration);

        public static Tweener<Vector3> DOLocalMoveY(this Transform t, float endValue, float duration, bool snapping = false) =>
            Vector(t, () => t.localPosition, v => t.localPosition = new Vector3(t.localPosition.x, v.y, t.localPosition.z), new Vector3(0f, endValue, 0f), duration);

        public static Tweener<Vector3> DOMove(this Transform t, Vector3 endValue, float duration, bool snapping = false) =>
            Vector(t, () => t.position, v => t.position = v, endValue, duration);

        /// <summary>
        /// mode is ignored, so angles interpolate component by component as plain Euler values;
        /// DOTween's Fast mode turns the shortest way.
        /// </summary>
        public static Tweener<Vector3> DOLocalRotate(this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) =>
            Vector(t, () => t.localEulerAngles, v => t.localEulerAngles = v, endValue, duration);

        public static Tweener<Vector3> DORotate(this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) =>
            Vector(t, () => t.eulerAngles, v => t.eulerAngles = v, endValue, duration);

        /// <summary>Punches and shakes swing around the start value and end on it.</summary>
        private static Tweener<Vector3> Swing(Transform t, DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 strength, float duration, int vibrato)
        {
            Vector3 start = Vector3.zero;
            var tween = DOTween.Add(t, () => Vector3.zero, v => setter(start + v), Vector3.zero, duration,
                (a, b, k) => strength * ((float)Math.Sin(Math.PI * 2 * vibrato * k) * (1f - k)));
            tween.begin += () => start = getter();
            return tween;
        }

        /// <summary>
        /// elasticity is ignored here, while DOTween uses it to set how far the punch swings back
        /// past the start value.
        /// </summary>
        public static Tweener<Vector3> DOPunchScale(this Transform t, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f) =>
            Swing(t, () => t.localScale, v => t.localScale = v, punch, duration, vibrato);

        /// <summary>
        /// DOTween shakes in random directions; here a shake is the same fading sine as a punch, so
        /// it repeats exactly.
        /// </summary>
        public static Tweener<Vector3> DOShakePosition(this Transform t, float duration, Vector3 strength, int vibrato = 10) =>
            Swing(t, () => t.position, v => t.position = v, strength, duration, vibrato);

        public static Tweener<Vector3> DOShakeRotation(this Transform t, float duration, Vector3 strength, int vibrato = 10) =>
            Swing(t, () => t.eulerAngles, v => t.eulerAngles = v, strength, duration, vibrato);

        public static Tweener<Vector3> DOAnchorPos(this RectTransform t, Vector2 endValue, float duration, bool snapping = false) =>
            Vector(t, () => t.anchoredPosition, v => t.anchoredPosition = v, endValue, duration);

        public static Tweener<Vector3> DOAnchorPosX(this RectTransform t, float endValue, float duration, bool snapping = false) =>
            Vector(t, () => t.anchoredPosition, v => t.anchoredPosition = new Vector2(v.x, t.anchoredPosition.y), new Vector3(endValue, 0f), duration);

        public static Tweener<float> DOFillAmount(this Image image, float endValue, float duration) =>
            DOTween.Add(image, () => image.fillAmount, v => image.fillAmount = v, endValue, duration, (a, b, k) => a + (b - a) * k);

        public static int DOKill(this Component target, bool complete = false) => DOTween.Kill(target, complete);
    }
}
