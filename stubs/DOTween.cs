// Stand-in for DOTween (DG.Tweening): tweens run on the engine stand-in's frames, from the next
// frame on, with their delay, ease, loops (each loop restarts from the start value) and
// completion callback.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public enum Ease
    {
        OutQuad,
        InOutSine,
        OutExpo
    }

    public class Tween
    {
        internal float delay;
        internal Ease ease;
        internal int loops = 1;
        internal Action onComplete;
        internal bool completed;
        private readonly Func<Action<float>> begin;
        private readonly float duration;

        /// <summary>
        /// begin reads the start value when the tween starts and gives what applies each eased step.
        /// </summary>
        internal Tween(Func<Action<float>> begin, float duration)
        {
            this.begin = begin;
            this.duration = duration;
            EngineHost.Run(Play());
        }

        private IEnumerator Play()
        {
            yield return null;
            if (delay > 0)
                yield return new WaitForSeconds(delay);
            Action<float> apply = begin();
            for (int loop = 0; loops < 0 || loop < loops; loop++)
            {
                float elapsed = 0;
                float t = 0;
                while (t < 1)
                {
                    t = duration > 0 ? Math.Min(1, elapsed / duration) : 1;
                    apply(Evaluate(t));
                    if (t < 1)
                        yield return null;
                    elapsed += Time.deltaTime;
                }
            }
            completed = true;
            if (onComplete != null)
                onComplete();
        }

        private float Evaluate(float t)
        {
            switch (ease)
            {
                case Ease.InOutSine:
                    return -(MathF.Cos(MathF.PI * t) - 1) / 2;
                case Ease.OutExpo:
                    return t >= 1 ? 1 : 1 - MathF.Pow(2, -10 * t);
                default:
                    return 1 - (1 - t) * (1 - t);
            }
        }
    }

    public static class DOTween
    {
        public static Tween To(Func<float> getter, Action<float> setter, float endValue, float duration)
        {
            return new Tween(() =>
            {
                float start = getter();
                return t => setter(start + (endValue - start) * t);
            }, duration);
        }
    }

    public static class TweenExtensions
    {
        public static T SetDelay<T>(this T tween, float delay) where T : Tween
        {
            tween.delay = delay;
            return tween;
        }

        public static T SetEase<T>(this T tween, Ease ease) where T : Tween
        {
            tween.ease = ease;
            return tween;
        }

        /// <summary>
        /// -1 loops for ever.
        /// </summary>
        public static T SetLoops<T>(this T tween, int loops) where T : Tween
        {
            tween.loops = loops;
            return tween;
        }

        public static T OnComplete<T>(this T tween, Action action) where T : Tween
        {
            tween.onComplete = action;
            return tween;
        }

        public static CustomYieldInstruction WaitForCompletion(this Tween tween)
        {
            return new WaitUntil(() => tween.completed);
        }

        public static Tween DOFade(this Graphic target, float endValue, float duration)
        {
            return new Tween(() =>
            {
                Color start = target.color;
                return t => target.color = new Color(start.r, start.g, start.b, start.a + (endValue - start.a) * t);
            }, duration);
        }

        public static Tween DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new Tween(() =>
            {
                Vector3 start = target.localScale;
                return t => target.localScale = Vector3.LerpUnclamped(start, endValue, t);
            }, duration);
        }

        public static Tween DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            return new Tween(() =>
            {
                Vector3 start = target.localPosition;
                return t => target.localPosition = new Vector3(start.x, start.y + (endValue - start.y) * t, start.z);
            }, duration);
        }
    }
}
