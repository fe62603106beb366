using UnityEngine;

public class CongratsPanel : MonoBehaviour
{
    public void InAnimation()
    {
        GetComponent<AnimateTweenUsingPositionArray>().InAnimation();
    }
}
