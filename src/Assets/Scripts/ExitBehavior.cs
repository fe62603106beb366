using UnityEngine;
using System;

public class ExitBehavior : MonoBehaviour
{
    public static event Action OnGameOver;

    public void OnExit()
    {
        if (OnGameOver != null)
        {
            OnGameOver();
        }
    }
}
