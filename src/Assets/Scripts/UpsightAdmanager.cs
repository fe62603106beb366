using UnityEngine;

public class UpsightAdmanager : MonoBehaviour
{
}
