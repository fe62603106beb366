// Stand-in for the LeanTween tween library: the hidden object whose Update advances every tween each frame.
using UnityEngine;

public class LeanTweenUpdater : MonoBehaviour
{
    private void Update()
    {
        LeanTween.UpdateAll();
    }
}
