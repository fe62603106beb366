using UnityEngine;

public class Sniper3DEnemyHandler : MonoBehaviour
{
    public int totalEnemies;
}
