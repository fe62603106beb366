// Stand-in for the FingerGestures input library: one step of a one-finger drag.
using UnityEngine;

public class DragGesture
{
    public Vector2 DeltaMove;
}
