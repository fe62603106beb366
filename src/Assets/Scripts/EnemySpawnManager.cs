using UnityEngine;
using System;

public class EnemySpawnManager : MonoBehaviour
{
    public static event Action OnLevelCompleted;

    public GameObject[] enemies;

    private bool levelCompleted;

    void OnEnable()
    {
        EnemyScript.OnEnemyKilled += OnEnemyKilled;
    }

    void OnDisable()
    {
        EnemyScript.OnEnemyKilled -= OnEnemyKilled;
    }

    public void startSpawning()
    {
        int targets = 0;
        foreach (GameObject enemy in enemies)
        {
            enemy.SetActive(true);
            if (!enemy.GetComponent<EnemyScript>().isCivilian)
            {
                targets++;
            }
        }
        LMC.g_enemyUnitsRemaining = targets;
        FindObjectOfType<Sniper3DEnemyHandler>().totalEnemies = targets;
    }

    void OnEnemyKilled()
    {
        if (!levelCompleted && LMC.g_enemyUnitsRemaining <= 0)
        {
            levelCompleted = true;
            if (OnLevelCompleted != null)
            {
                OnLevelCompleted();
            }
        }
    }
}
