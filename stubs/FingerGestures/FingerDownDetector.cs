// Stand-in for the FingerGestures input library: reports each press of mouse button 0.
using System;
using UnityEngine;

public class FingerDownDetector : MonoBehaviour
{
    public event Action<FingerDownEvent> OnFingerDown;

    private void Update()
    {
        if (Input.GetMouseButtonDown(0) && OnFingerDown != null)
        {
            FingerDownEvent ev = new FingerDownEvent();
            OnFingerDown(ev);
        }
    }
}
