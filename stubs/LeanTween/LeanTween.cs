// Stand-in for the LeanTween tween library: starts, runs and cancels tweens of GameObjects.
using System.Collections.Generic;
using UnityEngine;

public static class LeanTween
{
    private static readonly List<LTDescr> tweens = new List<LTDescr>();
    private static LeanTweenUpdater updater;

    public static LTDescr move(GameObject gameObject, Vector3 to, float time)
    {
        return Add(new LTDescr(gameObject, LTDescr.TweenKind.Move, to, time));
    }

    public static LTDescr moveLocal(GameObject gameObject, Vector3 to, float time)
    {
        return Add(new LTDescr(gameObject, LTDescr.TweenKind.MoveLocal, to, time));
    }

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        return Add(new LTDescr(gameObject, LTDescr.TweenKind.Scale, to, time));
    }

    public static LTDescr rotate(GameObject gameObject, Vector3 to, float time)
    {
        return Add(new LTDescr(gameObject, LTDescr.TweenKind.Rotate, to, time));
    }

    public static LTDescr rotateLocal(GameObject gameObject, Vector3 to, float time)
    {
        return Add(new LTDescr(gameObject, LTDescr.TweenKind.RotateLocal, to, time));
    }

    public static void cancel(GameObject gameObject)
    {
        for (int i = tweens.Count - 1; i >= 0; i--)
        {
            if (tweens[i].gameObject == gameObject)
            {
                tweens[i].removed = true;
                tweens.RemoveAt(i);
            }
        }
    }

    private static LTDescr Add(LTDescr tween)
    {
        if (updater == null)
        {
            // a missing updater means the world was reset: older tweens belong to destroyed objects
            tweens.Clear();
            GameObject go = new GameObject("~LeanTween");
            Object.DontDestroyOnLoad(go);
            updater = go.AddComponent<LeanTweenUpdater>();
        }
        tweens.Add(tween);
        return tween;
    }

    internal static void UpdateAll()
    {
        foreach (LTDescr tween in tweens.ToArray())
        {
            if (tween.removed)
            {
                continue;
            }
            if (tween.gameObject == null)
            {
                tween.removed = true;
                tweens.Remove(tween);
                continue;
            }
            if (tween.Advance(tween.useEstimatedTime ? Time.unscaledDeltaTime : Time.deltaTime))
            {
                tween.removed = true;
                tweens.Remove(tween);
                if (tween.onComplete != null)
                {
                    tween.onComplete();
                }
            }
        }
    }
}
