// Stand-in for the FingerGestures input library: a finger (mouse button 0) touching down.
using UnityEngine;

public class FingerDownEvent
{
    public Vector2 Position;
}
