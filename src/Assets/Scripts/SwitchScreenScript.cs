using UnityEngine;
using System.Collections;

public class SwitchScreenScript : MonoBehaviour
{
    public static string Target = "Menu";

    IEnumerator Start()
    {
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(Target);
    }
}
