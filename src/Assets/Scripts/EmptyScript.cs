using UnityEngine;

public class EmptyScript : MonoBehaviour
{
}
