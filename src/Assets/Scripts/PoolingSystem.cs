using UnityEngine;

public class PoolingSystem : MonoBehaviour
{
}
