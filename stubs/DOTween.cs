// Stand-in for DOTween (DG.Tweening): linear tweens that advance with the engine's frames.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening;

public enum Ease
{
    Linear
}

public class Tweener
{
    internal Action<float> apply;
    internal float duration, delay, elapsed;
    internal bool unscaled;
    internal Action onComplete;

    public Tweener SetDelay(float seconds)
    {
        delay = seconds;
        return this;
    }

    public Tweener SetUpdate(bool isIndependentUpdate)
    {
        unscaled = isIndependentUpdate;
        return this;
    }

    public Tweener SetEase(Ease ease) => this;

    public Tweener OnComplete(Action action)
    {
        onComplete = action;
        return this;
    }
}

public static class DOTween
{
    private static TweenRunner runner;

    public static Tweener To(Func<int> getter, Action<int> setter, int endValue, float duration)
    {
        return Play(getter(), value => setter((int)Math.Round(value)), endValue, duration);
    }

    internal static Tweener Play(float start, Action<float> set, float end, float duration)
    {
        if (runner == null)
        {
            runner = new GameObject("[DOTween]").AddComponent<TweenRunner>();
        }

        Tweener tween = new Tweener { apply = progress => set(start + (end - start) * progress), duration = duration };
        runner.tweens.Add(tween);
        return tween;
    }
}

public static class ShortcutExtensions
{
    public static Tweener DOValue(this Slider slider, float endValue, float duration, bool snapping)
    {
        return DOTween.Play(slider.value, value => slider.value = value, endValue, duration);
    }

    public static Tweener DOFillAmount(this Image image, float endValue, float duration)
    {
        return DOTween.Play(image.fillAmount, value => image.fillAmount = value, endValue, duration);
    }
}

internal class TweenRunner : MonoBehaviour
{
    internal readonly List<Tweener> tweens = new List<Tweener>();

    private void Update()
    {
        foreach (Tweener tween in tweens.ToArray())
        {
            tween.elapsed += tween.unscaled ? Time.unscaledDeltaTime : Time.deltaTime;
            if (tween.elapsed < tween.delay)
            {
                continue;
            }

            float progress = Math.Min(1f, (tween.elapsed - tween.delay) / tween.duration);
            tween.apply(progress);
            if (progress >= 1f)
            {
                tweens.Remove(tween);
                tween.onComplete?.Invoke();
            }
        }
    }
}
