// Stand-in for DOTween (DG.Tweening): a tween counts its duration in game time, then applies its
// end value and calls OnComplete. A tween whose target object is destroyed first is dropped.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum RotateMode
    {
        WorldAxisAdd
    }

    public class Tween
    {
        TweenCallback onComplete;

        internal Tween(GameObject target, float duration, Action apply)
        {
            Engine.Schedule(target, duration, () =>
            {
                apply();
                if (onComplete != null)
                {
                    onComplete();
                }
            });
        }

        public Tween OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tween DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode)
        {
            return new Tween(target.gameObject, duration, () => target.eulerAngles += endValue);
        }

        public static Tween DOBlendableColor(this Material target, Color endValue, float duration)
        {
            return new Tween(target.owner, duration, () => target.color = endValue);
        }
    }
}
