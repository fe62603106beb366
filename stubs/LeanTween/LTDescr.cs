// Stand-in for the LeanTween tween library: one running tween and its chained settings.
using System;
using UnityEngine;

public class LTDescr
{
    internal enum TweenKind { Move, MoveLocal, Scale, Rotate, RotateLocal }

    public bool useEstimatedTime;
    internal GameObject gameObject;
    internal bool removed;
    internal Action onComplete;
    private TweenKind kind;
    private Vector3 from;
    private Vector3 to;
    private float time;
    private float passed;
    private bool started;
    private bool pingPong;
    private LeanTweenType tweenType = LeanTweenType.linear;

    internal LTDescr(GameObject gameObject, TweenKind kind, Vector3 to, float time)
    {
        this.gameObject = gameObject;
        this.kind = kind;
        this.to = to;
        this.time = time;
    }

    public LTDescr setEase(LeanTweenType easeType)
    {
        tweenType = easeType;
        return this;
    }

    public LTDescr setOnComplete(Action onComplete)
    {
        this.onComplete = onComplete;
        return this;
    }

    public LTDescr setUseEstimatedTime(bool useEstimatedTime)
    {
        this.useEstimatedTime = useEstimatedTime;
        return this;
    }

    public LTDescr setLoopPingPong()
    {
        pingPong = true;
        return this;
    }

    // Advances the tween by dt seconds; returns true when it has finished.
    internal bool Advance(float dt)
    {
        if (!started)
        {
            started = true;
            from = Read();
            if (kind == TweenKind.Rotate || kind == TweenKind.RotateLocal)
            {
                to = new Vector3(ClosestRot(from.x, to.x), ClosestRot(from.y, to.y), ClosestRot(from.z, to.z));
            }
        }
        passed += dt;
        float ratio = time > 0f ? Mathf.Clamp01(passed / time) : 1f;
        float e = Ease(tweenType, ratio);
        Write(new Vector3(from.x + (to.x - from.x) * e, from.y + (to.y - from.y) * e, from.z + (to.z - from.z) * e));
        if (ratio < 1f)
        {
            return false;
        }
        if (pingPong)
        {
            Vector3 swap = from;
            from = to;
            to = swap;
            passed = 0f;
            return false;
        }
        return true;
    }

    private Vector3 Read()
    {
        Transform t = gameObject.transform;
        switch (kind)
        {
            case TweenKind.Move: return t.position;
            case TweenKind.MoveLocal: return t.localPosition;
            case TweenKind.Scale: return t.localScale;
            case TweenKind.Rotate: return t.eulerAngles;
            default: return t.localEulerAngles;
        }
    }

    private void Write(Vector3 value)
    {
        Transform t = gameObject.transform;
        switch (kind)
        {
            case TweenKind.Move: t.position = value; break;
            case TweenKind.MoveLocal: t.localPosition = value; break;
            case TweenKind.Scale: t.localScale = value; break;
            case TweenKind.Rotate: t.eulerAngles = value; break;
            default: t.localEulerAngles = value; break;
        }
    }

    private static float ClosestRot(float from, float to)
    {
        float diff = (to - from) % 360f;
        if (diff > 180f)
        {
            diff -= 360f;
        }
        else if (diff < -180f)
        {
            diff += 360f;
        }
        return from + diff;
    }

    private static float Ease(LeanTweenType type, float t)
    {
        switch (type)
        {
            case LeanTweenType.easeInQuad: return t * t;
            case LeanTweenType.easeInOutCubic: return t < 0.5f ? 4f * t * t * t : 1f - 4f * (1f - t) * (1f - t) * (1f - t);
            case LeanTweenType.easeOutSine: return Mathf.Sin(t * Mathf.PI * 0.5f);
            default: return t;
        }
    }
}
