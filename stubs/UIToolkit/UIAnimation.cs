// Replacement for the UIToolkit GUI library, written from the game's calls: tweens of UIObjects and easing functions.
using System;
using UnityEngine;

namespace Easing
{
    public static class Linear
    {
        public static float easeIn(float t)
        {
            return t;
        }
    }
}

// A running tween of an object's position, advanced by UI.instance every frame over scaled time (Time.deltaTime).
public class UIAnimation
{
    internal readonly UIObject target;
    readonly Vector3 from, to;
    readonly float duration;
    readonly Func<float, float> ease;
    float elapsed;

    internal UIAnimation(UIObject target, float duration, Vector3 from, Vector3 to, Func<float, float> ease)
    {
        this.target = target;
        this.duration = duration;
        this.from = from;
        this.to = to;
        this.ease = ease;
    }

    // Moves the object on by dt; true once finished.
    internal bool step(float dt)
    {
        elapsed += dt;
        float t = duration <= 0f ? 1f : Mathf.Clamp01(elapsed / duration);
        float e = ease != null ? ease(t) : t;
        target.position = from + (to - from) * e;
        return t >= 1f;
    }
}

public static class UIObjectAnimationExtensions
{
    // Moves the object's (local) position to `target` over `duration` seconds of scaled time.
    public static UIAnimation positionTo(this UIObject sprite, float duration, Vector3 target, Func<float, float> ease)
    {
        UIAnimation a = new UIAnimation(sprite, duration, sprite.position, target, ease);
        if (UI.instance != null)
            UI.instance.startAnimation(a);
        else
            a.step(float.MaxValue);
        return a;
    }
}
