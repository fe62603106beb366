// Stand-in for the FingerGestures input library: reports a mouse drag (button 0 held and moved) each frame it moves.
using System;
using UnityEngine;

public class DragRecognizer : MonoBehaviour
{
    public event Action<DragGesture> OnGesture;

    private bool dragging;
    private Vector3 lastPosition;

    private void Update()
    {
        if (!Input.GetMouseButton(0))
        {
            dragging = false;
            return;
        }
        Vector3 position = Input.mousePosition;
        if (!dragging)
        {
            dragging = true;
            lastPosition = position;
            return;
        }
        if (position.x == lastPosition.x && position.y == lastPosition.y)
        {
            return;
        }
        DragGesture gesture = new DragGesture();
        gesture.DeltaMove = new Vector2(position.x - lastPosition.x, position.y - lastPosition.y);
        lastPosition = position;
        if (OnGesture != null)
        {
            OnGesture(gesture);
        }
    }

    private void OnDisable()
    {
        dragging = false;
    }
}
