using UnityEngine;

public class LevelUpScript : MonoBehaviour
{
    public void GetLevelUpPanel()
    {
        SingeltonBase<MainMenuManager>.Instance.OnLevelUpScreen();
    }
}
