using UnityEngine;
using System;

public class LevelCompleteFailScript : MonoBehaviour
{
    public static event Action OnContinuePressed;

    public void OnContinue()
    {
        if (OnContinuePressed != null)
        {
            OnContinuePressed();
        }
    }
}
