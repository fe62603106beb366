using UnityEngine;
using System;

public class AnimateTweenUsingPositionArray : MonoBehaviour
{
    public Vector3[] positions;
    public float time = 0.5f;

    public void InAnimation()
    {
        MoveToPostion(0);
    }

    public void OutAnimation()
    {
        MoveToPostion(1);
    }

    public void MoveToPostion(int index)
    {
        MoveToPostion(index, false, time, null);
    }

    public void MoveToPostion(int index, bool useEstimatedTime, float seconds)
    {
        MoveToPostion(index, useEstimatedTime, seconds, null);
    }

    public void MoveToPostion(int index, bool useEstimatedTime, float seconds, Action onComplete)
    {
        LeanTween.cancel(gameObject);
        LTDescr tween = LeanTween.moveLocal(gameObject, positions[index], seconds).setUseEstimatedTime(useEstimatedTime);
        if (onComplete != null)
        {
            tween.setOnComplete(onComplete);
        }
    }
}
